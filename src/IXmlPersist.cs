using System.Xml;
using System.Xml.Linq;

namespace Spotter
{
    /// <summary>
    /// An object saved into and read back from the project file. Each implementation writes its
    /// full type name into a &lt;type&gt; element, so readers can create it again by name.
    /// </summary>
    public interface IXmlPersist
    {
        void SaveToXml(XmlDocument xmlDocument, XmlElement xmlParent);

        void LoadFromXml(XElement xmlParent);

        /// <summary>
        /// Rebases the paths of files the object owns onto the given project folder.
        /// </summary>
        void FixResourcePath(string projectPath);
    }
}
