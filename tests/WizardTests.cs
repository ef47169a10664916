/*
 * Runs the new-project wizard through its controls. It checks the project the wizard makes, the
 * messages it refuses bad input with, and a reference project whose settings a new project takes.
 * RunWizard sets the four inputs and clicks Create inside PumpUntil, so a message box raised by
 * the click is answered and returned instead of blocking the test.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Spotter.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Fills the wizard as a user does and clicks Create; returns the message it showed, if any.
        /// </summary>
        private static string RunWizard(Project project, string source, string parent, string name, int rows, out DialogResult result)
        {
            using (ProjectWizard wizard = new ProjectWizard(project))
            {
                wizard.Show();
                wizard.Controls.Find("_uiImportPathEdit", true)[0].Text = source;
                wizard.Controls.Find("_uiDestPathEdit", true)[0].Text = parent;
                wizard.Controls.Find("_uiProjectNameEdit", true)[0].Text = name;
                ((NumericUpDown)wizard.Controls.Find("_uiRowsCountNum", true)[0]).Value = rows;
                Button create = (Button)wizard.Controls.Find("_uiCreateBtn", true)[0];
                // Create is passed as start so that PumpUntil's answering timer is already running
                // at the click; the loop ends when the wizard hides or a modal dialog has been
                // read.
                string message = TestProjects.PumpUntil(() => !wizard.Visible, start: create.PerformClick);
                // DialogResult is read before the using block disposes the wizard.
                result = wizard.DialogResult;
                return message;
            }
        }

        [Fact]
        public void WizardCopiesTheFramesIntoANewProjectThatOpensInRows()
        {
            string source = TestProjects.WriteFrames(TestProjects.NewFolder(), 12);
            string parent = TestProjects.NewFolder();
            Project project = new Project();

            // Twelve frames in two rows gives six a row.
            string message = RunWizard(project, source, parent, "Shoe", 2, out DialogResult result);
            // The wizard fills in the project's settings, and Load(true) then loads the project as
            // NewProject does.
            project.Load(true);

            Assert.Null(message);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(12, Directory.GetFiles(Path.Combine(parent, "Shoe", "images")).Length);
            Assert.Equal(2, project.ImageVault.ImageRowCount);
            Assert.Equal(6, project.ImageVault.ImagesNumPerRow);
        }

        [Fact]
        public void WizardRefusesExistingFoldersFramelessSourcesAndUnevenRows()
        {
            string parent = TestProjects.NewFolder();
            string frames = TestProjects.WriteFrames(TestProjects.NewFolder(), 7);
            // Taken already exists under the parent, the second source folder is empty, and 7
            // frames cannot split evenly into 2 rows.
            Directory.CreateDirectory(Path.Combine(parent, "Taken"));

            Assert.Equal("Project folder with the same name already exists", RunWizard(new Project(), frames, parent, "Taken", 1, out _));
            Assert.Equal("There are no images (JPG or PNG) in the specified folder", RunWizard(new Project(), TestProjects.NewFolder(), parent, "Empty", 1, out _));
            // StartsWith is used because the uneven-rows message continues after its first
            // sentence.
            Assert.StartsWith("All image rows should contain the same number of images per row.", RunWizard(new Project(), frames, parent, "Uneven", 2, out _));
        }

        [Fact]
        public void Wr360ReferenceGivesTheNewProjectItsSettings()
        {
            Project reference = TestProjects.NewProject(4, name: "Reference");
            reference.SkinType = ViewerSkin.SkinType.thin;
            reference.ViewerBackColor = System.Drawing.Color.FromArgb(255, 1, 2, 3);
            // Saving creates the project file, named from the lowercased project name, for the new
            // project to reference.
            reference.Save(new CoordinateSystem(1, 1, new System.Drawing.PointF()));

            Project project = new Project();
            project.ProjectName = "FromReference";
            project.ProjectParentPath = TestProjects.NewFolder();
            // With ProjectReference set to a .wr360 file, the first Load should give the new
            // project that file's skin and back colour.
            project.ProjectReference = Path.Combine(reference.ProjectPath, "reference.xml.wr360");
            TestProjects.WriteFrames(project.ProjectOrigImagePath, 4);
            project.Load(true);

            Assert.Equal(ViewerSkin.SkinType.thin, project.SkinType);
            Assert.Equal(System.Drawing.Color.FromArgb(255, 1, 2, 3).ToArgb(), project.ViewerBackColor.ToArgb());
        }
    }
}
