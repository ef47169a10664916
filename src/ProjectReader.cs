/*
 * Fills a Project object from its XML project file. The constructor reads each top-level setting,
 * passing a fallback value for each, then builds canvas objects and image effects from their
 * elements by reflection. ReadHotspotData is a later step that reuses the XML root kept from
 * construction, so it can only run after the constructor. It copies saved values into hotspots
 * that already exist in the project's hotspot settings. CreatePersistItem turns the type name
 * stored in each element into an instance.
 */
using System.Xml.Linq;
namespace Spotter
{
    //xml project reader
    class ProjectReader
    {
        /// <summary>
        /// Root element of the project file, kept after construction so ReadHotspotData can read
        /// hotspots again without reloading the file.
        /// </summary>
        XElement _xmlDoc;
        /// <summary>
        /// The project being filled in; the reader writes into this object and never creates its
        /// own.
        /// </summary>
        Project _project;

        public ProjectReader(Project project)
        {
            _project = project;
            // ProjectFilePath must already be set on the project, because the whole file is parsed
            // here in one go before any setting is read.
            _xmlDoc = XElement.Load(_project.ProjectFilePath);
            // childNode only satisfies each helper's out parameter; its value is overwritten by
            // every call and never read in this class.
            XElement childNode;

            _project.ProjectName = XmlHelpers.XmlElementToString(_xmlDoc, "projectName", string.Empty, out childNode);
            _project.ConfigFilePath = XmlHelpers.XmlElementToString(_xmlDoc, "projectConfig", string.Empty, out childNode);

            _project.ClicboxPreview = XmlHelpers.XmlElementToBool(_xmlDoc, "clipboxPreview", true, out childNode);
            _project.ClipboxFitImages = XmlHelpers.XmlElementToBool(_xmlDoc, "clipboxFitImages", true, out childNode); 
            _project.ShowCenterGuide = XmlHelpers.XmlElementToBool(_xmlDoc, "showCenterGuide", true, out childNode);
            _project.ShowGridGuide = XmlHelpers.XmlElementToBool(_xmlDoc, "showGridGuide", true, out childNode);
            _project.ShowImageEdges = XmlHelpers.XmlElementToBool(_xmlDoc, "showImageEdges", true, out childNode);
            _project.ShowToolbarGuide = XmlHelpers.XmlElementToBool(_xmlDoc, "showToolbarGuide", true, out childNode);
            _project.LockWatermarks = XmlHelpers.XmlElementToBool(_xmlDoc, "lockWatermarks", false, out childNode);
            _project.SpotWheelSpeedDown = XmlHelpers.XmlElementToBool(_xmlDoc, "spotWheelSpeedDown", false, out childNode);
            _project.HideInactiveSpotPath = XmlHelpers.XmlElementToBool(_xmlDoc, "hideInactiveSpotPath", false, out childNode);
            _project.HideInactiveSpot = XmlHelpers.XmlElementToBool(_xmlDoc, "hideInactiveSpot", false, out childNode);
            _project.ShowSpotMagnify = XmlHelpers.XmlElementToBool(_xmlDoc, "showSpotMagnify", false, out childNode);
            _project.SpotMagnifyZoom = XmlHelpers.XmlElementToFloat(_xmlDoc, "spotMagnifyZoom", 2.0f, out childNode);


            _project.UseAutoPath = XmlHelpers.XmlElementToBool(_xmlDoc, "useAutoPath", false, out childNode);
            _project.PublishPath = XmlHelpers.XmlElementToString(_xmlDoc, "publishPath", string.Empty, out childNode);
            _project.ViewName = XmlHelpers.XmlElementToString(_xmlDoc, "viewName", string.Empty, out childNode);
            // The fallback is passed as an int, so the enum member is cast here; the result is
            // assigned straight to SkinType.
            _project.SkinType = XmlHelpers.XmlElementToSkinType(_xmlDoc, "skinType", (int)ViewerSkin.SkinType.basic, out childNode);
            _project.ViewerSize.Width = XmlHelpers.XmlElementToInt(_xmlDoc, "viewerWidth", 600, out childNode);
            _project.ViewerSize.Height = XmlHelpers.XmlElementToInt(_xmlDoc, "viewerHeight", 450, out childNode);
            _project.JPGQuality = XmlHelpers.XmlElementToInt(_xmlDoc, "jpgQuality", 90, out childNode);
            _project.JPGQualityHighres = XmlHelpers.XmlElementToInt(_xmlDoc, "jpgQualityHighres",_project.JPGQuality, out childNode);
            _project.WEBPQuality = XmlHelpers.XmlElementToInt(_xmlDoc, "webpQuality", 90, out childNode);
            // Same ordering as the JPG pair: without webpQualityHighres, the high-res WEBP quality
            // copies the WEBPQuality read on the previous line.
            _project.WEBPQualityHighres = XmlHelpers.XmlElementToInt(_xmlDoc, "webpQualityHighres", _project.WEBPQuality, out childNode);
            _project.ImageScale = XmlHelpers.XmlElementToFloat(_xmlDoc, "imageScale", 1.0f, out childNode);
            _project.CropMarginScale = XmlHelpers.XmlElementToFloat(_xmlDoc, "cropMarginScale", 4.0f, out childNode);
            _project.CropMargins.Top = XmlHelpers.XmlElementToInt(_xmlDoc, "cropMarginTop", 0, out childNode);
            _project.CropMargins.Bottom = XmlHelpers.XmlElementToInt(_xmlDoc, "cropMarginBottom", 0, out childNode);
            _project.CropMargins.Right = XmlHelpers.XmlElementToInt(_xmlDoc, "cropMarginRight", 0, out childNode);
            _project.CropMargins.Left = XmlHelpers.XmlElementToInt(_xmlDoc, "cropMarginLeft", 0, out childNode);
            // Colour fallbacks are given as packed ARGB ints from ToArgb, so a missing
            // cropFillColor falls back to the ARGB value of Transparent.
            _project.CropFillColor = XmlHelpers.XmlElementToColor(_xmlDoc, "cropFillColor", System.Drawing.Color.Transparent.ToArgb(), out childNode);           
            _project.ViewerBackColor= XmlHelpers.XmlElementToColor(_xmlDoc, "viewerBackColor", System.Drawing.Color.Black.ToArgb(), out childNode);
            _project.HideWatermarks = XmlHelpers.XmlElementToBool(_xmlDoc, "hideWatermarks", true, out childNode);
            _project.PublishFittedImages = XmlHelpers.XmlElementToBool(_xmlDoc, "fittedImages", true, out childNode);
            _project.SkipImagePublishing = XmlHelpers.XmlElementToBool(_xmlDoc, "skipImagePublishing", false, out childNode);
            _project.LaunchLocalBrowser = XmlHelpers.XmlElementToBool(_xmlDoc, "launchLocalBrowser", true, out childNode);
            _project.LaunchRemoteBrowser = XmlHelpers.XmlElementToBool(_xmlDoc, "launchRemotelBrowser", true, out childNode);
            _project.PublishFormat = XmlHelpers.XmlElementToPublishFormat(_xmlDoc, "imageFormat", (int)InternalImageFormat.JPG, out childNode);
            _project.ActiveConnection = XmlHelpers.XmlElementToString(_xmlDoc, "activeConnection", string.Empty, out childNode);
            _project.TestBrowser = XmlHelpers.XmlElementToString(_xmlDoc, "testBrowser", string.Empty, out childNode);
            _project.PublishTemplate = XmlHelpers.XmlElementToString(_xmlDoc, "publishTemplate", string.Empty, out childNode);
            //gif
            _project.LoopGif = XmlHelpers.XmlElementToBool(_xmlDoc, "loopGif", true, out childNode);            
            _project.PublishGifPath = XmlHelpers.XmlElementToString(_xmlDoc, "publishGifPath", string.Empty, out childNode);
            _project.GIFLoopPeriod = XmlHelpers.XmlElementToInt(_xmlDoc, "gifLoopPeriod", 1, out childNode);
            _project.GIFQuality = XmlHelpers.XmlElementToInt(_xmlDoc, "gifQuality", 16, out childNode);

            //zip
            _project.ZipFolder = XmlHelpers.XmlElementToString(_xmlDoc, "zipFolder", string.Empty, out childNode);
            _project.ZipSKU = XmlHelpers.XmlElementToString(_xmlDoc, "zipSKU", string.Empty, out childNode);
            _project.ZipFolderOpen = XmlHelpers.XmlElementToBool(_xmlDoc, "zipFolderOpen", true, out childNode);
            _project.ZipForAmazon = XmlHelpers.XmlElementToBool(_xmlDoc, "zipForAmazon", false, out childNode);
            _project.ZipImgQuality = XmlHelpers.XmlElementToInt(_xmlDoc, "zipImgQuality", 90, out childNode);
            _project.ZipFormat = XmlHelpers.XmlElementToPublishFormat(_xmlDoc, "zipFormat", (int)InternalImageFormat.JPG, out childNode);
            _project.ZipReverseOrder = XmlHelpers.XmlElementToBool(_xmlDoc, "zipReverseOrder", false, out childNode);

            //gif
            _project.LaunchGifInBrowser = XmlHelpers.XmlElementToBool(_xmlDoc, "launchGifInBrowser", true, out childNode);

            //tracking - optional
            _project.UseGAEventTracking = XmlHelpers.XmlElementToBool(_xmlDoc, "useGAEventTracking", false, out childNode);
            _project.AddGATrackingScript = XmlHelpers.XmlElementToBool(_xmlDoc, "addGATrackingScript", false, out childNode);
            _project.GATrackingAlias = XmlHelpers.XmlElementToString(_xmlDoc, "GATrackingAlias", string.Empty, out childNode);
            _project.GATrackingScriptId = XmlHelpers.XmlElementToString(_xmlDoc, "GATrackingScriptId", string.Empty, out childNode);

            _project.CreateVelbetixMeta = XmlHelpers.XmlElementToBool(_xmlDoc, "createVelbetixMeta", true, out childNode);

            //file monitor
            _project.ProjectFileMonitor = XmlHelpers.XmlElementToBool(_xmlDoc, "projectFileMonitor", false, out childNode);
            
            //populate canvasItems
            foreach (XElement e in _xmlDoc.Descendants("canvasItem"))
            {
                // Descendants matches canvasItem elements at any depth, not only direct children.
                // Each element's type child names the class to build.
                string itemType = XmlHelpers.XmlElementToString(e, "type", string.Empty, out childNode);
                IXmlPersist item = CreatePersistItem(itemType, typeof(ICanvasObject));
                // Order matters: values are loaded from the element first, then FixResourcePath
                // adjusts them against ProjectPath, and only then is the item added to the
                // project.
                item.LoadFromXml(e);
                item.FixResourcePath(_project.ProjectPath);
                _project.CanvasObjects.AddObject(item as ICanvasObject);
            }

            //populate effects
            foreach (XElement e in _xmlDoc.Descendants("effect"))
            {
                string itemType = XmlHelpers.XmlElementToString(e, "type", string.Empty, out childNode);
                // Only types that implement IImageEffect are built. Anything else comes back null
                // and is skipped by the check below.
                IXmlPersist item = CreatePersistItem(itemType, typeof(IImageEffect));
                if (item != null)
                {
                    item.LoadFromXml(e);
                    item.FixResourcePath(_project.ProjectPath);
                    _project.ImageEffects.Add(item as IImageEffect);
                }
            }

        }

