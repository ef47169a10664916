/*
 * Builds the standard page from tmpl_standard.html, filling viewer width and height and passing
 * the result to the base Process.
 */
using System.IO;
using System.Windows.Forms;

namespace Spotter
{
    class PublishTemplateStandard : PublishTemplateBase, IPublishTemplate
    {
        public string GetTemplate(Project project, DirectoryInfo lowresDstImagesFolder)
        {
            var appDir = Path.GetDirectoryName(Application.ExecutablePath);
            var result = File.ReadAllText(appDir + Path.DirectorySeparatorChar + "tmpl_standard.html");

            result = result.Replace("[%WIDTH%]", project.ViewerSize.Width.ToString());
            result = result.Replace("[%HEIGHT%]", project.ViewerSize.Height.ToString());

            return Process(result, project, lowresDstImagesFolder);
        }

        /// <summary>
        /// Overrides the base format so the tracking alias is set as
        /// rotator.settings.eventTrackingAlias, with {0} taking the alias value.
        /// </summary>
        protected override string TrackAliasValFormat => "rotator.settings.eventTrackingAlias = '{0}';";
    }
}
