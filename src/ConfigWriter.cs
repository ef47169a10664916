/*
 * Fills in an XML viewer configuration that already holds nodes named config, images, hotspots,
 * userInterface, control, rotation and preloader, taking its values from the project's settings
 * and hotspots. The settings writers find their node by tag name and overwrite its attributes,
 * while WriteImages and WriteHotspots append new child nodes. All methods share the document,
 * project, coordinate system and optional resizer given to the constructor. WriteImages places
 * each hotspot on each frame under its image node, and WriteHotspots writes each hotspot's
 * definition once, linked by the hotspot name. Nothing here saves the document, and each method
 * returns true.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Spotter
{
    /// <summary>
    /// Holds no state between calls apart from the four constructor values. Calling WriteImages or
    /// WriteHotspots twice on the same document therefore appends a second set of nodes.
    /// </summary>
    class ConfigWriter
    {
        private XmlDocument _xmlDoc;
        private Project _project;
        /// <summary>
        /// Assigned to each polygon path in WriteImages before that path's per-frame outline is
        /// read.
        /// </summary>
        private CoordinateSystem _coordSystem;
        /// <summary>
        /// Null means positions are written in source pixels. Otherwise each point goes through the
        /// hotspot's conversion methods with this resizer and the project.
        /// </summary>
        private ImageDraw _resizer;

        /// <summary>
        /// With a resizer, the hotspots are written in the pixels of the frames it drew (the
        /// published frames); without one, in the source images' pixels.
        /// </summary>
        public ConfigWriter(XmlDocument xmlDoc, Project project, CoordinateSystem coordSystem, ImageDraw resizer = null)
        {
            _xmlDoc = xmlDoc;
            _project = project;
            _coordSystem = coordSystem;
            _resizer = resizer;
        }

        /// <summary>
        /// Takes the first userInterface element, which must exist or the cast result is null and
        /// the first SetAttribute throws. Booleans are written as lowercase "true" or "false",
        /// since bool.ToString gives "True" or "False".
        /// </summary>
        public bool WriteUserInterface(UserInterface userInterface)
        {
            XmlElement xmlUserInterface = (XmlElement)_xmlDoc.GetElementsByTagName("userInterface")[0];
            xmlUserInterface.SetAttribute("showArrows", userInterface.showArrows.ToString().ToLower());
            xmlUserInterface.SetAttribute("showTogglePlayButton", userInterface.showTogglePlayButton.ToString().ToLower());
            xmlUserInterface.SetAttribute("showZoomButtons", userInterface.showZoomButtons.ToString().ToLower());
            xmlUserInterface.SetAttribute("showFullScreenButton", userInterface.showFullScreenButton.ToString().ToLower());
            xmlUserInterface.SetAttribute("showHotspotsButton", userInterface.showHotspotsButton.ToString().ToLower());
            xmlUserInterface.SetAttribute("showToolTips", userInterface.showToolTips.ToString().ToLower());
            xmlUserInterface.SetAttribute("showProgressNumbers", userInterface.showProgressNumbers.ToString().ToLower());
            xmlUserInterface.SetAttribute("showFullScreenToolbar", userInterface.showFullScreenToolbar.ToString().ToLower());
            xmlUserInterface.SetAttribute("toolbarBackColor", userInterface.toolbarBackColor);
            // Replacing the comma keeps the value readable when the current culture uses a decimal
            // comma: 0.75 formatted as "0,75" is written as "0.75".
            xmlUserInterface.SetAttribute("toolbarBackAlpha", userInterface.toolbarBackAlpha.ToString().Replace(',', '.'));
            xmlUserInterface.SetAttribute("toolbarAlpha", userInterface.toolbarAlpha.ToString().Replace(',', '.'));
            xmlUserInterface.SetAttribute("toolbarAlign", userInterface.toolbarAlign);
            xmlUserInterface.SetAttribute("fullScreenBackColor", userInterface.fullScreenBackColor);
            xmlUserInterface.SetAttribute("toolbarPosition", userInterface.toolbarPosition.ToString());
            xmlUserInterface.SetAttribute("customCursorClass", userInterface.customCursorClass);
            xmlUserInterface.SetAttribute("viewerHint", userInterface.viewerHint);
            xmlUserInterface.SetAttribute("toolbarAutohide", userInterface.toolbarAutohide.ToString().ToLower());
            xmlUserInterface.SetAttribute("showToolbarOnLoadStart", userInterface.showToolbarOnLoadStart.ToString().ToLower());
            xmlUserInterface.SetAttribute("showProgressPulse", userInterface.showProgressPulse.ToString().ToLower());
            xmlUserInterface.SetAttribute("showProgressBar", userInterface.showProgressBar.ToString().ToLower());
            
            return true;
        }

        /// <summary>
        /// Works on the first control element in the same way as WriteUserInterface: lowercase
        /// booleans and dot decimals for dragSpeed and dragAcceleration. Other numbers are written
        /// with their plain ToString.
        /// </summary>
        public bool WriteControl(Config.Control control)
        {
            XmlElement xmlElement = (XmlElement)_xmlDoc.GetElementsByTagName("control")[0];
            xmlElement.SetAttribute("dragSpeed", control.dragSpeed.ToString().Replace(',', '.'));
            xmlElement.SetAttribute("disableMouseControl", control.disableMouseControl.ToString().ToLower());
            xmlElement.SetAttribute("doubleClickZooms", control.doubleClickZooms.ToString().ToLower());
            xmlElement.SetAttribute("showHighresOnFullScreen", control.showHighresOnFullScreen.ToString().ToLower());
            xmlElement.SetAttribute("mouseHoverDrag", control.mouseHoverDrag.ToString().ToLower());
            xmlElement.SetAttribute("hideHotspotsOnLoad", control.hideHotspotsOnLoad.ToString().ToLower());
            xmlElement.SetAttribute("hideHotspotsOnZoom", control.hideHotspotsOnZoom.ToString().ToLower());
            xmlElement.SetAttribute("rowSensitivity", control.rowSensitivity.ToString());
            xmlElement.SetAttribute("dragSensitivity", control.dragSensitivity.ToString());
            xmlElement.SetAttribute("inBrowserFullScreen", control.inBrowserFullScreen.ToString().ToLower());
            xmlElement.SetAttribute("doubleClickFullscreen", control.doubleClickFullscreen.ToString().ToLower());
            xmlElement.SetAttribute("zoomSteps", control.zoomSteps.ToString());
            xmlElement.SetAttribute("zoomSpeed", control.zoomSpeed.ToString());
            xmlElement.SetAttribute("singleClickZooms", control.singleClickZooms.ToString().ToLower());
            xmlElement.SetAttribute("pauseOnPreload", control.pauseOnPreload.ToString().ToLower());
            xmlElement.SetAttribute("resumePreloadOnHover", control.resumePreloadOnHover.ToString().ToLower());
            xmlElement.SetAttribute("mouseWheelDrag", control.mouseWheelDrag.ToString().ToLower());
            xmlElement.SetAttribute("mouseWheelDragZoomOnly", control.mouseWheelDragZoomOnly.ToString().ToLower());
            xmlElement.SetAttribute("allowRotateInputInZoom", control.allowRotateInputInZoom.ToString().ToLower());
            xmlElement.SetAttribute("allowPanX", control.allowPanX.ToString().ToLower());
            xmlElement.SetAttribute("allowPanY", control.allowPanY.ToString().ToLower());
            xmlElement.SetAttribute("dragAcceleration", control.dragAcceleration.ToString().Replace(',', '.'));
            xmlElement.SetAttribute("centerZoom", control.centerZoom.ToString().ToLower());
            xmlElement.SetAttribute("maxZoom", control.maxZoom.ToString());
                      
            return true;
        }


        /// <summary>
        /// Overwrites the first rotation element. rotate is a string value, lowercased here and
        /// then tested against three literal values below.
        /// </summary>
        public bool WriteRotation(Rotation rotation)
        {
            XmlElement xmlElement = (XmlElement)_xmlDoc.GetElementsByTagName("rotation")[0];
            xmlElement.SetAttribute("firstImage", rotation.firstImage.ToString());
            xmlElement.SetAttribute("rotate", rotation.rotate.ToString().ToLower());
            xmlElement.SetAttribute("rotateDirection", rotation.rotateDirection.ToString());
            xmlElement.SetAttribute("forceDirection", rotation.forceDirection.ToString().ToLower());
            xmlElement.SetAttribute("rotatePeriod", rotation.rotatePeriod.ToString());
            xmlElement.SetAttribute("bounce", rotation.bounce.ToString().ToLower());
            xmlElement.SetAttribute("inertiaRelToDragSpeed", rotation.inertiaRelToDragSpeed.ToString().ToLower());
            xmlElement.SetAttribute("inertiaTimeToStop", rotation.inertiaTimeToStop.ToString());
            xmlElement.SetAttribute("inertiaMaxInterval", rotation.inertiaMaxInterval.ToString());
            xmlElement.SetAttribute("useInertia", rotation.useInertia.ToString().ToLower());
            xmlElement.SetAttribute("flipHorizontalInput", rotation.flipHorizontalInput.ToString().ToLower());
            xmlElement.SetAttribute("flipVerticalInput", rotation.flipVerticalInput.ToString().ToLower());
            xmlElement.SetAttribute("bounceRows", rotation.bounceRows.ToString().ToLower());
            xmlElement.SetAttribute("rowsOnSingleIndex", rotation.rowsOnSingleIndex.ToString().ToLower());
            xmlElement.SetAttribute("flipAxis", rotation.flipAxis.ToString().ToLower());
            xmlElement.SetAttribute("spinOnPageScroll", rotation.spinOnPageScroll.ToString().ToLower());
            xmlElement.SetAttribute("pageScrollFollow", rotation.pageScrollFollow.ToString().ToLower());
            xmlElement.SetAttribute("pageScrollDelay", rotation.pageScrollDelay.ToString().ToLower());
            xmlElement.SetAttribute("pageScrollPeriod", rotation.pageScrollPeriod.ToString().ToLower());
            xmlElement.SetAttribute("autoPlayOnDragRelease", rotation.autoPlayOnDragRelease.ToString().ToLower());

            // The label attribute is kept only when rotate holds something other than "true",
            // "false" or "once". In those three cases any label already on the element is removed
            // rather than left behind.
            if (rotation.rotate != "true" && rotation.rotate != "false" && rotation.rotate != "once")
            {
                xmlElement.SetAttribute("label", rotation.label);
            } else
            {
                xmlElement.RemoveAttribute("label");
            }
            return true;
        }

        /// <summary>
        /// When no preloader image is set, the XML path of image index 0 is used instead. That path
        /// is also stored back into the caller's Preloader object, so later reads of
        /// preloader.image see it.
        /// </summary>
        public bool WritePreloader(Preloader preloader)
        {
            XmlElement xmlPreloader = (XmlElement)_xmlDoc.GetElementsByTagName("preloader")[0];
            if(String.IsNullOrEmpty(preloader.image))
                preloader.image = _project.ImageVault.GetImageXMLPathFromIndex(0);

            xmlPreloader.SetAttribute("image", preloader.image);
            return true;
        }

        

        /// <summary>
        /// Requires the root config element to have an images child. Writes one image node per file
        /// in CombinedFileInfos, in that order. Each image node holds a hotspot node for every spot
        /// that has a position on that frame.
        /// </summary>
        public bool WriteImages(ImageVault imageVault, Hotspots hotspots)
        {
            XmlElement imagesElement = _xmlDoc["config"]["images"];
            // The row count goes on the images element, separate from the per-file nodes appended
            // below.
            imagesElement.SetAttribute("rows", imageVault.ImageRowCount.ToString());

            // Counts files as they are visited, so index is the position of fileInfo in
            // CombinedFileInfos. Labels, delays and point-hotspot positions are looked up by this
            // index.
            int index = 0;
            foreach (FileInfo fileInfo in imageVault.CombinedFileInfos)
            {
                XmlElement xmlImageElement = _xmlDoc.CreateElement("image");
                // The source is the parent folder name plus the file name. A file at
                // C:\proj\frames\a_01.jpg becomes "frames/a_01.jpg".
                xmlImageElement.SetAttribute("src", fileInfo.Directory.Name + "/" + fileInfo.Name);

                // Properties are found by position, not by file name. A null result just leaves
                // the node without a label or delay.
                ImageVault.ImageProperty imageProps = imageVault.GetLabelForImageIndex(index, false);                

                if (imageProps != null) // new ImageVault may not have contained the index key
                {
                    if (!String.IsNullOrEmpty(imageProps.Label))
                        xmlImageElement.SetAttribute("label", imageProps.Label);
                    if (imageProps.Delay > 0) // saving space + default is 0
                        xmlImageElement.SetAttribute("delay", imageProps.Delay.ToString());
                }

                // write hotspots
                foreach (Hotspot hotspot in hotspots.AllSpots.Values)
                {
                    XmlElement hotspotElement = _xmlDoc.CreateElement("hotspot");
                    // source carries the hotspot name, the same value WriteHotspots writes as id.
                    hotspotElement.SetAttribute("source", hotspot.Name);

                    if (hotspot.IsPoly)
                    {
                        // create complex polygon hotspot. A polygon spot with no outline yet (a
                        // copy, or one read back without any) has no path and no node here.
                        if (hotspot.PolyPath == null) continue;
                        // The path gets this writer's coordinate system before its outline for the
                        // current file is read.
                        hotspot.PolyPath.CoordSystem = this._coordSystem;
                        // Polygon outlines are keyed by file name, unlike point positions, which
                        // are keyed by index. A null result means this frame has no outline, so
                        // the hotspot node built above is dropped without being appended.
                        AdjustableRegionFrameInfo polyInfo = hotspot.PolyPath.GetFrameInfo(fileInfo.Name);
                        if (polyInfo == null) continue;                        
                        if (_resizer != null)
                        {
                            // The corner takes the crop offset, the points (relative to it) only the scale.
                            PointF corner = hotspot.ConvertPointToOutputCoordinates(polyInfo.Bounds.Location, _resizer, _project);
                            // Only the location of the bounds changes; width and height are kept
                            // as read.
                            polyInfo.Bounds = new RectangleF(corner, polyInfo.Bounds.Size);
                            for (int i = 0; i < polyInfo.Points.Count; i++)
                                polyInfo.Points[i] = hotspot.ConvertPointToOutputCoordinates(polyInfo.Points[i], _resizer, _project, false);
                        }

                        // The clip is the bounding box as x,y,width,height. With no resizer and
                        // bounds at (10, 20) of size 50x40, it reads "10,20,50,40".
                        hotspotElement.SetAttribute("clip", string.Format("{0},{1},{2},{3}", polyInfo.Bounds.X, polyInfo.Bounds.Y, polyInfo.Bounds.Width, polyInfo.Bounds.Height));
                        // Each outline vertex becomes a point child, in list order, with
                        // dot-decimal coordinates.
                        polyInfo.Points.ForEach((point) =>
                        {
                            XmlElement _point = _xmlDoc.CreateElement("point");
                            _point.SetAttribute("x", point.X.ToString().Replace(',', '.'));
                            _point.SetAttribute("y", point.Y.ToString().Replace(',', '.'));
                            hotspotElement.AppendChild(_point);
                        });                        
                    }
                    else {
                        // check for point
                        if (!hotspot.ContainsKey(index)) continue;

                        // create default XY hotspot
                        PointF point = _resizer == null ? new PointF(hotspot[index].X, hotspot[index].Y) : hotspot.ConvertToOutputCoordinates(index, _resizer, _project);
                        hotspotElement.SetAttribute("offsetX", point.X.ToString().Replace(',', '.'));
                        hotspotElement.SetAttribute("offsetY", point.Y.ToString().Replace(',', '.'));
                    }

                    // Point hotspots that pass the index check, and polygon hotspots that have an
                    // outline for this frame, reach this append. The continue statements above
                    // skip it.
                    xmlImageElement.AppendChild(hotspotElement);
                }

                imagesElement.AppendChild(xmlImageElement);
                // The index advances once per file, after all hotspots for that file are written,
                // to stay in step with the enumeration.
                index++;
            }
            return true;
        }

        /// <summary>
        /// Appends one hotspot definition per spot to config/hotspots, plus a spotinfo child
        /// holding its content and click settings. Most attributes are written only when they
        /// differ from the Hotspot constants, or when a flag or string is set, which keeps unset
        /// options out of the output.
        /// </summary>
        public bool WriteHotspots(Hotspots hotspots)
        {
            foreach (Hotspot hotspot in hotspots.AllSpots.Values)
            {
                XmlElement xhsElement = _xmlDoc.CreateElement("hotspot");
                xhsElement.SetAttribute("id", hotspot.Name);

                xhsElement.SetAttribute("renderMode", hotspot.RenderMode.ToString().ToLower());

                // indicator                
                if (!hotspot.IsPoly && hotspot.IndicatorImage != null)
                    xhsElement.SetAttribute("indicatorImage", hotspot.IndicatorImage);

                // disabled
                if (hotspot.Disabled) xhsElement.SetAttribute("disabled", hotspot.Disabled.ToString().ToLower());
                // Activate on click
                if (hotspot.ActivateOnClick) xhsElement.SetAttribute("activateOnClick", hotspot.ActivateOnClick.ToString().ToLower());
                // Deactivate on click
                if (hotspot.DeactivateOnClick) xhsElement.SetAttribute("deactivateOnClick", hotspot.DeactivateOnClick.ToString().ToLower());                
                // effects
                if (!string.IsNullOrEmpty(hotspot.Effects)) xhsElement.SetAttribute("effects", hotspot.Effects.ToString());
                // Always active
                if (hotspot.AlwaysActive > 0) xhsElement.SetAttribute("alwaysActive", hotspot.AlwaysActive.ToString());
                // Content Fade-In
                if (hotspot.ContentFadeIn != Hotspot.constContentFadeIn) xhsElement.SetAttribute("contentFadeIn", hotspot.ContentFadeIn.ToString());
                // Content Fade-Out
                if (hotspot.ContentFadeOut != Hotspot.constContentFadeOut) xhsElement.SetAttribute("contentFadeOut", hotspot.ContentFadeOut.ToString());

                // wrap
                if (!hotspot.Wrap) xhsElement.SetAttribute("wrap", hotspot.Wrap.ToString().ToLower());
                // minIndicatorScale
                if (hotspot.MinIndicatorScale != Hotspot.constMinIndicatorScale) xhsElement.SetAttribute("minIndicatorScale", hotspot.MinIndicatorScale.ToString());

                // write margin, align
                if (hotspot.HasContent && (hotspot.RenderMode == 1 || hotspot.RenderMode == 2 || hotspot.RenderMode == 0))
                {
                    // Setting either align or margin writes both attributes, so one of them may be
                    // written as an empty string. Only when both are empty do explicit offsets
                    // take their place.
                    if (hotspot.Align.Length > 0 || hotspot.Margin.Length > 0)
                    {
                        xhsElement.SetAttribute("margin", hotspot.Margin);
                        xhsElement.SetAttribute("align", hotspot.Align);
                    }
                    else
                    {
                        // Render mode 0 gets no offsets at all. Modes 1 and 2 get offsetX and
                        // offsetY from the hotspot.
                        if (hotspot.RenderMode != 0)
                        {
                            xhsElement.SetAttribute("offsetX", hotspot.OffsetX.ToString());
                            xhsElement.SetAttribute("offsetY", hotspot.OffsetY.ToString());
                        }
                    }
                }

                // write clip polygon style
                if (hotspot.IsPoly)
                    xhsElement.SetAttribute("clipStyle", string.Format("{0},{1},{2},{3}", hotspot.PolyStyles.InactiveBackground, hotspot.PolyStyles.InactiveOpacity, hotspot.PolyStyles.ActiveBackground, hotspot.PolyStyles.ActiveOpacity));

                // write spotinfo node
                XmlElement xhsInfoElement = _xmlDoc.CreateElement("spotinfo");

                // write rollover image
                if (hotspot.RolloverImgPath.Length > 0)
                {
                    // The rollover image is copied into a spots folder inside the project's
                    // original-image folder. The src built below points into that same folder.
                    hotspot.CopyImageToProjectFolder(_project.ProjectOrigImagePath + System.IO.Path.DirectorySeparatorChar + "spots");
                    DirectoryInfo origImageDir = new DirectoryInfo(_project.ProjectOrigImagePath);
                    // The src is relative: the folder's own name, then spots and the file name. An
                    // original folder named "images" with rollover C:\pics\tip.png gives
                    // "images/spots/tip.png".
                    xhsInfoElement.SetAttribute("src", origImageDir.Name + "/spots/" + System.IO.Path.GetFileName(hotspot.RolloverImgPath));                    
                    // "transparent" is treated as no background, so no imgBkColor is written.
                    if (hotspot.RolloverImageBckColor != "transparent") xhsInfoElement.SetAttribute("imgBkColor", hotspot.RolloverImageBckColor);

                    // For a lightbox image, only the three lbx flags apply. The image size options
                    // in the other branch are not written.
                    if (hotspot.RenderMode == Spotter.Config.RenderMode.lightbox)
                    {
                        // lbxShowClose and lbxClickActive are written only when false, and
                        // lbxBackCover only when true.
                        if (!hotspot.LightboxShowClose) xhsInfoElement.SetAttribute("lbxShowClose", hotspot.LightboxShowClose.ToString().ToLower());
                        if (hotspot.LightboxBackCover) xhsInfoElement.SetAttribute("lbxBackCover", hotspot.LightboxBackCover.ToString().ToLower());
                        if (!hotspot.LightboxClickActive) xhsInfoElement.SetAttribute("lbxClickActive", hotspot.LightboxClickActive.ToString().ToLower());
                    }
                    else
                    {
                        // Width values of zero or less are left out, as is imgNoScale when it is
                        // false.
                        if (hotspot.RolloverImageWidth > 0) xhsInfoElement.SetAttribute("imgWidth", hotspot.RolloverImageWidth.ToString());
                        if (hotspot.RolloverImageWidthMin > 0) xhsInfoElement.SetAttribute("imgWidthMin", hotspot.RolloverImageWidthMin.ToString());
                        if (hotspot.RolloverImageNoScale) xhsInfoElement.SetAttribute("imgNoScale", hotspot.RolloverImageNoScale.ToString().ToLower());
                    }
                }
                else if (hotspot.RenderMode == Spotter.Config.RenderMode.lightbox && string.IsNullOrEmpty(hotspot.RolloverCDATA))
                {
                    // This branch runs only for a lightbox with neither a rollover image nor CDATA
                    // content.
                    if (!string.IsNullOrEmpty(hotspot.LightboxPosition)) xhsInfoElement.SetAttribute("lbxPosition", hotspot.LightboxPosition);
                    // A transparent close colour is written as lbxShowClose="false" instead of a
                    // colour.
                    if (hotspot.LightboxCloseColor != "transparent") xhsInfoElement.SetAttribute("lbxCloseColor", hotspot.LightboxCloseColor);
                    else xhsInfoElement.SetAttribute("lbxShowClose", "false");
                }

                // write rollover text
                if (hotspot.RolloverCDATA.Length > 0)
                {
                    // CDATA content takes precedence over plain text. It goes into a cdata child
                    // as a CDATA section, so any markup it contains is kept unescaped.
                    XmlElement xmlSpotinfo = _xmlDoc.CreateElement("cdata");
                    XmlCDataSection cdata = _xmlDoc.CreateCDataSection(hotspot.RolloverCDATA);
                    xmlSpotinfo.AppendChild(cdata);
                    xhsInfoElement.AppendChild(xmlSpotinfo);
                }
                else if (hotspot.RolloverText.Length > 0)
                {
                    // The txt attribute is only used when there is no CDATA. css is written only
                    // alongside it.
                    xhsInfoElement.SetAttribute("txt", hotspot.RolloverText);
                    if (hotspot.RolloverTxtCSS.Length > 0) xhsInfoElement.SetAttribute("css", hotspot.RolloverTxtCSS.ToString());
                }

                // url, url target
                if (hotspot.URL.Length > 0 && hotspot.ClickAction == Hotspot.ActionType.None)
                {
                    // A URL is written only when no click action is set. Once a click action
                    // exists, the URL is not written and the action data is written instead.
                    xhsInfoElement.SetAttribute("url", hotspot.URL);
                    xhsInfoElement.SetAttribute("urlTarget", hotspot.UrlTarget.ToString());
                }
                else if (hotspot.ClickAction != Hotspot.ActionType.None)
                {
                    // The action is written as its enum's integer value, not its name.
                    xhsInfoElement.SetAttribute("clickAction", ((int)hotspot.ClickAction).ToString());
                    if (!string.IsNullOrEmpty(hotspot.ClickData))
                    {
                        xhsInfoElement.SetAttribute("clickData", hotspot.ClickData);
                        // clickDataParam is written only when clickData is non-empty.
                        if (!string.IsNullOrEmpty(hotspot.ClickDataParam)) xhsInfoElement.SetAttribute("clickDataParam", hotspot.ClickDataParam);
                    }
                }

                // write lightbox URL
                if (hotspot.HasContent && !string.IsNullOrEmpty(hotspot.Link)) xhsInfoElement.SetAttribute("link", hotspot.Link);

                // The spotinfo element is appended even when no attribute or child was added to
                // it.
                xhsElement.AppendChild(xhsInfoElement);
                _xmlDoc["config"]["hotspots"].AppendChild(xhsElement);
            }
            return true;
        }
    }
}
