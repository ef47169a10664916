/*
 * Turns an HTML viewer template into publishable markup by replacing bracketed placeholders with
 * values from a Project. Process does the plain substitutions and builds the stub image name. It
 * then passes the text to the tracking step and finally to the license notice step, and each
 * step's returned string feeds the next. RemoveEmptyHandle strips a disabled feature's placeholder
 * along with the line it sits on.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Spotter
{
    internal class PublishTemplateBase
    {
        private string _GATrackingScript =
        @"
            <!-- Google tag (gtag.js) -->
            <script async src=""https://www.googletagmanager.com/gtag/js?id=G-XXXXXXXXXX""></script>
            <script>
                window.dataLayer = window.dataLayer || [];
                function gtag(){dataLayer.push(arguments);}
                gtag('js', new Date());
                gtag('config', 'G-XXXXXXXXXX');
            </script>";


        /// <summary>
        /// Applies a HTML tag replacements
        /// </summary>
        public string Process(
            string htmlContent,
            Project project,
            DirectoryInfo lowresDstImagesFolder)
        {
            htmlContent = htmlContent.Replace("[%NAME%]", project.ViewName);
            htmlContent = htmlContent.Replace("[%CONFIG%]", string.Format("{0}.xml", project.ViewName));
            htmlContent = htmlContent.Replace("[%THEME%]", project.SkinType.ToString());
            htmlContent = htmlContent.Replace("[%BACKCOLOR%]", ColorHelpers.ColorToHexConverter(project.ViewerBackColor, true));
            htmlContent = htmlContent.Replace("[%GATRACKING%]", project.UseGAEventTracking.ToString().ToLower());
            htmlContent = htmlContent.Replace("[%ALT%]", "360 degree view - " + project.ViewName);


            var stubImagename = Path.GetFileName(project.PreloaderSettings.image);

            // The preloader image keeps its base name but takes the publish format's extension, so
            // "frame01.jpg" published as PNG becomes "frame01.png". Any format other than PNG or
            // WEBP stays jpg.
            string format = "jpg";
            if (project.PublishFormat == InternalImageFormat.PNG) { format = "png"; }
            else if (project.PublishFormat == InternalImageFormat.WEBP) { format = "webp"; }
            stubImagename = stubImagename.Substring(0, stubImagename.LastIndexOf(".") + 1) + format;

            if (project.CreateVelbetixMeta)
            {
                // Appends the current Unix time in seconds as a query string, for example
                // "frame01.png?t=1700000000", so each publish gives a different image URL.
                int ts = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                stubImagename = stubImagename + "?t=" + ts.ToString();
            }

            // Width over height to two decimals with a dot in every culture, for example 800 by
            // 600 gives "1.33". A zero height gives a non-numeric string rather than an exception,
            // because the division is done in float.
            htmlContent = htmlContent.Replace("[%IMAGEASPECT%]", ((float)project.ViewerSize.Width / (float)project.ViewerSize.Height).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            htmlContent = htmlContent.Replace("[%STUBIMAGE%]", stubImagename);

            htmlContent = ProcessGoogleTracking(htmlContent, project);
            htmlContent = ProcessProOnly(htmlContent, project);


            return htmlContent;
        }

        private string ProcessProOnly(string htmlContent, Project project)
        {
            // Trial licenses get a red notice in place of the placeholder. Other license types get
            // an empty string, so the placeholder simply disappears.
            string toInsert = SpotterForm.LicenseType == Portable.Licensing.LicenseType.Trial ? "<p style='color:red;'>This template requires PRO license</p>" : "";
            htmlContent = htmlContent.Replace("[%PROONLY%]", toInsert);
            return htmlContent;
        }

        /// <summary>
        /// Overridable so a template can emit the alias in another syntax. The default turns alias
        /// "chair" into "eventTrackingAlias: 'chair',".
        /// </summary>
        protected virtual string TrackAliasValFormat => "eventTrackingAlias: '{0}',";

        private string ProcessGoogleTracking(string htmlContent, Project project)
        {
            if (project.UseGAEventTracking)
            {
                var alias = string.Format(TrackAliasValFormat, project.GATrackingAlias);
                htmlContent = htmlContent.Replace("[%TRACKALIAS%]", alias);
            }
            else
            {
                htmlContent = this.RemoveEmptyHandle(htmlContent, "[%TRACKALIAS%]");
            }

            // The tag script goes in only when tracking is on, the script is requested and a tag
            // ID is set. The ID replaces the placeholder ID in both the loader URL and the config
            // call.
            if (project.UseGAEventTracking && project.AddGATrackingScript && !string.IsNullOrEmpty(project.GATrackingScriptId))
            {
                var script = _GATrackingScript.Replace("G-XXXXXXXXXX", project.GATrackingScriptId);
                htmlContent = htmlContent.Replace("[%GASCRIPT%]", script);
            }
            else
            {
                htmlContent = this.RemoveEmptyHandle(htmlContent, "[%GASCRIPT%]");
            }

            return htmlContent;
        }


        /// <summary>
        /// Deletes at most three occurrences of the handle. Each pass removes from the character
        /// before the nearest preceding "\n" through the end of the handle, so "a\r\n  [%X%]\r\nb"
        /// becomes "a\r\nb". A handle with no newline before it is left in place and ends the loop.
        /// </summary>
        private string RemoveEmptyHandle(string htmlContent, string handle)
        {
            for (var i = 0; i < 3; i++)
            {
                var handleIdx = htmlContent.IndexOf(handle);
                if (handleIdx < 0)
                {
                    return htmlContent;
                }

                var newlineIdx = htmlContent.LastIndexOf("\n", handleIdx);
                if (newlineIdx < 0)
                {
                    return htmlContent;
                }

                htmlContent = htmlContent.Remove(newlineIdx - 1, handleIdx + handle.Length - newlineIdx + 1);
            }

            return htmlContent;
        }

    }

}
