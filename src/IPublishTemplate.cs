using System.IO;

namespace Spotter
{
    /// <summary>
    /// A page template of the publish dialog: returns the HTML page of the published project.
    /// </summary>
    internal interface IPublishTemplate
    {
        string GetTemplate(Project project, DirectoryInfo lowresDstImagesFolder);
    }
}
