/*
 * Fills tmpl_mobile_fullpage.html, read from the executable's folder, with the project's viewer
 * width and height, then passes the text and destination folder to the base Process.
 */
using System.IO;
using System.Windows.Forms;

namespace Spotter
{
    class PublishTemplateMobileFullPage : PublishTemplateBase, IPublishTemplate
    {
        public string GetTemplate(Project project, DirectoryInfo lowresDestFolder)
        {
            var appDir = Path.GetDirectoryName(Application.ExecutablePath);
            // ReadAllText throws if the template file is missing.
            var result = File.ReadAllText(appDir + Path.DirectorySeparatorChar + "tmpl_mobile_fullpage.html");

            result = result.Replace("[%WIDTH%]", project.ViewerSize.Width.ToString());
            result = result.Replace("[%HEIGHT%]", project.ViewerSize.Height.ToString());

            return Process(result, project, lowresDestFolder);
        }
    }
}
