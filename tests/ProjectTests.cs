/*
 * Checks the project model on throw-away folders made by TestProjects. The tests cover settings
 * and hotspots surviving a save and reopen, row deletion and folder reload in the image vault, a
 * frame file that disappears between save and reopen, and hotspots read from a JSON reference
 * during a project's first load. Each test builds its own project in a new temporary folder, so no
 * state passes from one test to the next.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace Spotter.Tests
{
    public class ProjectTests
    {
        [Fact]
        public void SavedProjectReadsBackWithItsSettingsImagesAndHotspots()
        {
            // Six frames in one row; each setting below gets a value that the reopened project
            // must give back.
            Project project = TestProjects.NewProject(6);
            project.ViewerBackColor = Color.FromArgb(255, 10, 20, 30);
            project.CropMargins.Left = 4;
            project.SkinType = ViewerSkin.SkinType.round;
            project.CreateVelbetixMeta = false;
            project.ControlSettings.dragSensitivity = 7;
            project.RotationSettings.rotatePeriod = 3;
            project.UserInterface.toolbarAlign = "left";
            // Hotspot 0 takes the name spot1, the key it is read back under below, and has a point
            // on frame 2 only.
            Hotspot spot = new Hotspot(0);
            spot.Add(2, new HotspotPoint(10, 12));
            project.HotspotsSettings.AllSpots.Add(spot.Name, spot);

            Project reopened = TestProjects.SaveAndReopen(project);

            Assert.True(File.Exists(Path.Combine(project.ProjectPath, "Demo.xml")));
            Assert.Equal(6, reopened.ImageVault.ImageCount);
            // Color equality also compares how a colour was made, so only the ARGB values are
            // compared.
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), reopened.ViewerBackColor.ToArgb());
            Assert.Equal(4, reopened.CropMargins.Left);
            Assert.Equal(ViewerSkin.SkinType.round, reopened.SkinType);
            Assert.False(reopened.CreateVelbetixMeta);
            Assert.Equal(7, reopened.ControlSettings.dragSensitivity);
            Assert.Equal(3, reopened.RotationSettings.rotatePeriod);
            Assert.Equal("left", reopened.UserInterface.toolbarAlign);
            Hotspot readSpot = reopened.HotspotsSettings.AllSpots["spot1"];
            Assert.True(readSpot.TryGetValue(2, out HotspotPoint point));
            // Coordinates are floats, so they are compared to three decimal places.
            Assert.Equal(10, point.X, 3);
            Assert.Equal(12, point.Y, 3);
        }

        [Fact]
        public void DeletingTheRowShownLeavesTheVaultOnARowThatIsLeft()
        {
            // Nine frames in three rows gives three a row: row 0 is frame00-02, row 1 is
            // frame03-05 and row 2 is frame06-08.
            Project project = TestProjects.NewProject(9, 3, "Rows");
            project.ImageVault.SwitchCurrentRowIndex(2);

            project.ImageVault.DeleteRow(2);

            // With row 2 gone the current row falls back to row 1, whose first frame is
            // frame03.jpg.
            Assert.Equal(1, project.ImageVault.CurrentRowIndex);
            Assert.Equal("frame03.jpg", project.ImageVault.GetFileInfoFromImageIndex(0, true).Name);
        }

        [Fact]
        public void DeletingARowMovesTheLabelsOfTheRowsAfterIt()
        {
            Project project = TestProjects.NewProject(9, 3, "Labels");
            project.ImageVault.SwitchCurrentRowIndex(2);
            // Index 1 of row 2 is frame07, overall index 7; once the three frames of row 1 are
            // deleted, the label must be found at overall index 4 (7 - 3), read here with false.
            project.ImageVault.SetLabelForImageIndex(1, new ImageVault.ImageProperty { Label = "cap" });

            project.ImageVault.DeleteRow(1);

            Assert.Equal("cap", project.ImageVault.GetLabelForImageIndex(4, false).Label);
        }

        [Fact]
        public void FolderLoadedAgainIsShownFromItsFirstRow()
        {
            Project project = TestProjects.NewProject(9, 3, "Reload");
            project.ImageVault.SwitchCurrentRowIndex(2);

            // Reloading the folder resets the current row from 2 to 0, so index 0 of the current
            // row is frame00.jpg again.
            project.ImageVault.LoadImageFolder(true);

            Assert.Equal(0, project.ImageVault.CurrentRowIndex);
            Assert.Equal("frame00.jpg", project.ImageVault.GetFileInfoFromImageIndex(0, true).Name);
        }

        [Fact]
        public void AFrameWhoseFileIsGoneLeavesTheOthersWithTheirHotspots()
        {
            Project project = TestProjects.NewProject(4);
            Hotspot spot = new Hotspot(0);
            spot.Add(2, new HotspotPoint(10, 12));
            project.HotspotsSettings.AllSpots.Add(spot.Name, spot);
            // Saving first means the reopen reads a file written with four frames and the hotspot
            // on frame 2.
            project.Save(new CoordinateSystem(1, 1, new PointF()));
            File.Delete(Path.Combine(project.ProjectOrigImagePath, "frame00.jpg"));

            Project reopened = Project.FromProjectFile(Path.Combine(project.ProjectPath, "demo.xml.wr360"));
            reopened.Load(false);

            // With frame00 gone, frame01-03 remain; the hotspot point on frame 2 moves with its
            // frame to index 1.
            Assert.Equal(3, reopened.ImageVault.ImageCount);
            Assert.Equal(3, reopened.ImageVault.DrawingImages.Count);
            Assert.Equal("frame02.jpg", reopened.ImageVault.GetFileInfoFromImageIndex(1, true).Name);
            Assert.Equal(new[] { 1 }, reopened.HotspotsSettings.AllSpots["spot1"].Keys);
        }

        [Fact]
        public void JsonReferencePlacesHotspotsOnTheirFrames()
        {
            string json = Path.Combine(TestProjects.NewFolder(), "ref.json");
            // Two points share the id cap, on images 1 and 3, and that id becomes the hotspot's
            // name.
            File.WriteAllText(json, "{\"hotspots\":[{\"image\":1,\"id\":\"cap\",\"x\":5.5,\"y\":6},{\"image\":3,\"id\":\"cap\",\"x\":7,\"y\":8}]}");
            Project project = new Project();
            project.ProjectName = "Json";
            project.ProjectParentPath = TestProjects.NewFolder();
            // The reference is read by Load(true), the first load of a new project, after the four
            // frames are in place.
            project.ProjectReference = json;
            TestProjects.WriteFrames(project.ProjectOrigImagePath, 4);

            project.Load(true);

            Hotspot cap = project.HotspotsSettings.AllSpots["cap"];
            Assert.Equal(new[] { 1, 3 }, cap.Keys);
            Assert.Equal(5.5f, cap[1].X);
            Assert.Equal(8f, cap[3].Y);
        }
    }
}
