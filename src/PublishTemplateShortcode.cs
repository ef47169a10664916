/*
 * Fills the shortcode HTML template with the project's viewer size and passes it to the shared
 * processing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Spotter
{
    class PublishTemplateShortcode : PublishTemplateBase, IPublishTemplate
    {
        public string GetTemplate(Project project, DirectoryInfo lowresDstImagesFolder)
        {
            // The template is read from the executable's folder; File.ReadAllText throws if it is
            // missing.
            string wordpressBaseFile = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar.ToString() + "tmpl_shortcode.html";
            string result = File.ReadAllText(wordpressBaseFile);


            result = result.Replace("[%WIDTH%]", project.ViewerSize.Width.ToString());
            result = result.Replace("[%HEIGHT%]", project.ViewerSize.Height.ToString());

            // Width and height are replaced before the base Process call sees the text.
            return Process(result, project, lowresDstImagesFolder);
        }

        protected override string TrackAliasValFormat 
        {
            // With {0} filled in by string.Format, this gives a line such as "name": "x",.
            get { return "\"name\": \"{0}\","; }
        }
    }
}
