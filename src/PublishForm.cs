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
    /// browser through the local web server, and uploads it through the project's active connection.
    /// Every settings change is written to the project at once; the connections are edited here and
    /// kept in the app config. With runOnLoad the publish starts when the dialog shows and the
    /// dialog closes after it.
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
        // The connection shown in the editor, or null for "None".
        private IConnection _connection;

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
            foreach (string alias in AppConfig.CONFIG.Connections.Keys)
                _uiConnectionCombo.Items.Add(alias);
            _uiConnectionCombo.SelectedIndex = Math.Max(0, _uiConnectionCombo.Items.IndexOf(_project.ActiveConnection));
            _uiLaunchRemoteCheck.Checked = _project.LaunchRemoteBrowser;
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
            _project.ActiveConnection = _connection == null ? string.Empty : _connection.Alias;
            _project.LaunchRemoteBrowser = _uiLaunchRemoteCheck.Checked;
        }

        private void UpdateControlState()
        {
            _uiJpgQualityNum.Enabled = _uiFormatCombo.SelectedIndex == 0;
            _uiWebpQualityNum.Enabled = _uiFormatCombo.SelectedIndex == 2;
            _uiBrowserCombo.Enabled = _uiLaunchLocalCheck.Checked;
            _uiRemoveConnectionBtn.Enabled = _connection != null;
            _uiLaunchRemoteCheck.Enabled = _connection != null;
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

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            e.Cancel = !SaveConnection();
            base.OnFormClosing(e);
        }

        private void OnAnalyticsBtnClick(object sender, EventArgs e)
        {
            using (AnalyticsOptionsForm dlg = new AnalyticsOptionsForm(_project.ViewName, _project))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK && ValuesChanged != null)
                    ValuesChanged(this, NotifyMessages.PaneMessages.ValuesChanged);
            }
        }

        #region Connections

        /// <summary>
        /// The picked connection is the project's upload target, and the editor shows it.
        /// </summary>
        private void OnConnectionComboChanged(object sender, EventArgs e)
        {
            SaveConnection();
            _connection = _uiConnectionCombo.SelectedIndex > 0 ? AppConfig.CONFIG.Connections[_uiConnectionCombo.Text] : null;
            if (_connection != null)
                _uiConnectionControl.CurrentConnection = _connection;
            else
                _uiConnectionControl.Reset();
            UpdateControlState();
            OnSettingChanged(sender, e);
        }

        private void OnAddConnectionBtnClick(object sender, EventArgs e)
        {
            ConnectionFTP connection = new ConnectionFTP();
            connection.Alias = "FTP";
            for (int i = 2; AppConfig.CONFIG.Connections.ContainsKey(connection.Alias); i++)
                connection.Alias = "FTP " + i;
            AppConfig.CONFIG.Connections.Add(connection.Alias, connection);
            _uiConnectionCombo.SelectedIndex = _uiConnectionCombo.Items.Add(connection.Alias);
        }

        private void OnRemoveConnectionBtnClick(object sender, EventArgs e)
        {
            AppConfig.CONFIG.Connections.Remove(_connection.Alias);
            _connection = null;
            _uiConnectionCombo.Items.RemoveAt(_uiConnectionCombo.SelectedIndex);
            _uiConnectionCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// The connections are kept by alias: the edited one moves to the new alias unless it is
        /// empty or another connection's.
        /// </summary>
        private void OnConnectionAliasUpdated(string alias)
        {
            if (_connection == null || alias.Length == 0 || AppConfig.CONFIG.Connections.ContainsKey(alias))
                return;
            AppConfig.CONFIG.Connections.Remove(_connection.Alias);
            AppConfig.CONFIG.Connections.Add(alias, _connection);
            _connection.Alias = alias;
            _uiConnectionCombo.Items[_uiConnectionCombo.SelectedIndex] = alias;
            OnSettingChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes the editor's fields into the connection it shows, which keeps the alias it is
        /// kept by; false when the fields are refused.
        /// </summary>
        private bool SaveConnection()
        {
            if (_connection == null)
                return true;
            string alias = _connection.Alias;
            bool saved = _uiConnectionControl.Save();
            _connection.Alias = alias;
            return saved;
        }

        /// <summary>
        /// Creates the remote folders and uploads the frames and the files beside the page, and
        /// unless the connection uploads assets only, the page and the viewer too. A failed
        /// connection is told in the status line and uploads nothing.
        /// </summary>
        private void Upload(string imagesFolder, List<string> assetFiles)
        {
            string imagesName = new DirectoryInfo(imagesFolder).Name;
            _connection.LogStatus += OnUploadStatus;
            try
            {
                _connection.InitConnection();
                _connection.CreateFolder(imagesName, "/");
                _connection.UploadFolder(imagesFolder, imagesName);
                foreach (string file in assetFiles)
                    _connection.UploadFile(file, "/");
                if (!_connection.UploadAssetsOnly)
                {
                    _connection.CreateFolder("viewer", "/");
                    _connection.UploadFolder(Path.Combine(_project.PublishPath, "viewer"), "viewer");
                    _connection.UploadFile(Path.Combine(_project.PublishPath, _project.ViewName + ".html"), "/");
                    if (_project.LaunchRemoteBrowser)
                        FileHelpers.OpenWithSystem(_connection.WebPath + Uri.EscapeDataString(_project.ViewName) + ".html");
                }
            }
            finally
            {
                _connection.ReleaseConnection();
                _connection.LogStatus -= OnUploadStatus;
            }
        }

        private void OnUploadStatus(string status)
        {
            _uiStatusLbl.Text = status;
            _uiStatusLbl.Refresh();
        }
        #endregion

        /// <summary>
        /// Writes the publish, uploads it and opens the preview; an error is shown and gives false.
        /// </summary>
        private bool Publish()
        {
            if (!SaveConnection())
                return false;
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
                List<string> assetFiles = WriteConfig(extension);
                CopyFiles(Path.Combine(_project.ProjectOrigImagePath, "spots"), Path.Combine(imagesFolder, "spots"));
                CopyFiles(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "viewer"), Path.Combine(_project.PublishPath, "viewer"));

                IPublishTemplate template = (IPublishTemplate)Activator.CreateInstance(Type.GetType("Spotter.PublishTemplate" + _project.PublishTemplate));
                File.WriteAllText(Path.Combine(_project.PublishPath, _project.ViewName + ".html"), template.GetTemplate(_project, new DirectoryInfo(imagesFolder)));

                _uiStatusLbl.Text = "Published to " + _project.PublishPath;
                if (_connection != null)
                    Upload(imagesFolder, assetFiles);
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
        /// published extension. The hotspots are written in the pixels of the published frames,
        /// measured by drawing the first frame as PublishImages draws them. Gives the files it
        /// wrote beside the page.
        /// </summary>
        private List<string> WriteConfig(string extension)
        {
            List<string> files = new List<string>();
            XmlDocument configDoc = (XmlDocument)_project.XmlTemplate.Clone();
            ImageDraw resizer = new ImageDraw();
            SizeF fitSize = _project.PublishFittedImages ? new SizeF(_project.ViewerSize.Width, _project.ViewerSize.Height) : SizeF.Empty;
            using (Bitmap frame = ImageSaver.LoadBitmap(_project.ImageVault.CombinedFileInfos[0].FullName))
                resizer.ResizeCropAndDraw(frame, _project.ImageScale, fitSize, _project.CropMargins, _project.CropFillColor, true).Dispose();
            ConfigWriter configWriter = new ConfigWriter(configDoc, _project, new CoordinateSystem(resizer.FittedImageScale, _project.ImageScale, resizer.ImageCropOffset), resizer);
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
                {
                    files.Add(Path.Combine(_project.PublishPath, hotspot.IndicatorImage));
                    File.Copy(Path.Combine(indicatorFolder, hotspot.IndicatorImage), files[files.Count - 1], true);
                }
            }

            files.Add(Path.Combine(_project.PublishPath, _project.ViewName + ".xml"));
            configDoc.Save(files[files.Count - 1]);
            return files;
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
