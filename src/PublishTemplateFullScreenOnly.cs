/*
 * Builds the full-screen-only page from tmpl_fsonly.html beside the executable, setting the
 * in-browser flag before handing it to the base Process.
 */
using System.IO;
using System.Windows.Forms;

namespace Spotter
{
    class PublishTemplateFullScreenOnly : PublishTemplateBase, IPublishTemplate
    {
        public string GetTemplate(Project project, DirectoryInfo lowresDstImagesFolder)
        {
            var appDir = Path.GetDirectoryName(Application.ExecutablePath);
            var result = File.ReadAllText(appDir + Path.DirectorySeparatorChar + "tmpl_fsonly.html");

            var inBrowser = project.ControlSettings.inBrowserFullScreen;
            // Lower-casing turns True into true; Replace fills every occurrence.
            result = result.Replace("[%INBROWSER%]", inBrowser.ToString().ToLower());

            return Process(result, project, lowresDstImagesFolder);
        }
    }
}
