/*
 * Serializes a Project's settings and collections into an XML document and saves it as a .wr360
 * file in the project folder. The constructor only stores the project and creates an empty
 * XmlDocument. Write then builds the whole tree in one pass. It uses XmlHelpers.ParamToXmlElement
 * for scalar values and hands each canvas object, effect and hotspot's data to its own
 * IXmlPersist.SaveToXml under a fresh child element. The XmlDocument is held in a field and never
 * reset, so each instance supports a single Write call.
 */
using System;
using System.IO;
using System.Xml;

namespace Spotter
{
    class ProjectWriter
    {
        /// <summary>
        /// Built up by Write and never cleared; a second Write on the same instance would try to
        /// append a second root element, which XmlDocument rejects with an exception.
        /// </summary>
        private XmlDocument _xmlDoc;
        /// <summary>
        /// Source of every value written; it is only read here, never modified.
        /// </summary>
        private Project _project;

        public ProjectWriter(Project project)
        {
            _xmlDoc = new XmlDocument();
            _project = project;
        }

        /// <summary>
        /// Returns true once the file is saved; errors from the project members, from SaveToXml or
        /// from the file save come out as exceptions rather than a false result.
        /// </summary>
        public bool Write()
        {
            // Root node
            XmlDeclaration xmldecl = _xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            // On a fresh document DocumentElement is null, so the declaration is inserted as the
            // first child, ahead of the root element appended next.
            _xmlDoc.InsertBefore(xmldecl, _xmlDoc.DocumentElement);

            // settings is the single root element; every section below is a direct child of it, in
            // the fixed order project info, interface, publishing, canvas, effects, connections,
            // hotspots.
            XmlElement elemParent = _xmlDoc.CreateElement("settings");
            _xmlDoc.AppendChild(elemParent);

            XmlHelpers.ParamToXmlElement(_xmlDoc, elemParent, "projectName", _project.ProjectName);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemParent, "projectConfig", _project.ConfigFilePath);

            // Application state items
            XmlElement elemState = _xmlDoc.CreateElement("interface");
            elemParent.AppendChild(elemState);

