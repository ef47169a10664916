using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Spotter.Tests
{
    /// <summary>
    /// Makes throw-away project folders with generated frames.
    /// </summary>
    internal static class TestProjects
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "spotter-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Writes count frames of the given size, each a different grey, named frame00.jpg on.
        /// </summary>
        public static string WriteFrames(string folder, int count, int width = 64, int height = 48, string ext = ".jpg")
        {
            Directory.CreateDirectory(folder);
            for (int i = 0; i < count; i++)
            {
                using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                        g.Clear(Color.FromArgb(255, 20 * i % 256, 100, 100));
                    bitmap.Save(Path.Combine(folder, string.Format("frame{0:00}{1}", i, ext)), ext == ".png" ? ImageFormat.Png : ImageFormat.Jpeg);
                }
            }
            return folder;
        }

        /// <summary>
        /// A new project with its frames in place, loaded as the wizard loads it.
        /// </summary>
        public static Project NewProject(int frames = 6, int rows = 1, string name = "Demo")
        {
            string parent = NewFolder();
            Project project = new Project();
            project.ProjectName = name;
            project.ProjectParentPath = parent;
            project.ImageRowCount = rows;
            WriteFrames(project.ProjectOrigImagePath, frames);
            project.Load(true);
            return project;
        }

        /// <summary>
        /// Runs start, then pumps the UI until done is true or a modal dialog opens, which is answered (OK or Yes
        /// when answerYes, else Cancel or No); returns what it showed (a message box's message,
        /// another dialog's title), or null.
        /// </summary>
        public static string PumpUntil(Func<bool> done, bool answerYes = false, int seconds = 20, Action start = null)
        {
            string message = null;
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
            answer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog == null || message != null)
                    return;
                message = dialog is CustomMessageForm ? dialog.Controls.Find("_uiMessageLabel", false)[0].Text : dialog.Text;
                dialog.DialogResult = answerYes ? DialogResult.OK : DialogResult.Cancel;
            };
            answer.Start();
            start?.Invoke();
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (message == null && !done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            answer.Stop();
            answer.Dispose();
            Application.DoEvents();
            return message;
        }

        /// <summary>
        /// The main window as Program.Main builds it. The program reads the app config once a
        /// process, so the connections and integrations an earlier window read are let go first.
        /// </summary>
        public static SpotterForm NewMainWindow()
        {
            AppConfig.CONFIG.Connections.Clear();
            AppConfig.CONFIG.Integrations.Clear();
            return new SpotterForm(string.Empty);
        }

        /// <summary>
        /// Saves the project and opens its file in a new main window, as the Open command does, once
        /// the Trial promo has come and gone; gives the project file.
        /// </summary>
        public static SpotterForm OpenInMainWindow(Project project, out string projectFile)
        {
            project.Save(new CoordinateSystem(1, 1, new PointF()));
            projectFile = Path.Combine(project.ProjectPath, project.ProjectName.ToLower() + ".xml.wr360");
            SpotterForm form = NewMainWindow();
            form.Show();
            PumpUntil(() => false, seconds: 5);
            form.XamarinDelayLoad(projectFile);
            // The first frame's fast draw is redrawn a second later.
            PumpUntil(() => false, seconds: 2);
            return form;
        }

        public static Project SaveAndReopen(Project project)
        {
            project.Save(new CoordinateSystem(1, 1, new PointF()));
            string projectFile = Path.Combine(project.ProjectPath, project.ProjectName.ToLower() + ".xml.wr360");
            Project reopened = Project.FromProjectFile(projectFile);
            reopened.Load(false);
            return reopened;
        }
    }
}
