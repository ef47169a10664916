/*
 * Produces the multiple-embeds page: reads tmpl_multiple_embeds.html from the executable's folder,
 * swaps [%WIDTH%] and [%HEIGHT%] for the viewer size, and lets the base Process finish it.
 */
using System.IO;
using System.Windows.Forms;

namespace Spotter
{
    class PublishTemplateMultipleEmbeds : PublishTemplateBase, IPublishTemplate
    {
        public string GetTemplate(Project project, DirectoryInfo lowresDstImagesFolder)
        {
            var appDir = Path.GetDirectoryName(Application.ExecutablePath);
            var result = File.ReadAllText(appDir + Path.DirectorySeparatorChar + "tmpl_multiple_embeds.html");

            // Every occurrence of each token is replaced, not just the first.
            result = result.Replace("[%WIDTH%]", project.ViewerSize.Width.ToString());
            result = result.Replace("[%HEIGHT%]", project.ViewerSize.Height.ToString());

            return Process(result, project, lowresDstImagesFolder);
        }
    }
}
