/*
 * Writes named parameters as XML child elements and reads them back as typed values with a
 * fallback default. Each element reader searches all descendants of the parent, not just direct
 * children, takes the first match in document order and hands it back through the out parameter.
 * Float values are written with '.' as the decimal separator and read back with '.' forced, so a
 * file saved under a decimal-comma culture still parses. Color, skin and publish-format readers go
 * through the int reader and cast its result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Globalization;

namespace Spotter
{
    static class XmlHelpers
    {
        public static void ParamToXmlElement(XmlDocument doc, XmlElement xmlParent, string paramName, object paramValue)
        {
            XmlElement parameter = doc.CreateElement(paramName);
            // A float's ToString uses the current culture, so 1,5 under a decimal-comma culture
            // becomes "1.5" here, matching what XmlElementToFloat expects.
            if (paramValue is float)
            {
                parameter.InnerText = paramValue.ToString().Replace(',', '.');
            }
            else
            {
                // Other values, including enums and colors, are stored as whatever their ToString
                // gives. Callers must pass a value that the matching reader can parse.
                parameter.InnerText = paramValue.ToString();
            }
            xmlParent.AppendChild(parameter);
        }
        public static string XmlElementToXmlString(XElement xmlParent, String element, string defValue, out XElement xmlOutElem)
        {
            xmlOutElem = null;
            // Descendants matches at any depth, so a nested element with the same name can be
            // picked up if it comes first in document order.
            IEnumerable<XElement> nodes = from cnode in xmlParent.Descendants(element)
                                          select cnode;
            if ((nodes != null) && (nodes.Count() > 0))
            {
                XElement xelement = nodes.First();
                if ((xelement != null) && (xelement.Value != null))
                {
                    xmlOutElem = xelement;
                    // Returns the whole element, including its own tags and children, as XML text.
                    // XmlElementToString returns only the text content.
                    return (xelement.ToString());
                }
            }
            // When nothing matches, xmlOutElem stays null, so callers can tell a real value from a
            // default.
            return defValue;
    }
        public static string XmlElementToString(XElement xmlParent, String element, string defValue, out XElement xmlOutElem)
        {
            xmlOutElem = null;
            IEnumerable<XElement> nodes = from cnode in xmlParent.Descendants(element)
                                          select cnode;
            if ((nodes != null) && (nodes.Count() > 0))
            {
                XElement xelement = nodes.First();
                if ((xelement != null) && (xelement.Value != null))
                {
                    xmlOutElem = xelement;
                    return (xelement.Value.ToString());
                }
            }
            return defValue;
        }

        public static int XmlElementToInt(XElement xmlParent, String element, int defValue, out XElement xmlOutElem)
        {
            xmlOutElem = null;
            IEnumerable<XElement> nodes = from cnode in xmlParent.Descendants(element)
                                          select cnode;
            if ((nodes != null) && (nodes.Count() > 0))
            {
                XElement xelement = nodes.First();
                if ((xelement != null) && (xelement.Value != null))
                {
                    xmlOutElem = xelement;
                    // A value that is not a valid integer, such as an empty element, makes
                    // Convert.ToInt32 throw instead of returning defValue.
                    return (Convert.ToInt32(xelement.Value));
                }
            }
            return defValue;
        }

        public static float XmlElementToFloat(XElement xmlParent, string element, float defValue, out XElement xmlOutElem)
        {
            xmlOutElem = null;
            IEnumerable<XElement> nodes = from cnode in xmlParent.Descendants(element)
                                          select cnode;
            if ((nodes != null) && (nodes.Count() > 0))
            {
                XElement xelement = nodes.First();
                if ((xelement != null) && (xelement.Value != null))
                {
                    // The culture's NumberFormat may be read-only, so a clone is modified. Setting
                    // the separator on it lets "2.5" parse as 2.5 under any installed culture.
                    NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InstalledUICulture.NumberFormat.Clone();
                    nfi.NumberDecimalSeparator = ".";
                    xmlOutElem = xelement;
                    return float.Parse(xelement.Value, nfi);
                }
            }
            return defValue;
        }

        public static Color XmlElementToColor(XElement xmlParent, String element, int defValue, out XElement xmlOutElem)
        {
            xmlOutElem = null;
            // The int is read as 32-bit ARGB. For example, -16777216 (0xFF000000) gives opaque
            // black. xmlOutElem is set by the int reader.
            return(Color.FromArgb(XmlElementToInt(xmlParent, element, defValue, out xmlOutElem)));
        }

        public static ViewerSkin.SkinType XmlElementToSkinType(XElement xmlParent, String element, int defValue, out XElement xmlOutElem)
        {
            xmlOutElem = null;
            // The int is cast without checking the range. An unknown number becomes a SkinType
            // outside the enum, and ToolbarHeight gives it 0.
            return ((ViewerSkin.SkinType)XmlElementToInt(xmlParent, element, defValue, out xmlOutElem));
        }

        public static InternalImageFormat XmlElementToPublishFormat(XElement xmlParent, String element, int defValue, out XElement xmlOutElem)
        {
            xmlOutElem = null;
            // As with skins, any stored integer is cast directly to InternalImageFormat.
            return ((InternalImageFormat)XmlElementToInt(xmlParent, element, defValue, out xmlOutElem));
        }

        public static bool XmlElementToBool(XElement xmlParent, String element, bool defValue, out XElement xmlOutElem)
        {
            xmlOutElem = null;
            IEnumerable<XElement> nodes = from cnode in xmlParent.Descendants(element)
                                          select cnode;
            if ((nodes != null) && (nodes.Count() > 0))
            {
                XElement xelement = nodes.First();
                if ((xelement != null) && (xelement.Value != null))
                {
                    xmlOutElem = xelement;
                    // bool.Parse takes "true" or "false" in any case and throws on anything else,
                    // including an empty element.
                    return (bool.Parse(xelement.Value.ToString()));
                }
            }
            return defValue;
        }

        public static int XmlAttributeToInt(XElement xmlParent, string attribute, int defValue)
        {
            // A null parent gives the default, whereas the element readers need a non-null parent.
            if(xmlParent != null)
            {
                XAttribute attr = xmlParent.Attribute(attribute);
                if ((attr != null) && (attr.Value != null))
                {
                    return (Convert.ToInt32(attr.Value));
                }
            }
            return defValue;
        }

        public static bool XmlAttributeToBool(XElement xmlParent, string attribute, bool defValue)
        {
            if (xmlParent != null)
            {
                XAttribute attr = xmlParent.Attribute(attribute);
                if ((attr != null) && (attr.Value != null))
                {
                    // Convert.ToBoolean on a string accepts only "true" or "false" forms and
                    // throws on other text.
                    return (Convert.ToBoolean(attr.Value));
                }
            }
            return defValue;
        }
    }
}
