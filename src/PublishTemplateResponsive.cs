/*
 * Fills tmpl_responsive.html with the viewer width and height, then hands it to the base Process.
 */
using System.IO;
using System.Windows.Forms;

namespace Spotter
{
    class PublishTemplateResponsive : PublishTemplateBase, IPublishTemplate
    {
        public string GetTemplate(Project project, DirectoryInfo lowresDstImagesFolder)
        {
            // Application.ExecutablePath ties template lookup to the install folder, not the
            // working directory.
            var appDir = Path.GetDirectoryName(Application.ExecutablePath);
            var result = File.ReadAllText(appDir + Path.DirectorySeparatorChar + "tmpl_responsive.html");

            result = result.Replace("[%WIDTH%]", project.ViewerSize.Width.ToString());
            result = result.Replace("[%HEIGHT%]", project.ViewerSize.Height.ToString());

            return Process(result, project, lowresDstImagesFolder);
        }
    }
}
