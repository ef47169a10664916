/*
 * Holds the settings for one port integration: an alias, a port name and four numeric values, plus
 * fixed message texts for talking to a device. The values are saved to and loaded from XML through
 * XmlHelpers.
 */
using System.Xml;
using System.Xml.Linq;

namespace Spotter {
    public class IntegrationCOMConfig: IXmlPersist {
        /// <summary>
        /// Leaves the strings null and the numbers zero. The alias constructor or LoadFromXml
        /// supplies usable values.
        /// </summary>
        public IntegrationCOMConfig() {
        }

        public IntegrationCOMConfig(string alias) {
            Alias = alias;
            Degrees = 360;
            Frames = 36;
            Speed = 5;
            Delay = 1000;
            Port = string.Empty;
        }

        public string Alias { get; set; }

        public string Port { get; set; }

        public int Degrees { get; set; }

        public int Frames { get; set; }

        public int Speed { get; set; }

        public int Delay { get; set; }

        /// <summary>
        /// Each message text ends with '|'. Those containing {0}, {1} and {2} are composite format
        /// strings taking three, two or one values respectively.
        /// </summary>
        public string PORT_MSG_CONNECT_REQ { get { return "HI OBLANIX|"; } }
        public string PORT_REPLY_CONNECT_OK { get { return "HI WEBREMOTE|"; } }
        public string PORT_MSG_START_FULL_AUTO { get { return "TT{0},{1},{2},|"; } }
        public string PORT_MSG_SEMI_AUTO_CONFIG { get { return "TT{0},{1},|"; } }
        public string PORT_MSG_TRIGGER_CAM_AND_NEXT { get { return "TTSA{0},|"; } }
        public string PORT_MSG_TRIGGER_CAM { get { return "TTS0,|"; } }
        public string PORT_MSG_NEXT { get { return "TTM|"; } }
        public string PORT_REPLY_COMMAND_COMPLETE { get { return "###|"; } }

        /// <summary>
        /// No file paths are kept, so there is nothing to adjust.
        /// </summary>
        public void FixResourcePath(string projectPath) {
        }

        public void LoadFromXml(XElement xmlParent) {
            XElement x;
            // The fallbacks match the alias constructor's defaults, except that the alias becomes
            // "COM".
            Alias = XmlHelpers.XmlElementToString(xmlParent, "alias", "COM", out x);
            Port = XmlHelpers.XmlElementToString(xmlParent, "port", string.Empty, out x);
            Degrees = XmlHelpers.XmlElementToInt(xmlParent, "degrees", 360, out x);
            Frames = XmlHelpers.XmlElementToInt(xmlParent, "frames", 36, out x);
            Speed = XmlHelpers.XmlElementToInt(xmlParent, "speed", 5, out x);
            Delay = XmlHelpers.XmlElementToInt(xmlParent, "delay", 1000, out x);
        }

        public void SaveToXml(XmlDocument xmlDocument, XmlElement xmlParent) {
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "type", this);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "alias", Alias);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "degrees", Degrees);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "port", Port);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "frames", Frames);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "speed", Speed);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "delay", Delay);
        }
    }
}
