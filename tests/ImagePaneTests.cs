/*
 * Exercises ImagePane the way a user would. Each test finds child controls by name, sets their
 * values and invokes the private event handlers through reflection. It then checks the project, a
 * saved and reopened copy, or the main window. Monitoring, row deletion and the thumbnail list are
 * checked with TestProjects.PumpUntil, which waits on results that appear while the message loop
 * is pumped.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Spotter.Tests
{
    public class ImagePaneTests
    {
        /// <summary>
        /// The pane as the main window hosts it, initialised with a new project.
        /// </summary>
        private static ImagePane OpenPane(Project project)
        {
            ImagePane pane = new ImagePane();
            Form host = new Form();
            host.Controls.Add(pane);
            // The host form is shown before Init, so the pane reads the project while it sits on a
            // visible window.
            host.Show();
            pane.Init(project);
            return pane;
        }

        /// <summary>
        /// Searches the whole control tree by name and takes the first match; an unknown name
        /// throws an index error and a wrong type throws an invalid cast.
        /// </summary>
        private static T Control<T>(ImagePane pane, string name) where T : Control => (T)pane.Controls.Find(name, true)[0];

        /// <summary>
        /// Invokes a private handler with the pane as sender and empty event args, in place of a
        /// user action on the control.
        /// </summary>
        private static void Raise(ImagePane pane, string handler) =>
            typeof(ImagePane).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane, new object[] { pane, System.EventArgs.Empty });

        [Fact]
        public void BrightnessSliderBrightensThePreviewAndDiscardRemovesIt()
        {
            Project project = TestProjects.NewProject(3);
            ImagePane pane = OpenPane(project);
            // Starts with no flags and ORs in every message, so the assertion below checks the
            // combined set of messages rather than only the last one.
            NotifyMessages.PaneMessages sent = 0;
            pane.ValuesChanged += (sender, message) => sent |= message;
            // The first drawing image at scale 1 with the project's crop, taken before any effect
            // exists.
            Bitmap before = new ImageDraw().ResizeCropAndDraw((Bitmap)project.ImageVault.DrawingImages[0], 1, SizeF.Empty, project.CropMargins, project.CropFillColor, true);

            Control<TrackBar>(pane, "_uiBrightnessTrack").Value = 40;
            Raise(pane, "OnBrightnessTrackScroll");
            // Renders the project's effects for the first frame onto a copy of the unbrightened
            // bitmap.
            Bitmap after = project.ImageEffects.Render("frame00.jpg", (Bitmap)before.Clone(), true, false);

            // At pixel (5, 5) the green channel must rise by more than 30.
            Assert.True(after.GetPixel(5, 5).G > before.GetPixel(5, 5).G + 30);
            Assert.Equal(NotifyMessages.PaneMessages.InvlidateView, sent);
            Raise(pane, "OnDiscardBtnClick");
            // Discarding must remove the brightness effect from the project again.
            Assert.Empty(project.ImageEffects);
        }

        [Fact]
        public void LockedCropSlidersCropBothSidesAndTheCropIsSaved()
        {
            Project project = TestProjects.NewProject(3);
            ImagePane pane = OpenPane(project);

            // With the sliders locked, moving the left crop must set the right margin to the same
            // 10.
            Control<CheckBox>(pane, "_uiLockSlidersCheck").Checked = true;
            Control<TrackBar>(pane, "_uiLeftCropTrack").Value = 10;
            Raise(pane, "OnLeftCropTrackScroll");
            Project reopened = TestProjects.SaveAndReopen(project);

            Assert.Equal(10, reopened.CropMargins.Left);
            Assert.Equal(10, reopened.CropMargins.Right);
            Bitmap drawn = new ImageDraw().ResizeCropAndDraw((Bitmap)reopened.ImageVault.DrawingImages[0], 1, SizeF.Empty, reopened.CropMargins, reopened.CropFillColor, true);
            // Drawing the reopened first image must apply both saved margins to the width.
            Assert.Equal(44, drawn.Width);
        }

        [Fact]
        public void TextWatermarkIsSavedAndShownAgainInTheReopenedPane()
        {
            Project project = TestProjects.NewProject(3);
            ImagePane pane = OpenPane(project);

            Control<TextBox>(pane, "_uiMarkEdit").Text = "Sample";
            Raise(pane, "OnAddNewTextMarkClick");
            TextWatermark added = (TextWatermark)Assert.Single(project.CanvasObjects.Values);
            // All three extra style flags are set, so the reopened font must keep each of them.
            added.Font = new Font(added.Font, FontStyle.Bold | FontStyle.Underline | FontStyle.Strikeout);
            Project reopened = TestProjects.SaveAndReopen(project);
            ImagePane reopenedPane = OpenPane(reopened);

            TextWatermark mark = Assert.IsType<TextWatermark>(Assert.Single(reopened.CanvasObjects.Values));
            Assert.Equal("Sample", mark.Text);
            Assert.Equal(FontStyle.Bold | FontStyle.Underline | FontStyle.Strikeout, mark.Font.Style);
            // Selecting the mark in the reopened project must fill the text box of the pane
            // showing that project.
            mark.Selected = true;
            Assert.Equal("Sample", Control<TextBox>(reopenedPane, "_uiMarkEdit").Text);
        }

        [Fact]
        public void ImageWatermarkWhosePictureCannotBeReadAgainDrawsNothing()
        {
            string picture = Path.Combine(TestProjects.NewFolder(), "mark.png");
            // An 8 × 8 PNG that the mark can load.
            using (Bitmap bitmap = new Bitmap(8, 8))
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            ImageWatermark mark = new ImageWatermark(new PointF(0, 0));
            mark.ImagePath = picture;

            // Pointing the mark at a missing file throws, and drawing afterwards must not throw;
            // the test makes no other check.
            Assert.Throws<FileNotFoundException>(() => mark.ImagePath = picture + ".gone");
            using (Bitmap frame = new Bitmap(20, 20))
            using (Graphics g = Graphics.FromImage(frame))
                mark.Draw(g, 1, point => point);
        }

        [Fact]
        public void PathDeletedOnTheCanvasLeavesTheListWhicheverItemIsSelected()
        {
            Project project = TestProjects.NewProject(3);
            ImagePane pane = OpenPane(project);
            ListView paths = Control<ListView>(pane, "_uiPathList");
            // Each path is started and finished with the one button.
            for (int i = 0; i < 4; i++)
                Raise(pane, "OnSimplePathBtnClick");
            // The first path's effect, taken from its list row's Tag.
            IImageEffect first = (IImageEffect)paths.Items[0].Tag;

            // The main window's Delete key removes the path from the project's effects.
            paths.Items[1].Selected = true;
            project.ImageEffects.Remove(first);

            // Only the other path's row must remain.
            Assert.Equal(new[] { "Path 1" }, paths.Items.Cast<ListViewItem>().Select(item => item.Text));
        }

        [Fact]
        public void DeletingTheLastRowInTheMainWindowLeavesTheFirstShownAndSaved()
        {
            // Sixteen images in two rows, so after one row is deleted, one row of 8 images must
            // remain.
            SpotterForm form = TestProjects.OpenInMainWindow(TestProjects.NewProject(16, 2, "Rows"), out string projectFile);
            // The window's project, read from its private field.
            Project project = (Project)typeof(SpotterForm).GetField("_project", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            ((TabControl)form.Controls.Find("_uiPanesTabControl", true)[0]).SelectedTab = (TabPage)form.Controls.Find("_uiImagesTab", true)[0];
            ImagePane pane = (ImagePane)form.Controls.Find("_uiImagePane", true)[0];
            // Selects the second row; the wait below holds until the vault has made it current.
            Control<ComboBox>(pane, "_uiCurrRowCombo").SelectedIndex = 1;
            TestProjects.PumpUntil(() => project.ImageVault.CurrentRowIndex == 1);

            Label info = (Label)form.Controls.Find("_uiImageInfoLbl", true)[0];
            // The condition never holds, so events are pumped for the full 3 seconds around the
            // delete, with the same true flag the monitoring test uses to get the delete question.
            TestProjects.PumpUntil(() => false, true, 3, () => Raise(pane, "OnSelectedRowDeleteBtnClick"));
            TestProjects.PumpUntil(() => info.Text.StartsWith("1 row"));
            // Saves the way the main window does, so the reopened project reflects the deletion.
            typeof(SpotterForm).GetMethod("SaveAll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            // Read before the form is disposed along with the pane.
            int rowsListed = Control<ComboBox>(pane, "_uiCurrRowCombo").Items.Count;
            form.Dispose();
            Project reopened = Project.FromProjectFile(projectFile);
            // The reopened counts come only from what SaveAll wrote to the project file.
            reopened.Load(false);

            Assert.StartsWith("1 row by 8 images; row: 1;", info.Text);
            Assert.Equal(1, rowsListed);
            Assert.Equal(new[] { 1, 8 }, new[] { reopened.ImageVault.ImageRowCount, reopened.ImageVault.ImageCount });
        }

        [Fact]
        public void MonitoredFolderAppendsEachNewFrameAndDeleteKeepsTheFile()
        {
            Project project = TestProjects.NewProject(3);
            ImagePane pane = OpenPane(project);
            string watched = TestProjects.NewFolder();
            // The folder the pane will watch, set in its private field.
            typeof(ImagePane).GetField("_monitorFolder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pane, watched);

            Raise(pane, "OnStartStopMonBtnClick");
            // The frame is written in a subfolder and moved in under a new name, so it reaches the
            // watched folder complete in a single rename.
            TestProjects.WriteFrames(Path.Combine(watched, "new"), 1);
            File.Move(Path.Combine(watched, "new", "frame00.jpg"), Path.Combine(watched, "late.jpg"));
            // The three project images plus the new one.
            TestProjects.PumpUntil(() => project.ImageVault.ImageCount == 4);
            Raise(pane, "OnStartStopMonBtnClick");

            Assert.Equal(4, project.ImageVault.ImageCount);
            // The new frame must also be copied into the project's original image folder.
            Assert.True(File.Exists(Path.Combine(project.ProjectOrigImagePath, "late.jpg")));
            // Tab 3 holds the thumbnail list; the wait below gives it time to fill.
            Control<TabControl>(pane, "_uiTabControl").SelectedIndex = 3;
            ListView thumbnails = Control<ListView>(pane, "_uiListView");
            TestProjects.PumpUntil(() => thumbnails.Items.Count == 4);
            // Exactly the first thumbnail is selected before deleting.
            thumbnails.SelectedIndices.Clear();
            thumbnails.Items[0].Selected = true;
            // Returns the question shown while deleting, once the image count has dropped to 3.
            string question = TestProjects.PumpUntil(() => project.ImageVault.ImageCount == 3, true, start: () => Raise(pane, "OnRowImagesDeleteBtnClick"));
            Assert.Equal("Do you want to delete selected image(s)?", question);
            Assert.Equal(3, project.ImageVault.ImageCount);
            // Deleting from the project must leave the image file on disk.
            Assert.True(File.Exists(Path.Combine(project.ProjectOrigImagePath, "frame00.jpg")));
        }
    }
}
