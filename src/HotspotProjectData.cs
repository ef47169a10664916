/*
 * Keeps a hotspot's name, the colors and widths used to draw its path and selection, and a
 * StickToAutoPath flag. Style values start from AppConfig.CONFIG, can be copied from another
 * instance, and are written to and read from XML through XmlHelpers.
 */
using System.Drawing;
using System.Xml;
using System.Xml.Linq;

namespace Spotter {
    class HotspotProjectData: IXmlPersist {
        public HotspotProjectData() {
        }

        /// <summary>
        /// Copies the name as well as every style value and the StickToAutoPath flag.
        /// </summary>
        public HotspotProjectData(HotspotProjectData copy) {
            _name = copy.Name;

            _pathColor = copy.PathColor;
            _pathSelColor = copy.PathSelColor;
            _pathWidth = copy.PathWidth;
            _pathSelWidth = copy.PathSelWidth;
            _stickToAutoPath = copy.StickToAutoPath;
        }

        public HotspotProjectData(string name) {
            _name = name;
        }

        /// <summary>
        /// Unlike the copy constructor, this leaves the name unchanged and copies only the style
        /// values and StickToAutoPath.
        /// </summary>
        public void FromCopy(HotspotProjectData copy) {
            _pathColor = copy._pathColor;
            _pathSelColor = copy._pathSelColor;
            _pathWidth = copy._pathWidth;
            _pathSelWidth = copy._pathSelWidth;
            _stickToAutoPath = copy._stickToAutoPath;
        }

        private string _name;

        private bool _stickToAutoPath;

        /// <summary>
        /// These initializers read the shared AppConfig as each instance is created, so a later
        /// config change affects only instances built after it.
        /// </summary>
        private Color _pathColor = AppConfig.CONFIG.SpotPathColor;
        private Color _pathSelColor = AppConfig.CONFIG.SpotSelectionColor;
        private int _pathWidth = AppConfig.CONFIG.SpotPathWidth;
        private int _pathSelWidth = AppConfig.CONFIG.SpotSelectionWidth;

        public bool StickToAutoPath {
            get { return _stickToAutoPath; }
            set { _stickToAutoPath = value; }
        }

        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        public Color PathColor {
            get { return _pathColor; }
            set { _pathColor = value; }
        }

        public Color PathSelColor {
            get { return _pathSelColor; }
            set { _pathSelColor = value; }
        }

        public int PathWidth {
            get { return _pathWidth; }
            set { _pathWidth = value; }
        }

        public int PathSelWidth {
            get { return _pathSelWidth; }
            set { _pathSelWidth = value; }
        }

        public void SaveToXml(XmlDocument xmlDocument, XmlElement xmlParent) {
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "type", this);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "name", _name);
            
            // Colors are stored as ARGB integers, which LoadFromXml turns back into colors.
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "pathColor", _pathColor.ToArgb());
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "pathSelColor", _pathSelColor.ToArgb());
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "pathWidth", _pathWidth);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "pathSelWidth", _pathSelWidth);
        }

        public void LoadFromXml(XElement xmlParent) {
            XElement x;
            _name = XmlHelpers.XmlElementToString(xmlParent, "name", string.Empty, out x);
            // The fallback arguments repeat the initializers' AppConfig defaults, with colors
            // given as ARGB integers to match what SaveToXml writes.
            _pathColor = XmlHelpers.XmlElementToColor(xmlParent, "pathColor", AppConfig.CONFIG.SpotPathColor.ToArgb(), out x);
            _pathSelColor = XmlHelpers.XmlElementToColor(xmlParent, "pathSelColor", AppConfig.CONFIG.SpotSelectionColor.ToArgb(), out x);
            _pathWidth = XmlHelpers.XmlElementToInt(xmlParent, "pathWidth", AppConfig.CONFIG.SpotPathWidth, out x);
            _pathSelWidth = XmlHelpers.XmlElementToInt(xmlParent, "pathSelWidth", AppConfig.CONFIG.SpotSelectionWidth, out x);
        }

        /// <summary>
        /// Nothing here refers to files, so there is no path to adjust.
        /// </summary>
        public void FixResourcePath(string projectPath) {
        }
    }
}
