/*
 * Keeps every setting of one viewer project in memory and moves it between disk and the rest of
 * the program. A project is either new or existing. For a new project, images are scanned from its
 * image folder. For an existing one, the project file and its XML configuration are read back.
 * After that, Load may overlay a reference project or a JSON hotspot list. Save writes the XML
 * configuration from a clone of the loaded template and then writes the project file, so Load (or
 * an assigned XmlTemplate) must come before Save. CopyTo carries settings and resource folders
 * into another project, and two setters announce changes through OnModified.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Drawing2D;

namespace Spotter
{
    /// <summary>
    /// Most members are plain get/set pairs over private fields. The ones with logic are the lazily
    /// resolved PublishFormat and ProjectOrigImagePath, the derived ConfigFileName and ProjectPath,
    /// and the counter behind NewProjectName.
    /// </summary>
    class Project
    {
        /// <summary>
        /// Static counter shared by all instances. Only NewProjectName increments it, so numbering
        /// continues across projects for the life of the process.
        /// </summary>
        static uint _projectCount = 0;
        /// <summary>
        /// Static, so every Project sees the same template path. Each constructor resets it to
        /// config.xml beside the executable, and the TemplatePath setter changes it for all
        /// instances until the next construction.
        /// </summary>
        static string _templatePath = string.Empty;

        bool _useGAEventTracking = false, _addGATrackingScript = false, _skipImagePublishing = false;
        bool _showToolbarGuide = false, _showGridGuide = false, _hideWatermarks = false, _lockWatermarks = false, _spotWheelSpeedDown = false;
        bool _hideInactiveSpotPath = false, _hideInactiveSpot = false, _showSpotMagnify = false, _useAutoPath = false;
        int _gifLoopPeriod = 1;

        bool _zipForAmazon = false;
        bool _zipReverseOrder = false;

        IImagePathEffect _activePathEffect = null;


        /// <summary>
        /// Parsed configuration template. Save clones it and writes into the clone, so this
        /// document keeps its loaded content across saves. It is null until Load or the XmlTemplate
        /// setter assigns it.
        /// </summary>
        XmlDocument _xmlTemplate = null;
        /// <summary>
        /// Filled in the constructor from the application configuration rather than by a field
        /// initializer.
        /// </summary>
        ClippingSize _viewerSize;

        UserInterface _userInterfaceSettings = null;
        Spotter.Config.Control _controlSettings = null;
        Rotation _rotationSettings = null;
        Preloader _preloaderSettings = null;
        Hotspots _hotspotsSettings = null;
        /// <summary>
        /// During a new-project Load this is assigned twice: first by LoadImageVault's folder scan,
        /// then by the configuration reader's ReadImages result.
        /// </summary>
        ImageVault _imageVault = null;

        string _viewName = String.Empty;
        string _publishPath = String.Empty;
        /// <summary>
        /// Set by Load for existing projects, where it is rebased onto the project folder, or by
        /// Save, which defaults it to the project name plus .xml while it is still empty.
        /// </summary>
        string _configFilePath = String.Empty;
        string _projectPath = String.Empty;
        string _projectFilePath = String.Empty;
        string _projectParentPath = String.Empty;
        /// <summary>
        /// Empty means not yet resolved; ProjectOrigImagePath fills it on first read.
        /// </summary>
        string _projectOrigImagePath = String.Empty;
        string _sourceImagePath = String.Empty;
        /// <summary>
        /// Reference file chosen for a new project. Its extension decides whether it is read as
        /// JSON hotspots (.json) or loaded as another project (.wr360).
        /// </summary>
        string _projectRefFilePath = String.Empty;
        string _projectName = String.Empty;
        string _configFileName = String.Empty;

        bool _launchLocalBrowser = true;
        bool _launchRemoteBrowser = true;

        bool _publishFittedImages = true;

        bool _createVelbetixMeta = true;

        string _GATrackingAlias = String.Empty;
        string _GATrackingScriptId = string.Empty;

        /// <summary>
        /// NONE is a sentinel: the PublishFormat getter replaces it with a format derived from the
        /// image vault on first read.
        /// </summary>
        InternalImageFormat _publishImgFormat = InternalImageFormat.NONE;
        ViewerSkin.SkinType _skinType = ViewerSkin.SkinType.basic;
        bool _clipboxPreview = true;
        bool _clipboxFitImages = true;
        float _imageScaleOnPublish = 1.0f;
        /// <summary>
        /// JPEG quality defaults to 94 for both normal and high-resolution output; the WebP
        /// defaults below are 90.
        /// </summary>
        int _jpgQuality = 94;
        int _jpgQualityHighres = 94;
        int _webpQuality = 90;
        int _webpQualityHighres = 90;

        float _cropMarginScale = 4.0f;
        CropMargins _cropMargins = new CropMargins();
        /// <summary>
        /// Opaque white, with alpha, red, green and blue all 0xff. The viewer background below uses
        /// the same default.
        /// </summary>
        Color _cropFillColor = Color.FromArgb(0xff, 0xff, 0xff, 0xff);

        Color _viewerBackColor = Color.FromArgb(0xff, 0xff, 0xff, 0xff);

        CanvasObjects _canvasObjects = new CanvasObjects();

        ImageEffects _imageEffects = new ImageEffects();

        bool _showCenterGuide = true;
        bool _showImageEdges = true;
        
        bool _previewEffects = true;
        bool _applyEffectsToAll = true;

        string _activeConnection = string.Empty, _testBrowser = string.Empty, _publishTemplate = string.Empty;

        float _spotMagnifyZoom = 2.0f;

        int _imageRowCount = 1;

        bool _loopGif = true, _launchGifInBrowser = true;

        string _publishGifPath = String.Empty;

        int _gifQuality = 16;

        /// <summary>
        /// Raised only through ProcessProjectModified; outside code attaches handlers through the
        /// OnModified accessors.
        /// </summary>
        event Action<string> _projectModifiedEvent;

        bool _zipFolderOpen = true;
        string _zipSKU = string.Empty, _zipFolder = string.Empty;
        int _zipImgQuality = 94;
        /// <summary>
        /// Zip export settings. CopyTo copies all seven zip properties together at the end of its
        /// assignments.
        /// </summary>
        InternalImageFormat _zipFormat = InternalImageFormat.JPG;

        //----------------------------------------
        public Project()
        {
           
            // Application.ExecutablePath is the running program's file, and its directory holds
            // the default config.xml. For example, folder C:\App gives C:\App\config.xml.
            string location = Path.GetDirectoryName(Application.ExecutablePath);
            _templatePath = location + Path.DirectorySeparatorChar + "config.xml";           
            // Reads AppConfig.CONFIG here, so the application configuration must be available
            // before any Project is created, including the temporary one built by FromProjectFile.
            _viewerSize = new ClippingSize(AppConfig.CONFIG.ViewerWidth, AppConfig.CONFIG.ViewerHeight);
        }
        //---------------------------------------------
        public static Project FromProjectFile(string projectFilePath)
        {
            // The constructor runs first, so the static template path and the default viewer size
            // are set before the paths below.
            Project proj = new Project();
            proj._projectFilePath = projectFilePath;
            // The project folder is the directory holding the project file. For example,
            // C:\work\Cam\cam.wr360 gives C:\work\Cam here and C:\work as the parent below.
            // ProjectName is not set by this method.
            proj._projectPath = Path.GetDirectoryName(projectFilePath);

            // parent path name.
            DirectoryInfo diProj = new DirectoryInfo(proj._projectPath);
            // DirectoryInfo.Parent is null when the project folder is a drive root, and reading
            // FullName then throws NullReferenceException. The project folder therefore needs a
            // parent directory.
            proj._projectParentPath = diProj.Parent.FullName;

            return proj;
        }
        //---------------------------------------------
        public void CopyTo(Project dstProject)
        {
            // Settings are assigned through the destination's setters in one pass. The preloader
            // is the exception: it gets a new default Preloader instead of this project's.
            dstProject.UserInterface = this.UserInterface;
            dstProject.ControlSettings = ControlSettings;
            dstProject.RotationSettings = RotationSettings;
            dstProject.PreloaderSettings = new Preloader();
            dstProject.HotspotsSettings = HotspotsSettings;
            dstProject.XmlTemplate = XmlTemplate;
            dstProject.ClicboxPreview = ClicboxPreview;
            dstProject.ClipboxFitImages = ClipboxFitImages;
            dstProject.ShowCenterGuide = ShowCenterGuide;
            dstProject.ShowGridGuide = ShowGridGuide;
            dstProject.ShowImageEdges = ShowImageEdges;
            dstProject.ShowToolbarGuide = ShowToolbarGuide;
            dstProject.LockWatermarks = LockWatermarks;
            dstProject.SkinType = SkinType;
            dstProject.ViewerSize = ViewerSize;
            dstProject.JPGQuality = JPGQuality;
            dstProject.JPGQualityHighres = JPGQualityHighres;
            dstProject.ImageScale = ImageScale;
            dstProject.CropMarginScale = CropMarginScale;
            dstProject.CropMargins = CropMargins;
            dstProject.CropFillColor = CropFillColor;
            dstProject.HideWatermarks = HideWatermarks;
            dstProject.PublishFittedImages = PublishFittedImages;
            dstProject.SkipImagePublishing = SkipImagePublishing;
            dstProject.LaunchLocalBrowser = LaunchLocalBrowser;
            dstProject.LaunchRemoteBrowser = LaunchRemoteBrowser;
            dstProject.CreateVelbetixMeta = CreateVelbetixMeta;
            dstProject.PublishFormat = PublishFormat;
            dstProject.CanvasObjects = CanvasObjects;
            dstProject.ImageEffects = ImageEffects;
            dstProject.ActiveConnection = ActiveConnection;
            dstProject.TestBrowser = TestBrowser;
            dstProject.ViewerBackColor = ViewerBackColor;
            dstProject.PublishTemplate = PublishTemplate;
            dstProject.LoopGif = LoopGif;
            dstProject.PublishGifPath = PublishGifPath;
            dstProject.GIFLoopPeriod = GIFLoopPeriod;
            dstProject.GIFQuality = GIFQuality;
            dstProject.LaunchGifInBrowser = LaunchGifInBrowser;
            dstProject.UseGAEventTracking = UseGAEventTracking;
            dstProject.AddGATrackingScript = AddGATrackingScript;
            dstProject.GATrackingScriptId = GATrackingScriptId;
            dstProject.SpotWheelSpeedDown = SpotWheelSpeedDown;
            dstProject.HideInactiveSpotPath = HideInactiveSpotPath;
            dstProject.HideInactiveSpot = HideInactiveSpot;
            dstProject.ShowSpotMagnify = ShowSpotMagnify;
            dstProject.SpotMagnifyZoom = SpotMagnifyZoom;
            dstProject.UseAutoPath = UseAutoPath;
            dstProject.PublishFormat = PublishFormat;
            dstProject.ProjectFileMonitor = ProjectFileMonitor;

            dstProject.ZipFolder = this.ZipFolder;
            dstProject.ZipSKU = this.ZipSKU;
            dstProject.ZipFolderOpen = this.ZipFolderOpen;
            dstProject.ZipForAmazon = this.ZipForAmazon;
            dstProject.ZipImgQuality = this.ZipImgQuality;
            dstProject.ZipFormat = this.ZipFormat;
            dstProject.ZipReverseOrder = this.ZipReverseOrder;

            // copy resource folder.
            if (new DirectoryInfo(_projectPath + Path.DirectorySeparatorChar + "resources").Exists)
            {
                // Copies into the destination's project folder, so dstProject's ProjectPath must
                // already be set. Nothing is copied when this project has no resources folder.
                FileHelpers.DirectoryCopy(_projectPath + Path.DirectorySeparatorChar + "resources", dstProject._projectPath + Path.DirectorySeparatorChar + "resources");

                // fix resources path.
                foreach (ICanvasObject canvasObj in dstProject.CanvasObjects.Values)
                {
                    // Runs after CanvasObjects was assigned above, so it repoints the canvas
                    // objects the destination now holds at its own folder. It is skipped entirely
                    // when there was no resources folder to copy.
                    canvasObj.FixResourcePath(dstProject._projectPath);
                }
            }

            // copy spot images folder.
            if (new DirectoryInfo(_projectPath + Path.DirectorySeparatorChar + "images" + Path.DirectorySeparatorChar + "spots").Exists == true)
            {
                // Spot images live in images/spots under the project folder. Only that subfolder
                // is copied, not the rest of the images folder.
                FileHelpers.DirectoryCopy(_projectPath + Path.DirectorySeparatorChar + "images" + Path.DirectorySeparatorChar + "spots",
                    dstProject._projectPath + Path.DirectorySeparatorChar + "images" + Path.DirectorySeparatorChar + "spots");
            }
        }
        //----------------------------------
        public void Load(bool isNew)
        {
            // Stays null for a new project, which has no project file to read hotspot data from.
            ProjectReader projectReader = null;
            bool bReferenceFileExists = false;

            // A new project has no saved files yet. Images come straight from the folder. A
            // reference file that exists is used when its extension is exactly ".json" (its
            // hotspots) or ".wr360" (that project's settings). The comparison is case-sensitive,
            // so ".JSON" is not accepted.
            if (isNew)
            {
                // Scans the image folder before the configuration is read. It throws when a source
                // image folder is set but yields no images, which ends the load.
                LoadImageVault();

                if (!string.IsNullOrEmpty(_projectRefFilePath)
                    && File.Exists(_projectRefFilePath)
                    && Path.GetExtension(_projectRefFilePath) == ".json")
                {
                    bReferenceFileExists = true;
                }
            }
            else
            {
                projectReader = new ProjectReader(this);
                // Combines the current project folder with the name
                // FileHelpers.GetFileNameFromPath takes from the stored config path. The XML is
                // therefore looked for beside the project file, wherever that now is.
                _configFilePath = _projectPath + Path.DirectorySeparatorChar + FileHelpers.GetFileNameFromPath(_configFilePath);
            }

            // ConfigReader receives this project and the isNew flag. The sections are read in a
            // fixed order, and ReadTemplateHeader supplies the template that Save later clones.
            ConfigReader configReader = new ConfigReader(this, isNew);

            _userInterfaceSettings = configReader.ReadUserInterface();
            _controlSettings = configReader.ReadControl();
            _rotationSettings = configReader.ReadRotation();
            _preloaderSettings = configReader.ReadPreloader();
            // Replaces the vault that LoadImageVault built for a new project.
            _imageVault = configReader.ReadImages();
            _hotspotsSettings = configReader.ReadHotspots();
            _xmlTemplate = configReader.ReadTemplateHeader();

            if (projectReader != null)
            {
                // Runs only for existing projects, after all configuration sections are assigned,
                // including the hotspots from ReadHotspots.
                projectReader.ReadHotspotData();
            }

            if (bReferenceFileExists)
            {
                // Replaces the hotspots just read from the configuration with those in the JSON
                // file.
                LoadFromJson();
            }
            else if (isNew && File.Exists(_projectRefFilePath) && Path.GetExtension(_projectRefFilePath) == ".wr360")
            {
                // A .wr360 reference is opened as an existing project in its own folder and fully
                // loaded. CopyTo then overwrites this project's settings with the reference's and
                // copies its resources and spot images into this project's folder. This branch
                // runs only for a new project, so the reference's Load(false) cannot re-enter it.
                Project reference = FromProjectFile(_projectRefFilePath);
                reference.Load(false);
                reference.CopyTo(this);
            }

        }
        //-----------------------------------
        public void LoadFromJson()
        {
            string jsonText = string.Empty;

            // open reference file
            using (StreamReader sr = new StreamReader(_projectRefFilePath))
            {
                // Reads the whole file at once; the reader is disposed before parsing starts.
                jsonText = sr.ReadToEnd();
            }

            // An empty file returns early and leaves the current hotspots untouched.
            if (string.IsNullOrEmpty(jsonText)) return;

            // fastJSON maps the text onto ProjectImportJSON. Each entry in hotspots carries a spot
            // id, an image and an x/y point.
            ProjectImportJSON jsonData = fastJSON.JSON.ToObject<ProjectImportJSON>(jsonText);
            Hotspots hotSpots = new Hotspots();

            // Groups entries by id into spots. For example, entries (a, image 0), (a, image 1) and
            // (b, image 0) create spot a, which receives two Add calls, and spot b, which receives
            // one.
            foreach (HotspotFrameJSON item in jsonData.hotspots)
            {
                Hotspot spot = null;

                if (hotSpots.AllSpots.TryGetValue(item.id, out spot) == false)
                {
                    spot = new Hotspot();
                    spot.Name = item.id;
                    hotSpots.AllSpots.Add(spot.Name, spot);
                }

                spot.Add(item.image, new HotspotPoint(item.x, item.y));
            }

            // Assigned only after the loop, so all earlier hotspots are replaced as a whole.
            _hotspotsSettings = hotSpots;
        }
        //----------------------------------
        public void Save(CoordinateSystem coordSystem)
        {
            // Cloning leaves _xmlTemplate unchanged, so each save starts from the loaded template.
            // This line throws when no template has been loaded or assigned.
            XmlDocument xmlConfigDoc = (XmlDocument)_xmlTemplate.Clone();
            ConfigWriter configWriter = new ConfigWriter(xmlConfigDoc, this, coordSystem);

            configWriter.WriteUserInterface(_userInterfaceSettings);
            configWriter.WriteControl(_controlSettings);
            configWriter.WriteRotation(_rotationSettings);
            configWriter.WritePreloader(_preloaderSettings);
            // WriteImages receives the hotspots as well as the image vault.
            configWriter.WriteImages(_imageVault, _hotspotsSettings);
            configWriter.WriteHotspots(_hotspotsSettings);

            if (string.IsNullOrEmpty(_configFilePath))
            {
                // This fallback keeps the project name's case, so MyCam gives MyCam.xml, whereas
                // ConfigFileName would give mycam.xml. Once set, the path is reused by later
                // saves.
                _configFilePath = _projectPath + Path.DirectorySeparatorChar + _projectName + ".xml";
            }

            xmlConfigDoc.Save(_configFilePath);

            ProjectWriter projectWriter = new ProjectWriter(this);
            // Runs after the XML is saved, when ConfigFilePath already holds its final value.
            projectWriter.Write();
        }

        #region -------------------- Properties --------------------------------

        public IImagePathEffect SelectedPathEffect
        {
            get { return _activePathEffect; }
            set
            {
                _activePathEffect = value;
            }
        }

        public bool PreviewEffects { 
            get { return _previewEffects; }
            set { _previewEffects = value; }
        }

        public bool ApplyEffectsToAll
        {
            get { return _applyEffectsToAll; }
            set { _applyEffectsToAll = value; }
        }

        public bool SpotWheelSpeedDown
        {
            get { return _spotWheelSpeedDown; }
            set { _spotWheelSpeedDown = value; }
        }

        public bool HideInactiveSpotPath
        {
            get { return _hideInactiveSpotPath; }
            set { _hideInactiveSpotPath = value; }
        }

        public bool HideInactiveSpot
        {
            get { return _hideInactiveSpot; }
            set { _hideInactiveSpot = value; }
        }

        public bool ShowSpotMagnify
        {
            get { return _showSpotMagnify; }
            set
            {
                _showSpotMagnify = value;
                // One of only two setters that raise OnModified; it passes the camelCase name
                // "showSpotMagnify". The other setters change state without notifying.
                ProcessProjectModified("showSpotMagnify");
            }
        }

        public float SpotMagnifyZoom
        {
            get { return _spotMagnifyZoom; }
            set
            {
                _spotMagnifyZoom = value;
                // Notifies after the field is updated, so a handler reading SpotMagnifyZoom for
                // "spotMagnifyZoom" sees the new value, such as 2.5.
                ProcessProjectModified("spotMagnifyZoom");
            }
        }

        public bool UseAutoPath
        {
            get { return _useAutoPath; }
            set { _useAutoPath = value; }
        }

        public string ZipFolder
        {
            get { return _zipFolder; }
            set { _zipFolder = value; }
        }

        public string ZipSKU
        {
            get { return _zipSKU; }
            set { _zipSKU = value; }
        }

        public bool ZipFolderOpen
        {
            get { return _zipFolderOpen; }
            set { _zipFolderOpen = value; }
        }

        public bool ZipForAmazon
        {
            get { return _zipForAmazon; }
            set { _zipForAmazon = value; }
        }

        public int ZipImgQuality
        {
            get { return _zipImgQuality; }
            set { _zipImgQuality = value; }
        }

        public InternalImageFormat ZipFormat
        {
            get { return _zipFormat; }
            set { _zipFormat = value; }
        }

        public bool ZipReverseOrder
        {
            get { return _zipReverseOrder; }
            set { _zipReverseOrder = value; }
        }

        public bool LoopGif
        {
            get { return _loopGif; }
            set { _loopGif = value; }
        }

        public bool LaunchGifInBrowser
        {
            get { return _launchGifInBrowser; }
            set { _launchGifInBrowser = value; }
        }

        public XmlDocument XmlTemplate
        {
            get { return _xmlTemplate; }
            set { _xmlTemplate = value; }
        }

        public bool HideWatermarks
        {
            get { return _hideWatermarks; }
            set { _hideWatermarks = value; }
        }

        public bool LockWatermarks
        {
            get { return _lockWatermarks; }
            set { _lockWatermarks = value; }
        }

        public bool LaunchLocalBrowser
        {
            get { return _launchLocalBrowser; }
            set { _launchLocalBrowser = value; }
        }

        public bool LaunchRemoteBrowser
        {
            get { return _launchRemoteBrowser; }
            set { _launchRemoteBrowser = value; }
        }

        public bool PublishFittedImages
        {
            get { return _publishFittedImages; }
            set { _publishFittedImages = value; }
        }

        public bool CreateVelbetixMeta
        {
            get { return _createVelbetixMeta; }
            set { _createVelbetixMeta = value; }
        }

        public bool SkipImagePublishing
        {
            get { return _skipImagePublishing; }
            set { _skipImagePublishing = value; }
        }

        public bool UseGAEventTracking
        {
            get { return _useGAEventTracking; }
            set { _useGAEventTracking = value; }
        }

        public bool AddGATrackingScript
        {
            get { return _addGATrackingScript; }
            set { _addGATrackingScript = value; }
        }

        public string GATrackingAlias
        {
            get { return _GATrackingAlias; }
            set { _GATrackingAlias = value; }
        }

        public string GATrackingScriptId
        {
            get { return _GATrackingScriptId; }
            set { _GATrackingScriptId = value; }
        }

        public CanvasObjects CanvasObjects
        {
            get { return _canvasObjects; }
            set { _canvasObjects = value; }
        }

        public ImageEffects ImageEffects
        {
            get { return _imageEffects; }
            set { _imageEffects = value; }
        }

        public string ActiveConnection
        {
            get { return _activeConnection; }
            set { _activeConnection = value; }
        }

        public string TestBrowser
        {
            get { return _testBrowser; }
            set { _testBrowser = value; }
        }

        public string PublishTemplate
        {
            get { return _publishTemplate; }
            set { _publishTemplate = value; }
        }

        public bool ShowToolbarGuide
        {
            get { return _showToolbarGuide; }
            set { _showToolbarGuide = value; }
        }

        public bool ShowCenterGuide
        {
            get { return _showCenterGuide; }
            set { _showCenterGuide = value; }
        }

        public bool ShowGridGuide
        {
            get { return _showGridGuide; }
            set { _showGridGuide = value; }
        }

        public bool ShowImageEdges
        {
            get { return _showImageEdges; }
            set { _showImageEdges = value; }
        }

        public ViewerSkin.SkinType SkinType
        {
            get { return _skinType; }
            set { _skinType = value; }
        }

        public Color ViewerBackColor
        {
            get { return _viewerBackColor; }
            set { _viewerBackColor = value; }
        }

        public Color CropFillColor
        {
            get { return _cropFillColor; }
            set { _cropFillColor = value; }
        }

        public float CropMarginScale
        {
            get { return _cropMarginScale; }
            set { _cropMarginScale = value; }
        }

        public CropMargins CropMargins
        {
            get { return _cropMargins; }
            set { _cropMargins = value; }
        }

        public InternalImageFormat PublishFormat
        {
            get
            {
                // Resolved once, on first read: a PNG image vault gives PNG and any other format
                // gives JPG. The result is stored, so later vault changes do not alter it. This
                // needs a loaded ImageVault while the value is still NONE, and setting NONE again
                // re-enables the resolution.
                if (_publishImgFormat == InternalImageFormat.NONE)
                {
                    if (_imageVault.ImageFormat == System.Drawing.Imaging.ImageFormat.Png)
                    {
                        _publishImgFormat = InternalImageFormat.PNG;
                    }
                    else
                    {
                        _publishImgFormat = InternalImageFormat.JPG;
                    }
                }

                return _publishImgFormat;
            }
            set { _publishImgFormat = value; }
        }

        public int JPGQuality
        {
            get { return _jpgQuality; }
            set { _jpgQuality = value; }
        }

        public int JPGQualityHighres
        {
            get { return _jpgQualityHighres; }
            set { _jpgQualityHighres = value; }
        }

        public int WEBPQuality
        {
            get { return _webpQuality; }
            set { _webpQuality = value; }
        }

        public int WEBPQualityHighres
        {
            get { return _webpQualityHighres; }
            set { _webpQualityHighres = value; }
        }

        public int GIFQuality
        {
            get { return _gifQuality; }
            set { _gifQuality = value; }
        }

        public int GIFLoopPeriod
        {
            get { return _gifLoopPeriod; }
            set { _gifLoopPeriod = value; }
        }

        public float ImageScale
        {
            get { return _imageScaleOnPublish; }
            set { _imageScaleOnPublish = value; }
        }

        public bool ClicboxPreview
        {
            get { return _clipboxPreview; }
            set { _clipboxPreview = value; }
        }

        public bool ClipboxFitImages
        {
            get { return _clipboxFitImages; }
            set { _clipboxFitImages = value; }
        }

        public ClippingSize ViewerSize
        {
            get { return _viewerSize; }
            set { _viewerSize = value; }
        }

        public UserInterface UserInterface
        {
            get { return _userInterfaceSettings; }
            set { _userInterfaceSettings = value; }
        }

        public Preloader PreloaderSettings
        {
            get { return _preloaderSettings; }
            set { _preloaderSettings = value; }
        }

        public Spotter.Config.Control ControlSettings
        {
            get { return _controlSettings; }
            set { _controlSettings = value; }
        }

        public Rotation RotationSettings
        {
            get { return _rotationSettings; }
            set { _rotationSettings = value; }
        }

        public Hotspots HotspotsSettings
        {
            get { return _hotspotsSettings; }
            set { _hotspotsSettings = value; }
        }

        public ImageVault ImageVault
        {
            get { return _imageVault; }
            set { _imageVault = value; }
        }

        public int ImageRowCount
        {
            get { return _imageRowCount; }
            set { _imageRowCount = value; }
        }

        public string TemplatePath
        {
            get { return _templatePath; }
            set { _templatePath = value; }
        }

        public string ConfigFileName
        {
            get
            {
                // Recomputed on every read from the current project name and lowercased, so MyCam
                // gives mycam.xml. Save does not use this property for its default path.
                _configFileName = _projectName.ToLower() + ".xml";
                return _configFileName;
            }
        }

        public string ConfigFilePath
        {
            get { return _configFilePath; }
            set { _configFilePath = value; }
        }

        public string PublishPath
        {
            get { return _publishPath; }
            set { _publishPath = value; }
        }

        public string PublishGifPath
        {
            get { return _publishGifPath; }
            set { _publishGifPath = value; }
        }

        public string ProjectReference
        {
            get { return _projectRefFilePath; }
            set { _projectRefFilePath = value; }
        }

        public string ProjectPath
        {
            get { return _projectPath; }
        }

        public string ProjectFilePath
        {
            get { return _projectFilePath; }
        }

        public string ProjectParentPath
        {
            get { return _projectParentPath; }
            set
            {
                _projectParentPath = value;
                // Setting the parent rebuilds ProjectPath from the current ProjectName, so
                // ProjectName must be set first. For example, C:\work with name Cam gives
                // C:\work\Cam.
                _projectPath = _projectParentPath + Path.DirectorySeparatorChar + _projectName;
            }
        }

        public string ProjectOrigImagePath
        {
            get
            {
                // Cached on first read: if ProjectPath changes afterwards, this still returns the
                // old images folder. For example, C:\work\Cam gives C:\work\Cam\images.
                if (_projectOrigImagePath.Length == 0)
                {
                    _projectOrigImagePath = _projectPath + Path.DirectorySeparatorChar + "images";
                }

                return _projectOrigImagePath;
            }
        }

        public string SourceImagePath
        {
            get { return _sourceImagePath; }
            set { _sourceImagePath = value; }
        }

        public string ViewName
        {
            get { return _viewName; }
            set { _viewName = value; }
        }

        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; }
        }

        public string NewProjectName
        {
            // Every read increments the shared counter. The first read in the process returns
            // NewProject1 and the next returns NewProject2, even from a different instance.
            get { return String.Format("NewProject{0}", ++_projectCount); }
        }
        //-----------------------
        void LoadImageVault()
        {
            _imageVault = new ImageVault();
            // Row count and folder are set before LoadImageFolder, which receives the
            // application-wide setting for ordering by filename numbers.
            _imageVault.ImageRowCount = _imageRowCount;
            _imageVault.OrigImagePath = ProjectOrigImagePath;
            _imageVault.LoadImageFolder(AppConfig.CONFIG.IsOrderByFilenameNumbers);

            // An empty vault is accepted when no source image folder was chosen. With one chosen
            // and zero files found, loading stops with this exception.
            if (!string.IsNullOrEmpty(SourceImagePath) && _imageVault.CombinedFileInfos.Count <= 0)
            {
                throw new Exception("Cannot load any images from selected image folder");
            }
        }

        void ProcessProjectModified(string propName)
        {
            // Does nothing without subscribers; handlers run synchronously inside the setter that
            // called this.
            if (_projectModifiedEvent != null) _projectModifiedEvent(propName);
        }

        public event Action<string> OnModified
        {
            // Custom accessors forward to the private field, so outside code can attach and detach
            // handlers while only this class raises the event.
            add { _projectModifiedEvent += value; }
            remove { _projectModifiedEvent -= value; }
        }

        public IIntegration Integration
        {
            get { return _integration; }
            set { _integration = value; }
        }

        #endregion

        IIntegration _integration = null;

        bool _projectFileMonitor = false;
        public bool ProjectFileMonitor
        {
            get { return _projectFileMonitor; }
            set { _projectFileMonitor = value; }
        }
    }
}