            // The element names passed here are the keys a reader of the file must match exactly;
            // the value text is whatever ParamToXmlElement produces for each type.
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "clipboxPreview", _project.ClicboxPreview);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "clipboxFitImages", _project.ClipboxFitImages);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "showCenterGuide", _project.ShowCenterGuide);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "showGridGuide", _project.ShowGridGuide);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "showImageEdges", _project.ShowImageEdges);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "showToolbarGuide", _project.ShowToolbarGuide);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "lockWatermarks", _project.LockWatermarks);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "spotWheelSpeedDown", _project.SpotWheelSpeedDown);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "hideInactiveSpotPath", _project.HideInactiveSpotPath);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "hideInactiveSpot", _project.HideInactiveSpot);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "showSpotMagnify", _project.ShowSpotMagnify);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "spotMagnifyZoom", _project.SpotMagnifyZoom);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemState, "useAutoPath", _project.UseAutoPath);

            // Publishing settings
            XmlElement elemPublishing = _xmlDoc.CreateElement("publishing");
            elemParent.AppendChild(elemPublishing);

            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "publishPath", _project.PublishPath);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "viewName", _project.ViewName);
            // Enum values are stored as their integer codes, so renumbering or reordering the
            // SkinType, PublishFormat or ZipFormat members changes the meaning of files already
            // saved.
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "skinType", (int)_project.SkinType);
            // Size and margin structs are flattened into one element per component, e.g. an
            // 800x600 viewer becomes viewerWidth 800 and viewerHeight 600.
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "viewerWidth", _project.ViewerSize.Width);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "viewerHeight", _project.ViewerSize.Height);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "imageScale", _project.ImageScale);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "imageFormat", (int)_project.PublishFormat);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "jpgQuality", _project.JPGQuality);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "jpgQualityHighres", _project.JPGQualityHighres);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "webpQuality", _project.WEBPQuality);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "webpQualityHighres", _project.WEBPQualityHighres);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "cropMarginScale", _project.CropMarginScale);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "cropMarginTop", _project.CropMargins.Top);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "cropMarginLeft", _project.CropMargins.Left);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "cropMarginBottom", _project.CropMargins.Bottom);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "cropMarginRight", _project.CropMargins.Right);
            // Colors are saved as the packed 32-bit ARGB integer from ToArgb, so alpha is kept;
            // opaque white, for example, becomes -1.
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "cropFillColor", _project.CropFillColor.ToArgb());
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "viewerBackColor", _project.ViewerBackColor.ToArgb());
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "hideWatermarks", _project.HideWatermarks);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "fittedImages", _project.PublishFittedImages);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "skipImagePublishing", _project.SkipImagePublishing);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "launchLocalBrowser", _project.LaunchLocalBrowser);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "launchRemotelBrowser", _project.LaunchRemoteBrowser);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "testBrowser", _project.TestBrowser);
            // Leading and trailing whitespace is stripped from the template name before it is
            // written.
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "publishTemplate", _project.PublishTemplate.Trim());

            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "loopGif", _project.LoopGif);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "publishGifPath", _project.PublishGifPath);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "gifLoopPeriod", _project.GIFLoopPeriod);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "gifQuality", _project.GIFQuality);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "launchGifInBrowser", _project.LaunchGifInBrowser);

            // Publishing Zip settings
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "zipFolder", _project.ZipFolder);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "zipSKU", _project.ZipSKU);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "zipFolderOpen", _project.ZipFolderOpen);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "zipForAmazon", _project.ZipForAmazon);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "zipImgQuality", _project.ZipImgQuality);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "zipFormat", (int)_project.ZipFormat);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "zipReverseOrder", _project.ZipReverseOrder);

            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "useGAEventTracking", _project.UseGAEventTracking);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "addGATrackingScript", _project.AddGATrackingScript);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "GATrackingAlias", _project.GATrackingAlias);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "GATrackingScriptId", _project.GATrackingScriptId);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "createVelbetixMeta", _project.CreateVelbetixMeta);
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemPublishing, "projectFileMonitor", _project.ProjectFileMonitor);

            // Canvas collection
            XmlElement elemCanvas = _xmlDoc.CreateElement("canvas");
            elemParent.AppendChild(elemCanvas);

            // The foreach casts each canvas value to IXmlPersist, so a value that does not
            // implement it throws InvalidCastException and ends Write before the file is saved.
            foreach (IXmlPersist item in _project.CanvasObjects.Values)
            {
                XmlElement elemCanvasItem = _xmlDoc.CreateElement("canvasItem");
                elemCanvas.AppendChild(elemCanvasItem);
                // The child element is attached to the tree before SaveToXml fills it, so the
                // object only has to add its own content.
                item.SaveToXml(_xmlDoc, elemCanvasItem);
            }

            // Effects collection
            XmlElement elemEffects = _xmlDoc.CreateElement("effects");
            elemParent.AppendChild(elemEffects);

            foreach (IImageEffect item in _project.ImageEffects.Values)
            {
                // Unlike canvas objects, effects that do not implement IXmlPersist are skipped
                // silently and leave no effect element.
                IXmlPersist effect = item as IXmlPersist;
                if (effect != null)
                {
                    XmlElement elemEffect = _xmlDoc.CreateElement("effect");
                    elemEffects.AppendChild(elemEffect);
                    effect.SaveToXml(_xmlDoc, elemEffect);
                }
            }

            // Connections collection
            XmlElement elemConnections = _xmlDoc.CreateElement("connections");
            elemParent.AppendChild(elemConnections);

            // Only the active connection is stored in this section; no per-connection elements are
            // written.
            XmlHelpers.ParamToXmlElement(_xmlDoc, elemConnections, "activeConnection", _project.ActiveConnection);

            // Hotspots collection
            XmlElement elemSpots = _xmlDoc.CreateElement("hotspots");
            elemParent.AppendChild(elemSpots);

            foreach (Hotspot item in _project.HotspotsSettings.AllSpots.Values)
            {
                IXmlPersist data = item.ProjectData;
                // Hotspots without project data are left out entirely rather than written as empty
                // hotspot elements.
                if (data != null)
                {
                    XmlElement elemSpot = _xmlDoc.CreateElement("hotspot");
                    elemSpots.AppendChild(elemSpot);
                    data.SaveToXml(_xmlDoc, elemSpot);
                }
            }

            // Save the file
            _xmlDoc.Save(_project.ProjectPath + Path.DirectorySeparatorChar + _project.ConfigFileName + ".wr360");
            return true;
        }
    }
}