        //Read the saved hotspot settings and pass to hotspot manager
        public void ReadHotspotData()
        {            
            XElement childNode;

            //populate hotspots
            foreach (XElement e in _xmlDoc.Descendants("hotspot"))
            {
                string itemType = XmlHelpers.XmlElementToString(e, "type", string.Empty, out childNode);
                // Hotspot elements must name a HotspotProjectData type or a subclass; other types
                // yield null and are ignored.
                IXmlPersist item = CreatePersistItem(itemType, typeof(HotspotProjectData));
                if (item != null)
                {
                    item.LoadFromXml(e);                    
                    item.FixResourcePath(_project.ProjectPath);

                    //assign to the hotspot data
                    HotspotProjectData hotspotData = item as HotspotProjectData;
                    // The target hotspot is found by the Name loaded from the element. Saved
                    // values are copied into its existing ProjectData with FromCopy, so the
                    // hotspot objects stay the same instances. Hotspots therefore have to be
                    // registered in AllSpots before this method runs.
                    _project.HotspotsSettings.AllSpots[hotspotData.Name].ProjectData.FromCopy(hotspotData);                 
                }
            }
        }

        //Create a persisted item of the given type name from this assembly, only if it is of the expected kind
        private static IXmlPersist CreatePersistItem(string itemType, System.Type requiredType)
        {
            // With throwOnError set to true, Assembly.GetType throws instead of returning null
            // when no type has that name in this assembly. A stored name must be
            // namespace-qualified, and one that doesn't resolve stops the load with an exception.
            System.Type type = typeof(ProjectReader).Assembly.GetType(itemType, true);
            // Abstract types are refused because Activator cannot instantiate them. A type must
            // also implement both IXmlPersist and the requested kind, otherwise the caller gets
            // null.
            if (type.IsAbstract || !typeof(IXmlPersist).IsAssignableFrom(type) || !requiredType.IsAssignableFrom(type))
                return null;
            // Activator.CreateInstance(Type) needs a public parameterless constructor and throws
            // MissingMethodException when the type has none.
            return System.Activator.CreateInstance(type) as IXmlPersist;
        }
    }
}
