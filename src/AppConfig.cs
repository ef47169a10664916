/*
 * Holds the application's saved settings in one shared instance reached through CONFIG, with
 * fields set to defaults that stand until ReadAppConfig runs. ReadAppConfig loads appConfig.xml
 * from a SpotEditor folder under the user's roaming application-data directory, copies its values
 * into the fields and recreates saved connection and integration objects from their type names.
 * WriteAppConfig rebuilds the whole file from the current fields. The properties are plain getters
 * and setters over those fields, so changes stay in memory until WriteAppConfig is called. Static
 * helpers find that folder, append to a log file there and check a license's age against a fixed
 * release date.
 */
using Portable.Licensing;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace Spotter
{
    public class AppConfig
    {
        /// <summary>
        /// ParseExact without a DateTimeStyles value gives an Unspecified kind, which
        /// ToUniversalTime treats as local time, so the stored UTC value shifts by the machine's
        /// time-zone offset.
        /// </summary>
        public static DateTime RELEASE_DATE = DateTime.ParseExact("2025-08-01", "yyyy-MM-dd", CultureInfo.InvariantCulture ).ToUniversalTime();
        public const string PUBLICKEY = "MIIBKjCB4wYHKoZIzj0CATCB1wIBATAsBgcqhkjOPQEBAiEA/////wAAAAEAAAAAAAAAAAAAAAD///////////////8wWwQg/////wAAAAEAAAAAAAAAAAAAAAD///////////////wEIFrGNdiqOpPns+u9VXaYhrxlHQawzFOw9jvOPD4n0mBLAxUAxJ02CIbnBJNqZnjhE50mt4GffpAEIQNrF9Hy4SxCR/i85uVjpEDydwN9gS3rM6D0oTlF2JjClgIhAP////8AAAAA//////////+85vqtpxeehPO5ysL8YyVRAgEBA0IABNQs2/SmmshoiN1KxF760LpLvSXaijvl33japxMzw8w/LzW05fNjAHqKh140WtWqPHKTIpBIH8VYzEmw7gUMjh8=";

        /// <summary>
        /// Backing field for CONFIG; null until the first access creates the shared instance.
        /// </summary>
        private static AppConfig _config = null;

        /// <summary>
        /// Root of the last loaded file; only ReadAppConfig sets it, and it stays null when no
        /// config file exists.
        /// </summary>
        private XElement _xmlReader = null;
        // These are the config properties
        private int _appWndSelTab = 0;
        /// <summary>
        /// Starts false here, but ReadAppConfig falls back to true, so an existing file without
        /// this element turns the startup check on.
        /// </summary>
        private bool _checkStartupUpgrade = false;
        // Writer
        private System.Xml.XmlDocument _xmlWriter = new System.Xml.XmlDocument();

        private string _lastProjPath = string.Empty;
        private string _lastProjParent = string.Empty;
        private string _lastProjImportSrc = string.Empty;
        private string _lastProjImportExtSrc = string.Empty;
        private string _lastProjReference = string.Empty;
        private string _lastWatermarkSrc = string.Empty;
        private string _lastHotspotIndkSrc = string.Empty;
        private string _lastHotspotImageSrc = string.Empty;
        /// <summary>
        /// These window values apply only when no config file exists; if the file exists but lacks
        /// the window attributes, ReadAppConfig falls back to 950 by 750 and not maximized.
        /// </summary>
        private int _appWndLeft = 200;
        private int _appWndTop = 200;
        private int _appWndWidth = 1200;
        private int _appWndHeight = 900;
        private bool _appWndMaximized = true;
        /// <summary>
        /// WriteAppConfig stores this as a signed ARGB integer: alpha 200, red 253, green 168, blue
        /// 84 form 0xC8FDA854, which is written as -922900396.
        /// </summary>
        private Color _spotPathColor = Color.FromArgb(200, 253, 168, 84);
        private int _spotPathWidth = 1;
        private Color _spotSelColor = Color.FromArgb(200, 1, 166, 254);
        private int _spotSelWidth = 1;
        private string _softwareCode = string.Empty;
        private int _viewerWidth = 600;
        private int _viewerHeight = 450;
        /// <summary>
        /// Unlike most fields, the four size limits are read back with their current values as
        /// fallbacks, so a missing element keeps these initializers.
        /// </summary>
        private int _maxImportImageWidth = 2000;
        private int _maxImportImageHeight = 2000;
        private int _maxViewerWidth = 3840;
        private int _maxViewerHeight = 2160;
        private bool _showChromeWarning = true;
        private bool _showEdgeWarning = true;
        private bool _showOperaWarning = true;
        private bool _showFirefoxWarning = true;
        private bool _showSafariWarning = true;
        private bool _showTrialWarning = true;
        private bool _showQuickViewWarning = true;
        /// <summary>
        /// ReadAppConfig adds to both collections without clearing them, and WriteAppConfig writes
        /// every entry back.
        /// </summary>
        private Connections _connections = new Connections();
        private Integrations _integrations = new Integrations();

        /// <summary>
        /// Creates an instance holding only the default values; nothing is read from disk until
        /// ReadAppConfig is called.
        /// </summary>
        public AppConfig()
        {
        }

        /// <summary>
        /// Reports expiry when the license's issue moment is earlier than RELEASE_DATE minus a
        /// tolerance in whole years. For example, a non-Enterprise license issued 18 months before
        /// RELEASE_DATE is expired, while an Enterprise one issued at the same moment is not.
        /// </summary>
        public static bool IsLicenseExpired(Portable.Licensing.License lic)
        {
            // The IssueDate product feature is read as a Windows file time in UTC; long.Parse
            // throws if it is not a decimal integer.
            DateTime licIssueDate = DateTime.FromFileTimeUtc(long.Parse(lic.ProductFeatures.Get("IssueDate")));
            DateTime releaseDate = RELEASE_DATE;
            // The tolerance is 3 years when the license type's name is Enterprise and 1 year for
            // any other type.
            int yearTolerance = lic.Type.ToString() == "Enterprise" ? 3 : 1;
            // The comparison is strict, so a license issued exactly at the cutoff is not expired.
            return (releaseDate.AddYears(-yearTolerance) > licIssueDate);
        }

        /// <summary>
        /// Creates the shared instance on first access and returns that same object afterwards; it
        /// does not load the file, so callers must call ReadAppConfig themselves.
        /// </summary>
        public static AppConfig CONFIG
        {
            get 
            {
                if (_config == null)
                {
                    _config = new AppConfig();
                }
                return _config; 
            }
        }

        /// <summary>
        /// Read-only: callers change the connection set through the returned collection and cannot
        /// replace it.
        /// </summary>
        public Connections Connections
        {
            get { return _connections; }
        }

        public Integrations Integrations
        {
            get { return _integrations; }
        }

        public int MaxViewerWidth
        {
            get { return _maxViewerWidth; }
            set { _maxViewerWidth = value; }
        }

        public int MaxViewerHeight
        {
            get { return _maxViewerHeight; }
            set { _maxViewerHeight = value; }
        }

        public int MaxImportImageWidth
        { 
            get { return _maxImportImageWidth; }
            set { _maxImportImageWidth = value; }
        }

        public int MaxImportImageHeight
        {
            get { return _maxImportImageHeight; }
            set { _maxImportImageHeight = value; }
        }

        public int ViewerWidth
        {
            get { return _viewerWidth; }
            set { _viewerWidth = value; }
        }

        public int ViewerHeight
        {
            get { return _viewerHeight; }
            set { _viewerHeight = value; }
        }

        public string SoftwareCode
        {
            get { return _softwareCode; }
            set { _softwareCode = value; }
        }

        public string LastWatermarkSrcPath
        {
            get { return _lastWatermarkSrc; }
            set { _lastWatermarkSrc = value; }
        }

        public string LastHotspotIndicatorSrcPath
        {
            get { return _lastHotspotIndkSrc; }
            set { _lastHotspotIndkSrc = value; }
        }

        public string LastHotspotImageSrcPath
        {
            get { return _lastHotspotImageSrc; }
            set { _lastHotspotImageSrc = value; }
        }

        public string LastProjPath
        {
            get { return _lastProjPath; }
            set { _lastProjPath = value; }
        }

        public string LastProjParent
        {
            get { return _lastProjParent; }
            set { _lastProjParent = value; }
        }

        public string LastProjImportSrcPath
        {
            get { return _lastProjImportSrc; }
            set { _lastProjImportSrc = value; }
        }

        public string LastProjImportExtSrcPath
        {
            get { return _lastProjImportExtSrc; }
            set { _lastProjImportExtSrc = value; }
        }

        public string LastProjReference
        {
            get { return _lastProjReference; }
            set { _lastProjReference = value; }
        }

        public int AppWndLeft
        {
            get { return _appWndLeft; }
            set { _appWndLeft = value; }
        }

        public int AppWndTop
        {
            get { return _appWndTop; }
            set { _appWndTop = value; }
        }

        public int AppWndWidth
        {
            get { return _appWndWidth; }
            set { _appWndWidth = value; }
        }

        public int AppWndHeight
        {
            get { return _appWndHeight; }
            set { _appWndHeight = value; }
        }

        public bool AppWndMaximized
        {
            get { return _appWndMaximized; }
            set { _appWndMaximized = value; }
        }

        public int AppSelectedTab
        {
            get { return _appWndSelTab; }
            set { _appWndSelTab = value; }
        }

        public Color SpotPathColor
        {
            get { return _spotPathColor; }
            set { _spotPathColor = value; }
        }

        public int SpotPathWidth
        {
            get { return _spotPathWidth; }
            set { _spotPathWidth = value; }
        }

        public Color SpotSelectionColor
        {
            get { return _spotSelColor; }
            set { _spotSelColor = value; }
        }

        public int SpotSelectionWidth
        {
            get { return _spotSelWidth; }
            set { _spotSelWidth = value; }
        }

        public bool ShowChromeWarning
        {
            get { return _showChromeWarning; }
            set { _showChromeWarning = value; }
        }

        public bool ShowEdgeWarning
        {
            get { return _showEdgeWarning; }
            set { _showEdgeWarning = value; }
        }

        public bool ShowOperaWarning
        {
            get { return _showOperaWarning; }
            set { _showOperaWarning = value; }
        }
        public bool ShowFirefoxWarning
        {
            get { return _showFirefoxWarning; }
            set { _showFirefoxWarning = value; }
        }

        public bool ShowQuickViewWarning
        {
            get { return _showQuickViewWarning; }
            set { _showQuickViewWarning = value; }
        }

        public bool ShowSafariWarning
        {
            get { return _showSafariWarning; }
            set { _showSafariWarning = value; }
        }

        public bool ShowTrialWarning
        {
            get { return _showTrialWarning; }
            set { _showTrialWarning = value; }
        }

        public bool CheckStartupUpgrade
        {
            get { return _checkStartupUpgrade; }
            set { _checkStartupUpgrade = value; }
        }

        /// <summary>
        /// Fixed at true; it has no backing field and is neither read from nor written to the
        /// config file.
        /// </summary>
        public bool IsOrderByFilenameNumbers
        {
            get { return true; }
        }

        /// <summary>
        /// Matches a whole string made of one or more apostrophes, dots, ASCII letters, digits,
        /// spaces, underscores or hyphens; "my photo#1.jpg" fails because of the '#'.
        /// </summary>
        public string PixRiotRegex
        {
            get { return "^(['.a-zA-Z0-9 _-]+)$"; }
        }

        /// <summary>
        /// Matches any single character outside the set PixRiotRegex allows, such as the '#' in "my
        /// photo#1.jpg".
        /// </summary>
        public string PixRiotRegexReplace
        {
            get { return @"[^'.a-zA-Z0-9 _-]"; }
        }

        /// <summary>
        /// Builds the path by string concatenation and creates the directory if it is absent, so
        /// the path and log helpers can write there without checking first.
        /// </summary>
        static public DirectoryInfo GetConfigUserDir()
        {
            string folderpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string dirPath = folderpath + System.IO.Path.DirectorySeparatorChar + "SpotEditor";

            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            return new DirectoryInfo(dirPath);
        }

        static public void LogException(Exception exp)
        {
            // Message and stack trace are separated by a blank line made with \n rather than
            // Environment.NewLine.
            string error = string.Format("Exception: {0} \n\nStack: {1}", exp.Message, exp.StackTrace);
            // File.AppendText creates log.txt if needed, and the using block closes it after each
            // entry.
            using (var outfile = File.AppendText(Path.Combine(GetConfigUserDir().FullName, "log.txt")))
            {
                outfile.WriteLine( error );
            }

        }

        /// <summary>
        /// Appends one prefixed line to the same log.txt as LogException, opening and closing the
        /// file on each call.
        /// </summary>
        static public void LogInfo(string info)
        {
            string output = string.Format("SpotEidtor Info: {0}", info);
            using (var outfile = File.AppendText(Path.Combine(GetConfigUserDir().FullName, "log.txt")))
            {
                outfile.WriteLine(output);
            }
        }

        static public bool IsFirstRun()
        {
            // True when appConfig.xml is absent; as a side effect, GetConfigUserDir creates the
            // folder if it is missing.
            return !File.Exists(AppConfig.GetConfigFilePath());
        }

        static public string GetConfigFilePath()
        {
            return Path.Combine(GetConfigUserDir().FullName, "appConfig.xml");
        }

        public void ReadAppConfig()
        {
            string configFile = GetConfigFilePath();
            // With no file the method returns early, and every field keeps its initializer value.
            if (!File.Exists(configFile))
            {
                return;
            }

            // XElement.Load throws on a malformed file; because this is the first step, no field
            // has changed yet when it does.
            _xmlReader = XElement.Load(configFile);
            XElement element;
            // Only the out element matters here: it is the window node whose attributes supply
            // position and size. The same variable is then reused as scratch by every later call.
            XmlHelpers.XmlElementToString(_xmlReader, "window", string.Empty, out element);
            _appWndLeft = XmlHelpers.XmlAttributeToInt(element, "left", 200);
            _appWndTop = XmlHelpers.XmlAttributeToInt(element, "top", 200);
            _appWndWidth = XmlHelpers.XmlAttributeToInt(element, "width", 950);
            _appWndHeight = XmlHelpers.XmlAttributeToInt(element, "height", 750);
            _appWndMaximized = XmlHelpers.XmlAttributeToBool(element, "maximized", false);
            
            // The license is kept as an XML string rather than as text, so WriteAppConfig can
            // parse it back into a child element of software_code.
            _softwareCode = XmlHelpers.XmlElementToXmlString(_xmlReader, "License", string.Empty, out element);
            _lastProjPath = XmlHelpers.XmlElementToString(_xmlReader, "last_project_path", string.Empty, out element);
            _lastProjParent = XmlHelpers.XmlElementToString(_xmlReader, "last_project_parent", string.Empty, out element);
            _lastProjImportSrc = XmlHelpers.XmlElementToString(_xmlReader, "last_project_lowres_src", string.Empty, out element);
            _lastProjImportExtSrc = XmlHelpers.XmlElementToString(_xmlReader, "last_project_importext_src", string.Empty, out element);
            _lastProjReference = XmlHelpers.XmlElementToString(_xmlReader, "last_project_reference", string.Empty, out element);
            _lastWatermarkSrc = XmlHelpers.XmlElementToString(_xmlReader, "last_watermark_src", string.Empty, out element);
            _lastHotspotIndkSrc = XmlHelpers.XmlElementToString(_xmlReader, "last_hotspotind_src", string.Empty, out element);
            _lastHotspotImageSrc = XmlHelpers.XmlElementToString(_xmlReader, "last_hotspotimg_src", string.Empty, out element);

            _appWndSelTab = XmlHelpers.XmlElementToInt(_xmlReader, "selected_tab", 0, out element);
            // For both colors the fallback passed is 0, not the field initializers, when the
            // element is missing.
            _spotPathColor = XmlHelpers.XmlElementToColor(_xmlReader, "spot_path_color", 0, out element);
            _spotPathWidth = XmlHelpers.XmlElementToInt(_xmlReader, "spot_path_width", 1, out element);
            _spotSelColor = XmlHelpers.XmlElementToColor(_xmlReader, "spot_sel_color", 0, out element);
            _spotSelWidth = XmlHelpers.XmlElementToInt(_xmlReader, "spot_sel_width", 1, out element);
            _showChromeWarning = XmlHelpers.XmlElementToBool(_xmlReader, "showChromeWarning", true, out element);
            _showEdgeWarning = XmlHelpers.XmlElementToBool(_xmlReader, "showEdgeWarning", true, out element);
            _showOperaWarning = XmlHelpers.XmlElementToBool(_xmlReader, "showOperaWarning", true, out element);
            _showSafariWarning = XmlHelpers.XmlElementToBool(_xmlReader, "showSafariWarning", true, out element);
            _showFirefoxWarning = XmlHelpers.XmlElementToBool(_xmlReader, "showFirefoxWarning", true, out element);
            _showQuickViewWarning = XmlHelpers.XmlElementToBool(_xmlReader, "showQuickViewWarning", true, out element);
            _showTrialWarning = XmlHelpers.XmlElementToBool(_xmlReader, "showTrialWarning", true, out element);
            _checkStartupUpgrade = XmlHelpers.XmlElementToBool(_xmlReader, "checkStartupUpgrade", true, out element);
            _maxImportImageWidth = XmlHelpers.XmlElementToInt(_xmlReader, "maxImportImageWidth", _maxImportImageWidth, out element);
            _maxImportImageHeight = XmlHelpers.XmlElementToInt(_xmlReader, "maxImportImageHeight", _maxImportImageHeight, out element);
            _maxViewerWidth = XmlHelpers.XmlElementToInt(_xmlReader, "maxViewerWidth", _maxViewerWidth, out element);
            _maxViewerHeight = XmlHelpers.XmlElementToInt(_xmlReader, "maxViewerHeight", _maxViewerHeight, out element);

            // Each saved connection names its class in a type child. Activator.CreateInstance with
            // a null assembly name searches the executing assembly and throws if the type is not
            // found.
            foreach (XElement dataEl in _xmlReader.Descendants("connection"))
            {
                string typename = XmlHelpers.XmlElementToString(dataEl, "type", string.Empty, out element);
                string alias = XmlHelpers.XmlElementToString(dataEl, "alias", string.Empty, out element);
                IXmlPersist connection = Activator.CreateInstance(null, typename).Unwrap() as IXmlPersist;
                // Types that do not implement IXmlPersist are skipped without any error.
                if (null != connection)
                {
                    connection.LoadFromXml(dataEl);
                    // The loaded object is stored under its saved alias, next to whatever the
                    // collection already holds.
                    this.Connections.Add(alias, connection as IConnection);
                }
            }

            // Integrations follow the same steps but are stored as IntegrationCOMConfig, the type
            // that WriteAppConfig later casts every entry to.
            foreach (XElement dataEl in _xmlReader.Descendants("integration"))
            {
                string typename = XmlHelpers.XmlElementToString(dataEl, "type", string.Empty, out element);
                string alias = XmlHelpers.XmlElementToString(dataEl, "alias", string.Empty, out element);
                IXmlPersist integration = Activator.CreateInstance(null, typename).Unwrap() as IXmlPersist;
                if (null != integration)
                {
                    integration.LoadFromXml(dataEl);
                    this.Integrations.Add(alias, integration as IntegrationCOMConfig);
                }
            }
        }

        /// <summary>
        /// Builds the whole document from scratch and overwrites the config file. The field-level
        /// XmlDocument is emptied first, since it still holds any earlier write.
        /// </summary>
        public void WriteAppConfig()
        {
            _xmlWriter.RemoveAll();
            System.Xml.XmlDeclaration xmldecl;
            xmldecl = _xmlWriter.CreateXmlDeclaration("1.0", "utf-8", null);
            // After RemoveAll the document has no root, so DocumentElement is null and the
            // declaration becomes the first node.
            _xmlWriter.InsertBefore(xmldecl, _xmlWriter.DocumentElement);

            // Layout: settings contains interface, which holds the display settings and the window
            // node, and environment, which holds the license, recent paths, connections and
            // integrations.
            System.Xml.XmlElement root = _xmlWriter.CreateElement("settings");
            _xmlWriter.AppendChild(root);

            System.Xml.XmlElement if_elem = _xmlWriter.CreateElement("interface");
            root.AppendChild(if_elem);

            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "selected_tab", _appWndSelTab);
            // Colors are stored through ToArgb as signed integers, alpha included, matching what
            // XmlElementToColor reads back.
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "spot_path_color", _spotPathColor.ToArgb());
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "spot_path_width", _spotPathWidth);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "spot_sel_color", _spotSelColor.ToArgb());
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "spot_sel_width", _spotSelWidth);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "showChromeWarning", _showChromeWarning);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "showEdgeWarning", _showEdgeWarning);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "showOperaWarning", _showOperaWarning);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "showSafariWarning", _showSafariWarning);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "showFirefoxWarning", _showFirefoxWarning);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "showQuickViewWarning", _showQuickViewWarning);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "showTrialWarning", _showTrialWarning);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "checkStartupUpgrade", _checkStartupUpgrade);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "maxImportImageWidth", _maxImportImageWidth);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "maxImportImageHeight", _maxImportImageHeight);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "maxViewerWidth", _maxViewerWidth);
            XmlHelpers.ParamToXmlElement(_xmlWriter, if_elem, "maxViewerHeight", _maxViewerHeight);

            System.Xml.XmlElement env_elem = _xmlWriter.CreateElement("environment");
            root.AppendChild(env_elem);
            
            System.Xml.XmlElement soft_elem = _xmlWriter.CreateElement("software_code");
            env_elem.AppendChild(soft_elem);

            
            // An empty code leaves software_code empty. Otherwise InnerXml parses the stored
            // string, throwing on malformed XML, and only its first node is attached.
            if (!String.IsNullOrEmpty(_softwareCode))
            {
                System.Xml.XmlDocumentFragment frag = _xmlWriter.CreateDocumentFragment();
                frag.InnerXml = _softwareCode;
                var license = frag.FirstChild as System.Xml.XmlElement;
                soft_elem.AppendChild(license);
            }

            XmlHelpers.ParamToXmlElement(_xmlWriter, env_elem, "last_project_path", _lastProjPath);
            XmlHelpers.ParamToXmlElement(_xmlWriter, env_elem, "last_project_parent", _lastProjParent);
            XmlHelpers.ParamToXmlElement(_xmlWriter, env_elem, "last_project_lowres_src", _lastProjImportSrc);
            XmlHelpers.ParamToXmlElement(_xmlWriter, env_elem, "last_project_importext_src", _lastProjImportExtSrc);
            XmlHelpers.ParamToXmlElement(_xmlWriter, env_elem, "last_project_reference", _lastProjReference);
            XmlHelpers.ParamToXmlElement(_xmlWriter, env_elem, "last_watermark_src", _lastWatermarkSrc);
            XmlHelpers.ParamToXmlElement(_xmlWriter, env_elem, "last_hotspotind_src", _lastHotspotIndkSrc);
            XmlHelpers.ParamToXmlElement(_xmlWriter, env_elem, "last_hotspotimg_src", _lastHotspotImageSrc);
            
            // The window node goes under interface, not environment, and carries its values as
            // attributes; the bool is written as True or False.
            System.Xml.XmlElement win_elem = _xmlWriter.CreateElement("window");
            if_elem.AppendChild(win_elem);
            win_elem.SetAttribute("left", _appWndLeft.ToString());
            win_elem.SetAttribute("top", _appWndTop.ToString());
            win_elem.SetAttribute("width", _appWndWidth.ToString());
            win_elem.SetAttribute("height", _appWndHeight.ToString());
            win_elem.SetAttribute("maximized", _appWndMaximized.ToString());
            
            // For each entry, an empty connection element is created here and passed to the item's
            // SaveToXml to fill in.
            System.Xml.XmlElement con_elem = _xmlWriter.CreateElement("connections");
            env_elem.AppendChild(con_elem);
            foreach (IXmlPersist item in this.Connections.Values)
            {
                System.Xml.XmlElement item_con_elem = _xmlWriter.CreateElement("connection");
                con_elem.AppendChild(item_con_elem);
                item.SaveToXml(_xmlWriter, item_con_elem);
            }

            System.Xml.XmlElement int_elem = _xmlWriter.CreateElement("integrations");
            env_elem.AppendChild(int_elem);
            // The foreach casts every value to IntegrationCOMConfig, matching how ReadAppConfig
            // stores them.
            foreach (IntegrationCOMConfig integ in this.Integrations.Values)
            {
                System.Xml.XmlElement item_int_elem = _xmlWriter.CreateElement("integration");
                int_elem.AppendChild(item_int_elem);
                integ.SaveToXml(_xmlWriter, item_int_elem);
            }

            // Save overwrites any existing file, and GetConfigFilePath makes sure the folder
            // exists first.
            _xmlWriter.Save(AppConfig.GetConfigFilePath());
        }
    }
}
