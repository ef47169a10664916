/*
 * Publishes small generated projects through the publish dialog and checks what lands in the web
 * folder. The checks cover the page, the config XML, fitted frames, hotspot coordinates mapped
 * into published pixels, fast republish, the local web server, each HTML template and watermarks.
 * PublishableProject sets up a three-frame 64x48 project that publishes as demo with browser
 * launching and the Trial notice off. Republish runs the dialog in its publish-on-show mode, where
 * fast means SkipImagePublishing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;
using Xunit;

namespace Spotter.Tests
{
    public class PublishTests
    {
        /// <summary>
        /// A project of three 64x48 frames that publishes to a new folder as "demo", with no
        /// browser and no Trial notice.
        /// </summary>
        private static Project PublishableProject(InternalImageFormat format)
        {
            // ShowTrialWarning lives on the shared AppConfig.CONFIG, so turning it off here holds
            // for every test that runs after it in the same process.
            AppConfig.CONFIG.ShowTrialWarning = false;
            Project project = TestProjects.NewProject(3);
            project.PublishPath = Path.Combine(TestProjects.NewFolder(), "web");
            project.ViewName = "demo";
            project.PublishFormat = format;
            project.LaunchLocalBrowser = false;
            return project;
        }

        /// <summary>
        /// As the Republish commands do: the dialog publishes when it shows and then closes.
        /// </summary>
        private static void Republish(Project project, bool fast)
        {
            // FastRepublishLeavesFramesAsTheyWere expects fast to keep existing frame files while
            // the page is written again.
            project.SkipImagePublishing = fast;
            // ShowDialog returns only after the dialog has closed itself, so the files are in
            // place when Republish returns.
            using (PublishForm form = new PublishForm(project, true))
                form.ShowDialog();
        }

        [Fact]
        public void PublishWritesPageConfigAndFittedFrames()
        {
            Project project = PublishableProject(InternalImageFormat.WEBP);
            // The 64x48 frames are fitted to the 32x24 viewer, a half scale that keeps the 4:3
            // shape.
            project.ViewerSize = new ClippingSize(32, 24);
            Republish(project, false);

            Assert.Contains("configFileURL = 'demo.xml';", File.ReadAllText(Path.Combine(project.PublishPath, "demo.html")));
            Assert.True(File.Exists(Path.Combine(project.PublishPath, "viewer", "spotviewer.js")));
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(project.PublishPath, "demo.xml"));
            XmlNodeList images = config["config"]["images"].ChildNodes;
            Assert.Equal(3, images.Count);
            // WEBP output changes each frame's extension and places the frame under images/,
            // relative to demo.xml.
            Assert.Equal("images/frame02.webp", ((XmlElement)images[2]).GetAttribute("src"));
            foreach (XmlElement image in images)
            {
                // Identify reads each published frame's size from its header without decoding the
                // pixels.
                SixLabors.ImageSharp.IImageInfo frame = SixLabors.ImageSharp.Image.Identify(Path.Combine(project.PublishPath, image.GetAttribute("src")));
                Assert.Equal(new[] { 32, 24 }, new[] { frame.Width, frame.Height });
            }
        }

        [Fact]
        public void PublishedHotspotsAreInThePixelsOfThePublishedFrames()
        {
            Project project = PublishableProject(InternalImageFormat.JPG);
            // The 64x48 frames are cropped to 32x24 and fitted into 16x12: half size, less 8,6.
            project.CropMargins = new CropMargins(12, 12, 16, 16);
            project.ViewerSize = new ClippingSize(16, 12);
            Hotspot spot = new Hotspot(0);
            // Taking 16 from x and 12 from y and then halving maps (40,32) to (24,20) and then to
            // (12,10), the offsetX and offsetY expected below.
            spot.Add(0, new HotspotPoint(40, 32));
            // Hotspot 1 is named spot2; its triangle on frame00 has corners (24,20), (40,20) and
            // (24,32), which map to (4,4), (12,4) and (4,10) in published pixels.
            Hotspot polygon = new Hotspot(1) { IsPoly = true };
            polygon.PolyPath = new AdjustableRegionPath(polygon.ProjectData);
            foreach (PointF point in new[] { new PointF(24, 20), new PointF(40, 20), new PointF(24, 32) })
                polygon.PolyPath.AddPoint("frame00.jpg", point, out bool completed);
            polygon.PolyPath.FinishPath();
            project.HotspotsSettings.AllSpots.Add(spot.Name, spot);
            project.HotspotsSettings.AllSpots.Add(polygon.Name, polygon);
            Republish(project, false);

            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(project.PublishPath, "demo.xml"));
            // The polygon becomes the clip 4,4,8,6, the x, y, width and height of its bounds, with
            // points relative to the clip corner: (4,4) becomes (0,0), (12,4) becomes (8,0) and
            // (4,10) becomes (0,6).
            Assert.Equal("<hotspot source=\"spot1\" offsetX=\"12\" offsetY=\"10\" /><hotspot source=\"spot2\" clip=\"4,4,8,6\">" +
                "<point x=\"0\" y=\"0\" /><point x=\"8\" y=\"0\" /><point x=\"0\" y=\"6\" /></hotspot>", config["config"]["images"].FirstChild.InnerXml);
        }

        [Fact]
        public void FastRepublishLeavesFramesAsTheyWere()
        {
            Project project = PublishableProject(InternalImageFormat.JPG);
            Republish(project, false);
            string frame = Path.Combine(project.PublishPath, "images", "frame00.jpg");
            string page = Path.Combine(project.PublishPath, "demo.html");
            // Overwriting the frame with text and deleting the page shows both sides in one run: a
            // fast republish must keep the frame and write the page again.
            File.WriteAllText(frame, "kept");
            File.Delete(page);

            Republish(project, true);

            Assert.Equal("kept", File.ReadAllText(frame));
            Assert.True(File.Exists(page));
        }

        [Fact]
        public void LocalServerReturnsPublishedFiles()
        {
            Project project = PublishableProject(InternalImageFormat.JPG);
            Republish(project, false);
            // The root folder is set after Start, and the test expects files from that folder to
            // be served; the port is read after Start as well.
            LocalWebServer server = new LocalWebServer();
            server.Start();
            server.RootFolder = project.PublishPath;

            using (WebClient client = new WebClient())
            {
                foreach (string file in new[] { "demo.html", "demo.xml", "images/frame01.jpg" })
                    Assert.Equal(File.ReadAllBytes(Path.Combine(project.PublishPath, file)), client.DownloadData("http://127.0.0.1:" + server.Port + "/" + file));
            }
            server.Stop();
        }

        /// <summary>
        /// Each row gives a template class, a piece of text that its filled page must contain, and
        /// the line that carries the tracking alias in that template.
        /// </summary>
        [Theory]
        [InlineData(typeof(PublishTemplateStandard), "width:640px;height:480px", "rotator.settings.eventTrackingAlias = 'spin';")]
        [InlineData(typeof(PublishTemplateResponsive), "max-width:640px;max-height:480px;aspect-ratio:1.33", "eventTrackingAlias: 'spin',")]
        [InlineData(typeof(PublishTemplateFullScreenOnly), "inBrowserFullScreen: false,", "eventTrackingAlias: 'spin',")]
        [InlineData(typeof(PublishTemplateMobileFullPage), "width=\"640\" height=\"480\"", "eventTrackingAlias: 'spin',")]
        [InlineData(typeof(PublishTemplateMultipleEmbeds), "width:640px;height:480px", "eventTrackingAlias: 'spin',")]
        [InlineData(typeof(PublishTemplatePageScroll), "width:640px;height:480px", "rotator.settings.eventTrackingAlias = 'spin';")]
        [InlineData(typeof(PublishTemplateShortcode), "width:640px;height:480px", "\"name\": \"spin\",")]
        public void TemplateFillsItsPlaceholders(Type templateClass, string filled, string alias)
        {
            Project project = TestProjects.NewProject(2);
            project.ViewName = "demo";
            project.ViewerSize = new ClippingSize(640, 480);
            project.CreateVelbetixMeta = false;
            IPublishTemplate template = (IPublishTemplate)Activator.CreateInstance(templateClass);
            // The template is filled twice from one project, without and then with event tracking,
            // so the two results differ only in tracking.
            string untracked = template.GetTemplate(project, null);
            project.UseGAEventTracking = true;
            project.GATrackingAlias = "spin";
            string tracked = template.GetTemplate(project, null);

            // [% marks a placeholder that has not been filled, so none may remain.
            Assert.DoesNotContain("[%", tracked);
            Assert.Contains(filled, tracked);
            // Without tracking its handle's line goes, and nothing more (the templates are CRLF);
            // only the tracking flag differs otherwise.
            Assert.Equal(untracked.Replace("true", "false"), Regex.Replace(tracked, "\r\n *" + Regex.Escape(alias), string.Empty).Replace("true", "false"));
        }

        [Fact]
        public void TrialLeavesWatermarksOutOfPublishedFrames()
        {
            // PNG output with unfitted frames keeps the published file comparable, byte for byte,
            // with ImageSaver's own PNG of the same source.
            Project project = PublishableProject(InternalImageFormat.PNG);
            project.PublishFittedImages = false;
            project.HideWatermarks = false;
            // A text watermark at the centre of the 64x48 frame, with HideWatermarks off.
            project.CanvasObjects.AddObject(new TextWatermark("Mark", new PointF(32, 24)));
            Republish(project, false);

            FileInfo source = project.ImageVault.CombinedFileInfos[0];
            string bare = Path.Combine(TestProjects.NewFolder(), "bare.png");
            string marked = Path.Combine(TestProjects.NewFolder(), "marked.png");
            // Two reference renders of frame00 use the project's crop and fill, one without and
            // one with the canvas objects; the published frame must match the first and differ
            // from the second.
            new ImageSaver(source.FullName, bare, 1, null).ProcessImage(source.Name, null, project.CropMargins, project.CropFillColor, null,
                InternalImageFormat.PNG, 0, RotateFlipType.RotateNoneFlipNone, false);
            new ImageSaver(source.FullName, marked, 1, null).ProcessImage(source.Name, null, project.CropMargins, project.CropFillColor, project.CanvasObjects,
                InternalImageFormat.PNG, 0, RotateFlipType.RotateNoneFlipNone, false);

            byte[] published = File.ReadAllBytes(Path.Combine(project.PublishPath, "images", "frame00.png"));
            Assert.Equal(File.ReadAllBytes(bare), published);
            Assert.NotEqual(File.ReadAllBytes(marked), published);
        }
    }
}
