/*
 * Drives the main window as a user would, using reflection to reach its private members and input
 * handlers and TestProjects.PumpUntil to run the message loop and answer modal dialogs. The tests
 * cover the first start in Trial, mouse-wheel stepping over the preview, keys that do nothing
 * after a project is closed, rewriting the app config, and reloading a project file that changes
 * on disk. Each window is closed or disposed at the end of its test, so the next test starts from
 * a new window.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Spotter.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensInTrialWithItsFourTabsAndThePromoAndCloses()
        {
            SpotterForm form = TestProjects.NewMainWindow();
            form.Show();

            // The Trial promo opens once the window has settled.
            string promo = TestProjects.PumpUntil(() => false, seconds: 5);

            // promo holds the title of the first modal dialog within those 5 seconds, which was
            // answered with Cancel; it is compared below with a new PurchaseForm's title.
            TabControl tabs = form.Controls.Find("_uiPanesTabControl", true).OfType<TabControl>().Single();
            Assert.Equal(new[] { "Interface", "Control", "Hotspots", "Images" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            // The preview's menu is built with shortcuts that a key can give (a modifier alone is refused).
            ContextMenuStrip menu = (ContextMenuStrip)typeof(SpotterForm).GetField("_uiPicBoxContextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            ToolStripMenuItem magnify = menu.Items.OfType<ToolStripMenuItem>().Single(item => item.Text == "Magnify");
            Assert.All(magnify.DropDownItems.OfType<ToolStripMenuItem>(), item => Assert.True(ToolStripManager.IsValidShortcut(item.ShortcutKeys), item.Text));
            // LicenseType is a static property of SpotterForm rather than something read from this
            // window.
            Assert.Equal(Portable.Licensing.LicenseType.Trial, SpotterForm.LicenseType);
            Assert.Equal(new PurchaseForm().Text, promo);

            // Close disposes a window shown with Show, which IsDisposed confirms.
            form.Close();
            Application.DoEvents();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void PointerRestingOnThePreviewGivesItTheWheelThatTurnsTheSpin()
        {
            // OpenInMainWindow saves the three-frame project, waits out the Trial promo and loads
            // the file into a new window.
            SpotterForm form = TestProjects.OpenInMainWindow(TestProjects.NewProject(3, name: "Wheel"), out _);
            PictureBox picBox = (PictureBox)form.Controls.Find("_uiPicBox", true)[0];
            Control name = form.Controls.Find("_uiImageNameLbl", true)[0];

            // OnMouseEnter is protected, so it is invoked by reflection as though the pointer had
            // entered the preview; focus may arrive later, hence the pump of up to 2 seconds.
            typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picBox, new object[] { System.EventArgs.Empty });
            TestProjects.PumpUntil(() => picBox.Focused, seconds: 2);
            bool focused = picBox.Focused;
            // A wheel delta of -120 is a single notch toward the user; with three frames, the
            // label should then name frame02.jpg.
            typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picBox, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120) });
            // Focus and the label text are read before Dispose, because the controls are gone
            // after it.
            string shown = name.Text;
            form.Dispose();

            Assert.True(focused);
            Assert.Equal("frame02.jpg", shown);
        }

        [Fact]
        public void KeysOverThePreviewAfterTheProjectIsClosedDoNothing()
        {
            SpotterForm form = TestProjects.OpenInMainWindow(TestProjects.NewProject(4, 2, "Closed"), out _);
            PictureBox picBox = (PictureBox)form.Controls.Find("_uiPicBox", true)[0];
            // The project is closed through its button handler, while the window stays open.
            typeof(SpotterForm).GetMethod("OnCloseBtnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, System.EventArgs.Empty });

            typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picBox, new object[] { System.EventArgs.Empty });
            // Up is sent through ProcessCmdKey and Delete through OnKeyDown, so both key routes
            // into the form are exercised with no project loaded.
            typeof(SpotterForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new Message(), Keys.Up });
            KeyEventArgs delete = new KeyEventArgs(Keys.Delete);
            typeof(SpotterForm).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { delete });
            form.Dispose();

            // Handled staying false shows that the form did not act on Delete.
            Assert.False(delete.Handled);
        }

        [Fact]
        public void SettingsWrittenAgainKeepTheirNewValues()
        {
            // The first write ensures a config file exists, so the second write, after the width
            // change, rewrites an existing file.
            AppConfig.CONFIG.WriteAppConfig();
            AppConfig.CONFIG.AppWndWidth = 1234;
            AppConfig.CONFIG.WriteAppConfig();

            // The single window element must hold the new width.
            XElement window = XDocument.Load(AppConfig.GetConfigFilePath()).Descendants("window").Single();
            Assert.Equal("1234", window.Attribute("width").Value);
        }

        [Fact]
        public void RewrittenProjectFileOffersAReloadThatReadsIt()
        {
            Project project = TestProjects.NewProject(3, name: "Watched");
            // With monitoring on, the window watches the project file after opening it.
            project.ProjectFileMonitor = true;
            SpotterForm form = TestProjects.OpenInMainWindow(project, out string projectFile);

            // Another program writes the project anew, with another skin.
            string text = System.IO.File.ReadAllText(projectFile).Replace("<skinType>0</skinType>", "<skinType>2</skinType>");
            System.IO.File.Delete(projectFile);
            System.IO.File.WriteAllText(projectFile, text);
            // The prompt is answered OK within 10 seconds; the 1 second pump after it gives the
            // reload time to run.
            string prompt = TestProjects.PumpUntil(() => false, true, 10);
            TestProjects.PumpUntil(() => false, seconds: 1);

            Assert.Equal("Project has been modified. Reload?", prompt);
            // _project is private, so reflection reads the project that the window now holds;
            // skinType 2 read back is the round skin.
            Project reloaded = (Project)typeof(SpotterForm).GetField("_project", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            Assert.Equal(ViewerSkin.SkinType.round, reloaded.SkinType);
            form.Dispose();
        }
    }
}
