/*
 * Builds the GIF preview page by reading tmpl_gif.html from the executable's folder and filling
 * its name, file and path placeholders from the project's published GIF path.
 */
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Advanced;
using SixLabors.ImageSharp.Processing;
using System;
using System.IO;


namespace Spotter
{
    internal class PublishTemplateGIF: IPublishTemplate
    {
        public string GetTemplate(Project project, DirectoryInfo lowresDstImagesFolder)
        {
            string htmlContent = string.Empty;
            string executableFolder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            char ds = Path.DirectorySeparatorChar;
            htmlContent = File.ReadAllText(executableFolder + ds + "tmpl_gif.html");
            // For a GIF path ending in "spin.gif", the title becomes "spin.gif - Preview", while
            // [%PATH%] receives the full path.
            htmlContent = htmlContent.Replace("[%NAME%]", string.Format("{0} - Preview", Path.GetFileName(project.PublishGifPath)));
            htmlContent = htmlContent.Replace("[%GIF%]", Path.GetFileName(project.PublishGifPath));
            htmlContent = htmlContent.Replace("[%PATH%]", project.PublishGifPath);
            return htmlContent;
        }
    }
}
