using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Spotter
{
    /// <summary>
    /// Publishes the project into its publish folder: the frames, the viewer config named after the
    /// view, the page from the chosen template and the viewer script; then previews the page in a
    /// browser through the local web server. Every settings change is written to the project at
    /// once. With runOnLoad the publish starts when the dialog shows and the dialog closes after it.
    /// </summary>
    internal partial class PublishForm : Form, IParentNotify
    {
        /// <summary>
        /// The value saved in Project.PublishTemplate is the name of the PublishTemplate class
        /// without its prefix; the combo lists them in this order.
        /// </summary>
        private static readonly string[] TEMPLATES = { "Standard", "Responsive", "FullScreenOnly", "MobileFullPage", "MultipleEmbeds", "PageScroll", "Shortcode" };

        /// <summary>
        /// The programs of the test browsers; an empty TestBrowser opens the default browser.
        /// </summary>
        private static readonly Dictionary<string, string> BROWSERS = new Dictionary<string, string>
        {
            { "Chrome", "google-chrome" }, { "Edge", "microsoft-edge" }, { "Firefox", "firefox" }, { "Opera", "opera" }
        };

        private Project _project;
        private bool _runOnLoad;
        private bool _loaded;

        public event PaneValuesChanged ValuesChanged;

        public PublishForm(Project project, bool runOnLoad)
        {
            _project = project;
            _runOnLoad = runOnLoad;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _uiPublishPathEdit.Text = _project.PublishPath;
            _uiViewNameEdit.Text = _project.ViewName;
            _uiTemplateCombo.SelectedIndex = Math.Max(0, Array.IndexOf(TEMPLATES, _project.PublishTemplate));
            _uiFormatCombo.SelectedIndex = (int)_project.PublishFormat - 1;
            _uiJpgQualityNum.Value = _project.JPGQuality;
            _uiWebpQualityNum.Value = _project.WEBPQuality;
            _uiFittedCheck.Checked = _project.PublishFittedImages;
            _uiSkipImagesCheck.Checked = _project.SkipImagePublishing;
            _uiLaunchLocalCheck.Checked = _project.LaunchLocalBrowser;
            _uiBrowserCombo.SelectedIndex = Math.Max(0, _uiBrowserCombo.Items.IndexOf(_project.TestBrowser));
            UpdateControlState();
            _loaded = true;
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (SpotterForm.LicenseType == Portable.Licensing.LicenseType.Trial && AppConfig.CONFIG.ShowTrialWarning)
            {
                bool dontShowAgain;
                string msg = "Image filters, watermarks and path tools are not applied to published images in the free edition. Please get PRO license (visit http://www.vendor.example).";
                CustomMessageForm.ShowAndResultWithAgainCheck(this, msg, CustomMessageForm.MessageType.MESSAGETYPE_INFO, false, out dontShowAgain);
                AppConfig.CONFIG.ShowTrialWarning = !dontShowAgain;
            }
            // Without a folder or a view name the dialog stays open for them.
            if (_runOnLoad && _uiPublishBtn.Enabled && Publish())
                Close();
        }

        private void SaveValues()
        {
            _project.PublishPath = _uiPublishPathEdit.Text;
            _project.ViewName = _uiViewNameEdit.Text;
            _project.PublishTemplate = TEMPLATES[_uiTemplateCombo.SelectedIndex];
            _project.PublishFormat = (InternalImageFormat)(_uiFormatCombo.SelectedIndex + 1);
            _project.JPGQuality = (int)_uiJpgQualityNum.Value;
            _project.WEBPQuality = (int)_uiWebpQualityNum.Value;
            _project.PublishFittedImages = _uiFittedCheck.Checked;
            _project.SkipImagePublishing = _uiSkipImagesCheck.Checked;
            _project.LaunchLocalBrowser = _uiLaunchLocalCheck.Checked;
            _project.TestBrowser = _uiBrowserCombo.SelectedIndex == 0 ? string.Empty : _uiBrowserCombo.Text;
        }

        private void UpdateControlState()
        {
            _uiJpgQualityNum.Enabled = _uiFormatCombo.SelectedIndex == 0;
            _uiWebpQualityNum.Enabled = _uiFormatCombo.SelectedIndex == 2;
            _uiBrowserCombo.Enabled = _uiLaunchLocalCheck.Checked;
            _uiPublishBtn.Enabled = _uiPublishPathEdit.Text.Length > 0 && _uiViewNameEdit.Text.Length > 0;
        }

        private void OnSettingChanged(object sender, EventArgs e)
        {
            if (!_loaded)
                return;
            SaveValues();
            UpdateControlState();
            if (ValuesChanged != null)
                ValuesChanged(this, NotifyMessages.PaneMessages.ValuesChanged);
        }

        private void OnPublishPathBtnClick(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = _uiPublishPathEdit.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    _uiPublishPathEdit.Text = dlg.SelectedPath;
            }
        }

        private void OnPublishBtnClick(object sender, EventArgs e)
        {
            Publish();
        }

        private void OnCloseBtnClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the publish and opens the preview; an error is shown and gives false.
        /// </summary>
        private bool Publish()
        {
            SaveValues();
            _uiPublishBtn.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                // The frames go into a folder named as the project's image folder, so the paths
                // ConfigWriter writes ("images/frame01.jpg") hold beside the config.
                string imagesFolder = Path.Combine(_project.PublishPath, new DirectoryInfo(_project.ProjectOrigImagePath).Name);
                string extension = "." + _project.PublishFormat.ToString().ToLower();
                // Published frames would overwrite the originals there.
                if (Path.GetFullPath(imagesFolder) == Path.GetFullPath(_project.ProjectOrigImagePath))
                    throw new Exception("Please select an output folder other than the project folder.");
                Directory.CreateDirectory(imagesFolder);
                if (!_project.SkipImagePublishing)
                    PublishImages(imagesFolder, extension);
                WriteConfig(extension);
                CopyFiles(Path.Combine(_project.ProjectOrigImagePath, "spots"), Path.Combine(imagesFolder, "spots"));
                CopyFiles(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "viewer"), Path.Combine(_project.PublishPath, "viewer"));

                IPublishTemplate template = (IPublishTemplate)Activator.CreateInstance(Type.GetType("Spotter.PublishTemplate" + _project.PublishTemplate));
                File.WriteAllText(Path.Combine(_project.PublishPath, _project.ViewName + ".html"), template.GetTemplate(_project, new DirectoryInfo(imagesFolder)));

                _uiStatusLbl.Text = "Published to " + _project.PublishPath;
                if (_project.LaunchLocalBrowser)
                    LaunchPreview();
                return true;
            }
            catch (Exception ex)
            {
                _uiStatusLbl.Text = string.Empty;
                CustomMessageForm.ShowAndResult(this, ex.Message, CustomMessageForm.MessageType.MESSAGETYPE_ERROR, false);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
                UpdateControlState();
            }
        }

        /// <summary>
        /// Each frame keeps its name with the format's extension. The free edition leaves filters,
        /// paths and watermarks out, and hidden canvas items are left out too.
        /// </summary>
        private void PublishImages(string imagesFolder, string extension)
        {
            bool trial = SpotterForm.LicenseType == Portable.Licensing.LicenseType.Trial;
            ImageEffects effects = trial ? null : _project.ImageEffects;
            CanvasObjects canvasObjects = trial || _project.HideWatermarks ? null : _project.CanvasObjects;
            ClippingSize fitSize = _project.PublishFittedImages ? _project.ViewerSize : null;
            int quality = _project.PublishFormat == InternalImageFormat.WEBP ? _project.WEBPQuality : _project.JPGQuality;
            List<FileInfo> frames = _project.ImageVault.CombinedFileInfos;
            for (int i = 0; i < frames.Count; i++)
            {
                _uiStatusLbl.Text = string.Format("Publishing image {0} of {1}...", i + 1, frames.Count);
                _uiStatusLbl.Refresh();
                string dstPath = Path.Combine(imagesFolder, Path.GetFileNameWithoutExtension(frames[i].Name) + extension);
                new ImageSaver(frames[i].FullName, dstPath, _project.ImageScale, fitSize).ProcessImage(frames[i].Name, effects, _project.CropMargins,
                    _project.CropFillColor, canvasObjects, _project.PublishFormat, quality, RotateFlipType.RotateNoneFlipNone, false);
            }
        }

        /// <summary>
        /// Written as Project.Save writes the project's config, then the frame paths take the
        /// published extension. Hotspot polygons are kept in image coordinates, which any
        /// coordinate system gives back unchanged.
        /// </summary>
        private void WriteConfig(string extension)
        {
            XmlDocument configDoc = (XmlDocument)_project.XmlTemplate.Clone();
            ConfigWriter configWriter = new ConfigWriter(configDoc, _project, new CoordinateSystem(1, 1, new PointF()));
            configWriter.WriteUserInterface(_project.UserInterface);
            configWriter.WriteControl(_project.ControlSettings);
            configWriter.WriteRotation(_project.RotationSettings);
            configWriter.WritePreloader(_project.PreloaderSettings);
            configWriter.WriteImages(_project.ImageVault, _project.HotspotsSettings);
            configWriter.WriteHotspots(_project.HotspotsSettings);

            foreach (XmlElement image in configDoc["config"]["images"].ChildNodes)
                image.SetAttribute("src", Path.ChangeExtension(image.GetAttribute("src"), extension));
            XmlElement preloader = (XmlElement)configDoc.GetElementsByTagName("preloader")[0];
            preloader.SetAttribute("image", Path.ChangeExtension(preloader.GetAttribute("image"), extension));

            // Indicator images are named by file, from the user's indicator library; they go
            // beside the config.
            string indicatorFolder = Path.Combine(AppConfig.GetConfigUserDir().FullName, "Indicators");
            foreach (Hotspot hotspot in _project.HotspotsSettings.AllSpots.Values)
            {
                if (!hotspot.IsPoly && !string.IsNullOrEmpty(hotspot.IndicatorImage) && File.Exists(Path.Combine(indicatorFolder, hotspot.IndicatorImage)))
                    File.Copy(Path.Combine(indicatorFolder, hotspot.IndicatorImage), Path.Combine(_project.PublishPath, hotspot.IndicatorImage), true);
            }

            configDoc.Save(Path.Combine(_project.PublishPath, _project.ViewName + ".xml"));
        }

        private static void CopyFiles(string srcFolder, string dstFolder)
        {
            if (!Directory.Exists(srcFolder))
                return;
            Directory.CreateDirectory(dstFolder);
            foreach (FileInfo file in new DirectoryInfo(srcFolder).GetFiles())
                file.CopyTo(Path.Combine(dstFolder, file.Name), true);
        }

        /// <summary>
        /// The local web server serves the publish folder, and the browser opens the page there.
        /// </summary>
        private void LaunchPreview()
        {
            LocalWebServer server = Program.getLocalServer();
            server.RootFolder = _project.PublishPath;
            string url = string.Format("http://127.0.0.1:{0}/{1}.html", server.Port, Uri.EscapeDataString(_project.ViewName));
            string browser;
            if (BROWSERS.TryGetValue(_project.TestBrowser, out browser))
                Process.Start(browser, url);
            else
                FileHelpers.OpenWithSystem(url);
        }
    }
}
