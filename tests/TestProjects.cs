using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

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
