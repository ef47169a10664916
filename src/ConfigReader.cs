/*
 * Loads a project's XML configuration, or the template when the project is new, and turns it into
 * settings objects, an image list and hotspots for the rest of the program. The constructor parses
 * the file once into an element tree, and every Read method except ReadTemplateHeader queries that
 * tree. Each settings reader takes the first matching element anywhere in the tree and, attribute
 * by attribute, falls back to the values of a freshly constructed default object. ReadImages and
 * the placement pass of ReadHotspots filter image elements by the same file-existence test, so
 * hotspot placements line up with the image indices ReadImages assigns. ReadImages also writes the
 * row count back into the shared project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Drawing;
using Config = Spotter.Config;

namespace Spotter
{
    /// <summary>
    /// Keeps only what the constructor sets, so the Read methods can be called in any order; each
    /// one re-queries the tree, and ReadImages is the one that writes into the project (its row
    /// count).
    /// </summary>
    class ConfigReader
    {
        /// <summary>
        /// Root element of the parsed config. Descendants queries search below the root, so the
        /// root element itself is never matched by name.
        /// </summary>
        XElement _xmlDoc;
        /// <summary>
        /// Path of the file actually loaded; besides the reload in ReadTemplateHeader, its
        /// directory is the base for hotspot rollover image paths.
        /// </summary>
        string _cfgPath = String.Empty;
        Project _project;
        /// <summary>
        /// True when a template is read for a project without its own config; it makes ReadImages
        /// return the project's existing vault and makes ReadHotspots skip the placement pass.
        /// </summary>
        bool _isNew;

        public ConfigReader(Project project, bool isNew)
        {
            _project = project;
            _isNew = isNew;

            _cfgPath = _isNew ? _project.TemplatePath : _project.ConfigFilePath;
            // XElement.Load throws if the file is missing or is not well-formed XML, so a
            // constructed reader always holds a parsed tree.
            _xmlDoc = XElement.Load(_cfgPath);
        }

        #region Read settings

        public UserInterface ReadUserInterface()
        {
            // Defaults come from a new instance, so any attribute absent from the XML keeps the
            // class's own initial value.
            var defUserInterface = new UserInterface();

            // First throws InvalidOperationException when there is no userInterface element; when
            // there are several, only the first in document order is used.
            return (from userInterface in _xmlDoc.Descendants("userInterface")
                    select new UserInterface() {
                        // A boolean attribute must read true or false in any letter case; an empty
                        // or other value makes Convert.ToBoolean throw FormatException, while a
                        // float that fails to parse quietly keeps its default.
                        showArrows = XmlToBool(userInterface.Attribute("showArrows"), defUserInterface.showArrows),
                        showTogglePlayButton = XmlToBool(userInterface.Attribute("showTogglePlayButton"), defUserInterface.showTogglePlayButton),
                        showZoomButtons = XmlToBool(userInterface.Attribute("showZoomButtons"), defUserInterface.showZoomButtons),
                        showFullScreenButton = XmlToBool(userInterface.Attribute("showFullScreenButton"), defUserInterface.showFullScreenButton),
                        showHotspotsButton = XmlToBool(userInterface.Attribute("showHotspotsButton"), defUserInterface.showHotspotsButton),
                        showToolTips = XmlToBool(userInterface.Attribute("showToolTips"), defUserInterface.showToolTips),
                        showProgressNumbers = XmlToBool(userInterface.Attribute("showProgressNumbers"), defUserInterface.showProgressNumbers),
                        showFullScreenToolbar = XmlToBool(userInterface.Attribute("showFullScreenToolbar"), defUserInterface.showFullScreenToolbar),
                        toolbarAlign = XmlToString(userInterface.Attribute("toolbarAlign"), defUserInterface.toolbarAlign),
                        toolbarBackColor = XmlToString(userInterface.Attribute("toolbarBackColor"), defUserInterface.toolbarBackColor),
                        toolbarBackAlpha = XmlToFloat(userInterface.Attribute("toolbarBackAlpha"), defUserInterface.toolbarBackAlpha),
                        toolbarAlpha = XmlToFloat(userInterface.Attribute("toolbarAlpha"), defUserInterface.toolbarAlpha),
                        fullScreenBackColor = XmlToString(userInterface.Attribute("fullScreenBackColor"), defUserInterface.fullScreenBackColor),
                        toolbarPosition = XmlToInt(userInterface.Attribute("toolbarPosition"), defUserInterface.toolbarPosition),
                        customCursorClass = XmlToString(userInterface.Attribute("customCursorClass"), defUserInterface.customCursorClass),
                        viewerHint = XmlToString(userInterface.Attribute("viewerHint"), defUserInterface.viewerHint),
                        toolbarAutohide = XmlToBool(userInterface.Attribute("toolbarAutohide"), defUserInterface.toolbarAutohide),
                        showToolbarOnLoadStart = XmlToBool(userInterface.Attribute("showToolbarOnLoadStart"), defUserInterface.showToolbarOnLoadStart),
                        showProgressPulse = XmlToBool(userInterface.Attribute("showProgressPulse"), defUserInterface.showProgressPulse),
                        showProgressBar = XmlToBool(userInterface.Attribute("showProgressBar"), defUserInterface.showProgressBar)
                    }).First();

        }

        /// <summary>
        /// Same pattern as ReadUserInterface, applied to the first control element; a missing
        /// element throws InvalidOperationException.
        /// </summary>
        public Config.Control ReadControl()
        {
            var defControl = new Config.Control();

            return (from control in _xmlDoc.Descendants("control")
                    select new Config.Control() {
                        // Integer settings such as rowSensitivity, zoomSteps or maxZoom go through
                        // Convert.ToInt32, so a value like "2.5" throws FormatException instead of
                        // falling back.
                        dragSpeed = XmlToFloat(control.Attribute("dragSpeed"), defControl.dragSpeed),
                        disableMouseControl = XmlToBool(control.Attribute("disableMouseControl"), defControl.disableMouseControl),
                        doubleClickZooms = XmlToBool(control.Attribute("doubleClickZooms"), defControl.doubleClickZooms),
                        showHighresOnFullScreen = XmlToBool(control.Attribute("showHighresOnFullScreen"), defControl.showHighresOnFullScreen),
                        mouseHoverDrag = XmlToBool(control.Attribute("mouseHoverDrag"), defControl.mouseHoverDrag),
                        hideHotspotsOnLoad = XmlToBool(control.Attribute("hideHotspotsOnLoad"), defControl.hideHotspotsOnLoad),
                        hideHotspotsOnZoom = XmlToBool(control.Attribute("hideHotspotsOnZoom"), defControl.hideHotspotsOnZoom),
                        rowSensitivity = XmlToInt(control.Attribute("rowSensitivity"), defControl.rowSensitivity),
                        dragSensitivity = XmlToInt(control.Attribute("dragSensitivity"), defControl.dragSensitivity),
                        inBrowserFullScreen = XmlToBool(control.Attribute("inBrowserFullScreen"), defControl.inBrowserFullScreen),
                        doubleClickFullscreen = XmlToBool(control.Attribute("doubleClickFullscreen"), defControl.doubleClickFullscreen),
                        zoomSteps = XmlToInt(control.Attribute("zoomSteps"), defControl.zoomSteps),
                        zoomSpeed = XmlToInt(control.Attribute("zoomSpeed"), defControl.zoomSpeed),
                        singleClickZooms = XmlToBool(control.Attribute("singleClickZooms"), defControl.singleClickZooms),
                        pauseOnPreload = XmlToBool(control.Attribute("pauseOnPreload"), defControl.pauseOnPreload),
                        resumePreloadOnHover = XmlToBool(control.Attribute("resumePreloadOnHover"), defControl.resumePreloadOnHover),
                        mouseWheelDrag = XmlToBool(control.Attribute("mouseWheelDrag"), defControl.mouseWheelDrag),
                        mouseWheelDragZoomOnly = XmlToBool(control.Attribute("mouseWheelDragZoomOnly"), defControl.mouseWheelDragZoomOnly),
                        allowRotateInputInZoom = XmlToBool(control.Attribute("allowRotateInputInZoom"), defControl.allowRotateInputInZoom),
                        allowPanX = XmlToBool(control.Attribute("allowPanX"), defControl.allowPanX),
                        allowPanY = XmlToBool(control.Attribute("allowPanY"), defControl.allowPanY),
                        dragAcceleration = XmlToFloat(control.Attribute("dragAcceleration"), defControl.dragAcceleration),
                        centerZoom = XmlToBool(control.Attribute("centerZoom"), defControl.centerZoom),
                        maxZoom = XmlToInt(control.Attribute("maxZoom"), defControl.maxZoom)
                    }).First();
        }

        /// <summary>
        /// Same pattern over the first rotation element; rotate, forceDirection and label are taken
        /// as raw strings without any check of their content.
        /// </summary>
        public Rotation ReadRotation()
        {
            var defRotation = new Rotation();

            return (from rotation in _xmlDoc.Descendants("rotation")
                    select new Rotation() {
                        firstImage = XmlToInt(rotation.Attribute("firstImage"), defRotation.firstImage),
                        rotate = XmlToString(rotation.Attribute("rotate"), defRotation.rotate),
                        rotateDirection = XmlToInt(rotation.Attribute("rotateDirection"), defRotation.rotateDirection),
                        forceDirection = XmlToString(rotation.Attribute("forceDirection"), defRotation.forceDirection),
                        rotatePeriod = XmlToInt(rotation.Attribute("rotatePeriod"), defRotation.rotatePeriod),
                        bounce = XmlToBool(rotation.Attribute("bounce"), defRotation.bounce),
                        inertiaRelToDragSpeed = XmlToBool(rotation.Attribute("inertiaRelToDragSpeed"), defRotation.inertiaRelToDragSpeed),
                        inertiaTimeToStop = XmlToInt(rotation.Attribute("inertiaTimeToStop"), defRotation.inertiaTimeToStop),
                        inertiaMaxInterval = XmlToInt(rotation.Attribute("inertiaMaxInterval"), defRotation.inertiaMaxInterval),
                        useInertia = XmlToBool(rotation.Attribute("useInertia"), defRotation.useInertia),
                        flipHorizontalInput = XmlToBool(rotation.Attribute("flipHorizontalInput"), defRotation.flipHorizontalInput),
                        flipVerticalInput = XmlToBool(rotation.Attribute("flipVerticalInput"), defRotation.flipVerticalInput),
                        bounceRows = XmlToBool(rotation.Attribute("bounceRows"), defRotation.bounceRows),
                        rowsOnSingleIndex = XmlToBool(rotation.Attribute("rowsOnSingleIndex"), defRotation.rowsOnSingleIndex),
                        flipAxis = XmlToBool(rotation.Attribute("flipAxis"), defRotation.flipAxis),
                        spinOnPageScroll = XmlToBool(rotation.Attribute("spinOnPageScroll"), defRotation.spinOnPageScroll),
                        pageScrollFollow = XmlToBool(rotation.Attribute("pageScrollFollow"), defRotation.pageScrollFollow),
                        pageScrollDelay = XmlToInt(rotation.Attribute("pageScrollDelay"), defRotation.pageScrollDelay),
                        pageScrollPeriod = XmlToInt(rotation.Attribute("pageScrollPeriod"), defRotation.pageScrollPeriod),
                        label = XmlToString(rotation.Attribute("label"), defRotation.label),
                        autoPlayOnDragRelease = XmlToBool(rotation.Attribute("autoPlayOnDragRelease"), defRotation.autoPlayOnDragRelease)
                    }).First();
        }

        /// <summary>
        /// Reads only the image attribute of the first preloader element; an empty attribute gives
        /// an empty string, not the default.
        /// </summary>
        public Preloader ReadPreloader()
        {
            var defPreloader = new Preloader();

            return (from preloader in _xmlDoc.Descendants("preloader")
                    select new Preloader() {
                        image = XmlToString(preloader.Attribute("image"), defPreloader.image)
                    }).First();
        }

        /// <summary>
        /// Builds the image vault from image elements whose src file exists under the project
        /// folder, attaches each one's label and delay, and records the row count.
        /// </summary>
        public ImageVault ReadImages()
        {
            // Do not read anything for a new project
            if (_isNew)
                return _project.ImageVault;

            // A fresh vault is built, so nothing from the project's current vault carries over for
            // an existing project.
            var outImageVault = new ImageVault();
            // Set path where we should look for images
            outImageVault.OrigImagePath = _project.ProjectOrigImagePath;

            // rows defaults to 1 when absent; First throws InvalidOperationException if the config
            // has no images element at all.
            IEnumerable<int> imageRowCount = (from xmlImagesNode in _xmlDoc.Descendants("images")
                                              select XmlToInt(xmlImagesNode.Attribute("rows"), 1));
            outImageVault.ImageRowCount = imageRowCount.First();
            // Stores the row count on the project as well as on the vault.
            _project.ImageRowCount = outImageVault.ImageRowCount;

            // Images whose file is missing are skipped, so they take no index and no row place.
            var xmlImages = from xmlImage in _xmlDoc.Descendants("image")
                            where xmlImage.Attribute("src") != null
                                && File.Exists(_project.ProjectPath + Path.DirectorySeparatorChar + xmlImage.Attribute("src").Value)
                            select new {
                                // The path is relative to the project folder; the existence test
                                // above joins it to ProjectPath the same way as the AddNewImage
                                // call below.
                                imageFilePath = xmlImage.Attribute("src").Value,
                                imageLabel = xmlImage.Attribute("label"),
                                imageDelay = xmlImage.Attribute("delay")
                            };

            // Multi-row counts are sized from the image elements that have a src and a file.
            outImageVault.InitMultiRowCounts(xmlImages.Count());

            // Add images
            foreach (var xmlImage in xmlImages)
            {
                // Try to add images specified in config to array
                try
                {
                    // The image query is deferred, so it ran once for Count and runs again for
                    // this loop, repeating each File.Exists check.
                    outImageVault.AddNewImage(_project.ProjectPath + Path.DirectorySeparatorChar + xmlImage.imageFilePath);
                    var ip = new ImageVault.ImageProperty();
                    ip.Label = XmlToString(xmlImage.imageLabel, String.Empty);
                    ip.Delay = XmlToInt(xmlImage.imageDelay, 0);
                    // ImageCount - 1 is the index of the image just added; for example, the third
                    // successful add gives index 2. Label defaults to an empty string and Delay to
                    // 0 when the attributes are absent.
                    outImageVault.AssigneImageLabel(outImageVault.ImageCount - 1, ip);
                } 
                catch (FileNotFoundException)
                {
                    // Only FileNotFoundException is caught, and the image is then skipped with no
                    // label; other exceptions, such as a FormatException from a non-numeric delay,
                    // leave ReadImages.
                    continue;
                }
            }

            return outImageVault;
        }

        /// <summary>
        /// Works in two passes: first the hotspot definitions, keyed by id, then, for existing
        /// projects, their placements on each image, found through a source attribute that names a
        /// definition's id.
        /// </summary>
        public Hotspots ReadHotspots()
        {
            var outHotspots = new Hotspots();
            // A definition is a hotspot element with at least one descendant whose parent is not
            // an image element; hotspot elements directly under an image are placements and are
            // handled in the second pass.
            var xmlSpots = from xmlSpot in _xmlDoc.Descendants("hotspot")
                           where xmlSpot.Descendants().Count() != 0 && xmlSpot.Parent.Name.ToString().CompareTo("image") != 0
                           select new
                           {
                               // Name reads id through .Value, so a definition without an id
                               // throws NullReferenceException. childNode is the first descendant
                               // in document order, and every rollover, lightbox and click setting
                               // below is read from it.
                               xmlElem = xmlSpot,
                               ClassName = xmlSpot.Attribute("className"),
                               Name = xmlSpot.Attribute("id").Value,
                               Disabled = xmlSpot.Attribute("disabled"),
                               RenderMode = xmlSpot.Attribute("renderMode"),
                               ActivateOnClick = xmlSpot.Attribute("activateOnClick"),
                               DeactivateOnClick = xmlSpot.Attribute("deactivateOnClick"),
                               Effects = xmlSpot.Attribute("effects"),
                               AlwaysActive = xmlSpot.Attribute("alwaysActive"),
                               ContentFadeIn = xmlSpot.Attribute("contentFadeIn"),
                               ContentFadeOut = xmlSpot.Attribute("contentFadeOut"),
                               OffsetX = xmlSpot.Attribute("offsetX"),
                               OffsetY = xmlSpot.Attribute("offsetY"),
                               Margin = xmlSpot.Attribute("margin"),
                               Align = xmlSpot.Attribute("align"),
                               IndicatorImage = xmlSpot.Attribute("indicatorImage"),
                               Wrap = xmlSpot.Attribute("wrap"),
                               MinIndicatorScale = xmlSpot.Attribute("minIndicatorScale"),
                               ClipStyle = xmlSpot.Attribute("clipStyle"),
                               childNode = xmlSpot.Descendants().First()
                           };

            foreach (var xmlSpot in xmlSpots)
            {
                var h = new Hotspot();
                // Set hotspot name to XML attribute value
                h.Name = xmlSpot.Name;
                // Each of these checks skips an empty attribute, so an empty value keeps the
                // Hotspot default, unlike XmlToBool and XmlToInt; a non-empty value that does not
                // convert still throws FormatException.
                if (xmlSpot.ClipStyle != null && xmlSpot.ClipStyle.Value.Length > 0)
                    h.PolyStylesFromConfig(xmlSpot.ClipStyle.Value);

                if (xmlSpot.RenderMode != null && xmlSpot.RenderMode.Value.Length > 0)
                    h.RenderMode = (Convert.ToInt32(xmlSpot.RenderMode.Value));

                if (xmlSpot.Disabled != null && xmlSpot.Disabled.Value.Length > 0)
                    h.Disabled = (Convert.ToBoolean(xmlSpot.Disabled.Value));

                if (xmlSpot.ActivateOnClick != null && xmlSpot.ActivateOnClick.Value.Length > 0)
                    h.ActivateOnClick = Convert.ToBoolean(xmlSpot.ActivateOnClick.Value);

                if (xmlSpot.DeactivateOnClick != null && xmlSpot.DeactivateOnClick.Value.Length > 0)
                    h.DeactivateOnClick = Convert.ToBoolean(xmlSpot.DeactivateOnClick.Value);

                if (xmlSpot.Effects != null && xmlSpot.Effects.Value.Length > 0)
                    h.Effects = (xmlSpot.Effects.Value.ToString());

                if (xmlSpot.AlwaysActive != null && xmlSpot.AlwaysActive.Value.Length > 0)
                    h.AlwaysActive = Convert.ToInt32(xmlSpot.AlwaysActive.Value);

                if (xmlSpot.ContentFadeIn != null && xmlSpot.ContentFadeIn.Value.Length > 0)
                    h.ContentFadeIn = Convert.ToInt32(xmlSpot.ContentFadeIn.Value);

                if (xmlSpot.ContentFadeOut != null && xmlSpot.ContentFadeOut.Value.Length > 0)
                    h.ContentFadeOut = Convert.ToInt32(xmlSpot.ContentFadeOut.Value);

                if (xmlSpot.OffsetX != null && xmlSpot.OffsetX.Value.Length > 0)
                    h.OffsetX = Convert.ToInt32(xmlSpot.OffsetX.Value);

                if (xmlSpot.OffsetY != null && xmlSpot.OffsetY.Value.Length > 0)
                    h.OffsetY = Convert.ToInt32(xmlSpot.OffsetY.Value);

                if (xmlSpot.IndicatorImage != null && xmlSpot.IndicatorImage.Value.Length > 0)
                    h.IndicatorImage = (xmlSpot.IndicatorImage.Value.ToString());

                if (xmlSpot.Align != null && xmlSpot.Align.Value.Length > 0)
                    h.Align = (xmlSpot.Align.Value.ToString());

                if (xmlSpot.Margin != null && xmlSpot.Margin.Value.Length > 0)
                    h.Margin = (xmlSpot.Margin.Value.ToString());

                if (xmlSpot.Wrap != null && xmlSpot.Wrap.Value.Length > 0)
                    h.Wrap = Convert.ToBoolean(xmlSpot.Wrap.Value);

                if (xmlSpot.MinIndicatorScale != null && xmlSpot.MinIndicatorScale.Value.Length > 0)
                    h.MinIndicatorScale = Convert.ToInt32(xmlSpot.MinIndicatorScale.Value);

                // Check if roll-over image is specified
                string src = XmlToString(xmlSpot.childNode.Attribute("src"), String.Empty);
                // Rollover images resolve against the directory of the loaded file, which is the
                // template's directory for a new project, not against ProjectPath as gallery
                // images do.
                if (src.Length > 0)
                    h.RolloverImgPath = Path.GetDirectoryName(_cfgPath) + Path.DirectorySeparatorChar + src;

                h.RolloverImageWidth = XmlToInt(xmlSpot.childNode.Attribute("imgWidth"), 0);
                h.RolloverImageWidthMin = XmlToInt(xmlSpot.childNode.Attribute("imgWidthMin"), 0);
                // Without imgBkColor the background is "transparent" rather than a Hotspot
                // default.
                h.RolloverImageBckColor = XmlToString(xmlSpot.childNode.Attribute("imgBkColor"), "transparent");
                h.RolloverImageNoScale = XmlToBool(xmlSpot.childNode.Attribute("imgNoScale"), h.RolloverImageNoScale);

                h.RolloverText = XmlToString(xmlSpot.childNode.Attribute("txt"), String.Empty);
                h.LightboxShowClose = XmlToBool(xmlSpot.childNode.Attribute("lbxShowClose"), h.LightboxShowClose);
                h.LightboxBackCover = XmlToBool(xmlSpot.childNode.Attribute("lbxBackCover"), h.LightboxBackCover);
                h.LightboxClickActive = XmlToBool(xmlSpot.childNode.Attribute("lbxClickActive"), h.LightboxClickActive);
                h.LightboxPosition = XmlToString(xmlSpot.childNode.Attribute("lbxPosition"), String.Empty);
                // Relies on LightboxShowClose being read just above: when it is false the fallback
                // close color is "transparent", otherwise it is the Hotspot's own default. An
                // explicit lbxCloseColor wins either way.
                h.LightboxCloseColor = XmlToString(
                    xmlSpot.childNode.Attribute("lbxCloseColor"),
                    h.LightboxShowClose == false ? "transparent" : h.LightboxCloseColor
                    );

                // The CSS starts from the css attribute or the Hotspot default. The txtWidth,
                // txtColor and txtBkColor steps below change it by exact substring replacement, so
                // each takes effect only when the expected text is present in this string.
                h.RolloverTxtCSS = XmlToString(xmlSpot.childNode.Attribute("css"), h.RolloverTxtCSS);

                h.Link = XmlToString(xmlSpot.childNode.Attribute("link"), String.Empty);
                // The text of a cdata child element, not an XML CDATA section node; empty text
                // leaves RolloverCDATA at its default.
                var cdata = xmlSpot.childNode.Element("cdata");
                if (cdata != null)
                {
                    string strcdata = cdata.Value;
                    if (strcdata.Length > 0)
                        h.RolloverCDATA = (strcdata);
                }

                XAttribute xmlAttr = xmlSpot.childNode.Attribute("txtWidth");
                if (xmlAttr != null)
                {
                    int width;
                    if (Int32.TryParse(xmlAttr.Value, out width))
                    {
                        // For example, txtWidth="320" turns "width:200px" into "width:320px". The
                        // padding change and the added font-family happen only when the width
                        // parses, so txtWidth="wide" leaves the CSS as it was.
                        h.RolloverTxtCSS = h.RolloverTxtCSS.Replace("width:200px", String.Format("width:{0}px", width));
                        // standard is 15px 15px;
                        h.RolloverTxtCSS = h.RolloverTxtCSS.Replace("padding:15px 15px", "padding:6px 8px 10px 8px");
                        h.RolloverTxtCSS += "font-family:Arial;";
                    }
                }
                xmlAttr = xmlSpot.childNode.Attribute("txtColor");
                if (xmlAttr != null)
                {
                    string color = xmlAttr.Value;
                    // The color text goes in as written; txtColor="#ff0000" turns "color:#333333"
                    // into "color:#ff0000".
                    if (color.Length > 0)
                        h.RolloverTxtCSS = h.RolloverTxtCSS.Replace("color:#333333", String.Format("color:{0}", color));
                }
                xmlAttr = xmlSpot.childNode.Attribute("txtBkColor");
                if (xmlAttr != null)
                {
                    string color = xmlAttr.Value;
                    if (color.Length > 0)
                    {
                        // Only the red, green and blue channels of the parsed color are used, and
                        // the alpha written into the CSS is always 1.
                        Color c = ColorHelpers.ColorFromHexConverter(color);
                        h.RolloverTxtCSS = h.RolloverTxtCSS.Replace("background-color:rgba(255,255,255,1)", String.Format("background-color:rgba({0},{1},{2},1)", c.R, c.G, c.B));
                    }
                }
                xmlAttr = xmlSpot.childNode.Attribute("fntHeight");
                if (xmlAttr != null)
                {
                    int fontsize;
                    // The size is appended as pixels, after any font-family added above; a
                    // non-numeric fntHeight adds nothing.
                    if (Int32.TryParse(xmlAttr.Value, out fontsize))
                        h.RolloverTxtCSS += String.Format("font-size:{0}px;", fontsize);
                }

                // A url attribute, even an empty one, takes this branch, so clickAction is then
                // never read. Only a non-empty url sets URL and forces ClickAction to None.
                xmlAttr = xmlSpot.childNode.Attribute("url");
                if (xmlAttr != null)
                {
                    string url = xmlAttr.Value;
                    if (url.Length > 0)
                    {
                        h.URL = url;
                        h.ClickAction = Hotspot.ActionType.None;
                        xmlAttr = xmlSpot.childNode.Attribute("urlTarget");
                        if (xmlAttr != null)
                        {
                            string target = xmlAttr.Value;
                            if (target.Length > 0)
                            {
                                // Only "_self" is recognized; any other target leaves UrlTarget at
                                // its Hotspot default.
                                if (target == "_self")
                                    h.UrlTarget = Hotspot.URLTarget._self;
                            }
                        }
                    }
                }
                else
                {
                    xmlAttr = xmlSpot.childNode.Attribute("clickAction");
                    int tmpint;
                    if (xmlAttr != null && xmlAttr.Value != null)
                    if (Int32.TryParse(xmlAttr.Value, out tmpint))
                    {
                        // The parsed integer is cast directly to ActionType, so clickAction="2"
                        // selects the member whose value is 2; a non-numeric value leaves
                        // ClickAction unchanged. clickDataParam is read only when clickData is
                        // present.
                        h.ClickAction = (Hotspot.ActionType)tmpint;
                        xmlAttr = xmlSpot.childNode.Attribute("clickData");
                        if (xmlAttr != null)
                        {
                            h.ClickData = xmlAttr.Value;
                            xmlAttr = xmlSpot.childNode.Attribute("clickDataParam");
                            if (xmlAttr != null)
                                h.ClickDataParam = xmlAttr.Value;
                        }
                    }
                }
                // Add hotspot to storage
                outHotspots.AllSpots.Add(h.Name, h);
            } // end foreach

            // Do not read hotspots placement for a new project
            if (_isNew == false)
            {
                // Same filter as ReadImages, so this sequence visits exactly the images that
                // ReadImages tried to add, in the same order.
                var xmlImages = from xmlImage in _xmlDoc.Descendants("image")
                                where xmlImage.Attribute("src") != null
                                    && File.Exists(_project.ProjectPath + Path.DirectorySeparatorChar + xmlImage.Attribute("src").Value)
                                select new
                                {
                                    // xmlSpotIDs lists every hotspot element at any depth under
                                    // the image that has a source attribute; source must equal the
                                    // id of a definition from the first pass.
                                    imagefileName = xmlImage.Attribute("src").Value,
                                    xmlSpotIDs = from xmlSpot in xmlImage.Descendants("hotspot")
                                                 where xmlSpot.Attribute("source") != null
                                                 select new
                                                 {
                                                     xmlElem = xmlSpot,
                                                     source = xmlSpot.Attribute("source").Value,
                                                     offsetX = xmlSpot.Attribute("offsetX"),
                                                     offsetY = xmlSpot.Attribute("offsetY"),
                                                     clip = xmlSpot.Attribute("clip")
                                                 }
                                };

                // The index counts the image elements in document order as ReadImages adds them,
                // leaving out those whose file is missing.
                int imageIndex = 0;
                foreach (var imageAndSpot in xmlImages)
                {
                    foreach (var xmlSpot in imageAndSpot.xmlSpotIDs)
                    {
                        Hotspot hotspot = null;
                        // A source with no matching definition is skipped without error.
                        if (outHotspots.AllSpots.TryGetValue(xmlSpot.source, out hotspot))
                        {
                            // Copies the installed UI culture's number format but forces "." as
                            // the decimal separator, so "12.5" parses the same on any machine;
                            // signs are allowed, so negative offsets work.
                            var culture = (NumberFormatInfo)CultureInfo.InstalledUICulture.NumberFormat.Clone();
                            culture.NumberDecimalSeparator = ".";

                            if (hotspot.IsPoly && xmlSpot.clip != null)
                            {
                                // clip holds "x,y". For example, clip="10,-4" adds 10 to every
                                // point's x and -4 to every point's y before storing it; fewer
                                // than two parts throws IndexOutOfRangeException.
                                string[] offsets = xmlSpot.clip.Value.Split(',');
                                float offsetX = float.Parse(offsets[0], culture);
                                float offsetY = float.Parse(offsets[1], culture);
                                // The path is created on first use and then reused for the same
                                // hotspot on later images.
                                if (hotspot.PolyPath == null)
                                    hotspot.PolyPath = new AdjustableRegionPath(hotspot.ProjectData);

                                // Points are passed with the file name alone, without its
                                // directory, while point hotspots below are placed by index.
                                string shortFilename = Path.GetFileName(imageAndSpot.imagefileName);

                                foreach (var xmlPoint in xmlSpot.xmlElem.Descendants("point").Select(iv => new {
                                    xmlElem = xmlSpot,
                                    x = iv.Attribute("x").Value,
                                    y = iv.Attribute("y").Value
                                }))
                                {
                                    bool isNew = false;
                                    // The isNew result is not used here; each x and y attribute
                                    // must be present, or .Value throws NullReferenceException.
                                    hotspot.PolyPath.AddPoint(
                                        shortFilename,
                                        new PointF(offsetX + float.Parse(xmlPoint.x, culture), offsetY + float.Parse(xmlPoint.y, culture)),
                                        out isNew);
                                }

                                hotspot.PolyPath.CompleteFigure(false); // want polypath as loaded
                            }
                            else
                            {
                                // Point hotspots are placed by image index, so this index has to
                                // match the one ReadImages assigned; a missing offsetX or offsetY
                                // throws NullReferenceException.
                                hotspot.Add(imageIndex, new HotspotPoint(float.Parse(xmlSpot.offsetX.Value, culture), float.Parse(xmlSpot.offsetY.Value, culture)));
                            }
                        }
                    }
                    // Advances once per listed image, whether or not it has placements. With a.jpg
                    // present, b.jpg missing and c.jpg present, b.jpg is never listed, and c.jpg
                    // gets index 1, matching ReadImages.
                    imageIndex++;
                }
            }

            return outHotspots;
        }

        /// <summary>
        /// Reloads the file from disk into a separate XmlDocument, so the tree used by the other
        /// readers is left untouched.
        /// </summary>
        public XmlDocument ReadTemplateHeader()
        {
            var outDoc = new XmlDocument();
            outDoc.Load(_cfgPath);

            // Clear root node for hotspots and images
            outDoc["config"]["hotspots"].RemoveAll();
            // RemoveAll drops child nodes and attributes, so the rows attribute on images goes as
            // well. If the root is not config or either child is missing, the indexer yields null
            // and this throws NullReferenceException.
            outDoc["config"]["images"].RemoveAll();

            return outDoc;
        }
        #endregion

        #region Convertation utils

        /// <summary>
        /// Convert.ToBoolean accepts "true" or "false" in any letter case, with surrounding
        /// whitespace; anything else, including an empty string, throws FormatException.
        /// </summary>
        private bool XmlToBool(XAttribute xmlAttr, bool defValue)
        {
            if (xmlAttr != null && xmlAttr.Value != null)
                return Convert.ToBoolean(xmlAttr.Value);
            return defValue;
        }

        /// <summary>
        /// A present but empty attribute yields an empty string, not the default.
        /// </summary>
        private string XmlToString(XAttribute xmlAttr, string defValue)
        {
            if (xmlAttr != null && xmlAttr.Value != null)
                return xmlAttr.Value.ToString();
            return defValue;
        }

        private float XmlToFloat(XAttribute xmlAttr, float defValue)
        {
            if (xmlAttr != null && xmlAttr.Value != null)
            {
                // Commas become dots first, so "1,5" parses as 1.5, but "1,000.5" becomes
                // "1.000.5", fails, and the default is returned. No sign or exponent flag is set,
                // so "-0.5" and "1e3" also fall back.
                var style = NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands;
                // The fixed en-US culture makes "." the decimal separator whatever the machine's
                // locale is.
                var culture = CultureInfo.CreateSpecificCulture("en-US");
                float nrAsFloat;
                if (Single.TryParse(xmlAttr.Value.Replace(",", "."), style, culture, out nrAsFloat))
                    return nrAsFloat;
            }
            return defValue;
        }

        /// <summary>
        /// Convert.ToInt32 uses the current culture and accepts a leading sign; empty or
        /// non-integer text throws FormatException, and values outside the Int32 range throw
        /// OverflowException.
        /// </summary>
        private int XmlToInt(XAttribute xmlAttr, int defValue)
        {
            if (xmlAttr != null && xmlAttr.Value != null)
                return Convert.ToInt32(xmlAttr.Value);
            return defValue;
        }

        #endregion
    }
}
