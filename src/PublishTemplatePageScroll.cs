/*
 * Builds page-scroll publishing HTML. It reads tmpl_pagescroll.html from the executable's folder,
 * fills [%WIDTH%] and [%HEIGHT%] with the project's viewer size, and passes the text to the base
 * Process method. TrackAliasValFormat supplies a script line with one {0} placeholder.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Spotter {
	internal class PublishTemplatePageScroll : PublishTemplateBase, IPublishTemplate {

		public string GetTemplate(Project project, DirectoryInfo lowresDstImagesFolder) {
			string pathString = Path.GetDirectoryName(Application.ExecutablePath);
			string template = File.ReadAllText(pathString + Path.DirectorySeparatorChar + "tmpl_pagescroll.html");
			template = template.Replace("[%WIDTH%]", project.ViewerSize.Width.ToString());
			template = template.Replace("[%HEIGHT%]", project.ViewerSize.Height.ToString());
			return Process(template, project, lowresDstImagesFolder);
		}

		protected override string TrackAliasValFormat {
			get {
				return "rotator.settings.eventTrackingAlias = '{0}';";
			}
		}
	}
}
