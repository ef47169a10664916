using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Spotter
{
    /// <summary>
    /// This class is a container of figures (independantly closed canvas)
    /// </summary>
    public class ImageEffectPath : IImageEffect, IXmlPersist, IImagePathEffect, IMouseHitTarget
    {
        /// <summary>
        /// Figures are a predefined set of points enclosing an are
        /// </summary>
        private List<ImageEffectPathFigure> _allPathFigures = new List<ImageEffectPathFigure>();

        /// <summary>
        /// Sample value for gaussian blur feathering
        /// </summary>
        private float _feather = 1;

        /// <summary>
        /// Storing the current path figure being added to this path
        /// </summary>
        private ImageEffectPathFigure _currPathFigure = null;

        /// <summary>
        /// This effect only works in this coordinate system
        /// </summary>
        private CoordinateSystem _coordSystem;

        /// <summary>
        /// Is this path being selected on screen?
        /// </summary>
        private bool _selected = true;

        #region Constructor

        /// <summary>
        /// Starts as an unfinished, unlocked, unnamed path that is shown in preview and fills with
        /// opaque white until the caller sets otherwise.
        /// </summary>
        public ImageEffectPath()
        {
            Preview = true;
            IsFinished = false;
            InversePath = false;
            FillColor = Color.White;
            Locked = false;
            Name = string.Empty;
        }
        #endregion

        #region ImageEffectPath Implementation
        /// <summary>
        /// Checks if the provided point in on any figures (with inflation)
        /// </summary>
        /// <param name="point">point to verify</param>
        /// <returns>true if point is on a path</returns>
        public bool HitTest(PointF point, string imageHandle)
        {
            // An unfinished path is still being drawn, so it never reports a hit, even when a
            // point lies on one of its figures.
            if (!IsFinished) return false;
            bool returnValue = false;
            // Every figure is tested rather than stopping at the first hit, so each figure's
            // HitTest runs for every call.
            foreach (ImageEffectPathFigure fig in _allPathFigures)
            {
                if (fig.HitTest(point, imageHandle)) returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Sets all figures to the new coordinate provided (used for move)
        /// </summary>
        /// <param name="screenCoord"></param>
        public void SetScreenPosition(PointF screenCoord, string imageHandle)
        {
            // A locked path ignores moves entirely; no figure is repositioned.
            if (Locked) return;
            foreach (ImageEffectPathFigure fig in _allPathFigures)
            {
                fig.SetScreenPosition(screenCoord, imageHandle);
            }
        }

        /// <summary>
        /// This path is a path effect
        /// </summary>
        public ImagePathEffectType Type => ImagePathEffectType.ClippingPath;

        /// <summary>
        /// Prevents any further editing of this path
        /// </summary>
        public void FinishPath()
        {
            // Any figure still being drawn is closed first, so a finished path holds no open
            // figure.
            CompleteFigure(false);
            IsFinished = true;
        }

        /// <summary>
        /// Propagates all baked coordinates into global coordinates for this image
        /// </summary>
        /// <param name="imageHandle"></param>
        public void PropagatePath(string imageHandle)
        {
            // Only finished paths propagate their coordinates; calling this during drawing does
            // nothing.
            if (!IsFinished) return;
            foreach (ImageEffectPathFigure fig in _allPathFigures)
            {
                fig.Propagate(imageHandle);
            }
        }

        /// <summary>
        /// Adds a point to the figure in progress. If the add completes the figure, then
        /// figureCompleted is set as true
        /// </summary>
        /// <param name="point">image pixel coordinate to add</param>
        /// <param name="figureCompleted">will be set to true if figure was completed</param>
        public void AddPoint(string imageHandle, PointF point, out bool figureCompleted)
        {
            // A new figure is created lazily on the first point after the previous one completed
            // or was dropped, and it is added to the list straight away so it paints while in
            // progress.
            figureCompleted = false;
            // if not currently creating a figure, create the new one and add it to the collection
            if (_currPathFigure == null)
            {
                ImageEffectPathFigure ipf = new ImageEffectPathFigure(imageHandle);
                _allPathFigures.Add(ipf);
                _currPathFigure = ipf;
            }
            _currPathFigure.AddPoint(imageHandle, point);
            // Once the figure closes, the current reference is cleared so the next point starts a
            // new figure.
            if (_currPathFigure.IsComplete)
            {
                figureCompleted = true;
                _currPathFigure = null;
            }
            // Drops the figure again if the added point left it with no points.
            VerifyRemoveFigure();
        }

        /// <summary>
        /// Set the drop point for the final point in the completed figure
        /// </summary>
        /// <param name="point">target of the move</param>
        public void SetDropTarget(PointF point)
        {
            // Only applies while a figure is in progress; after completion the current figure is
            // null and this does nothing.
            if (_currPathFigure != null) _currPathFigure.SetDropTarget(point);
        }

        /// <summary>
        /// Rollback the final drop point of the completed figure
        /// </summary>
        public void RollbackDropTarget()
        {
            if (_currPathFigure != null) _currPathFigure.RollbackDropTarget();
            // Rolling back can leave the figure empty, in which case it is removed and disposed.
            VerifyRemoveFigure();
        }

        /// <summary>
        /// Removes the first completed figure that is selected
        /// </summary>
        /// <param name="imageHandle"></param>
        public void RemoveSelectedFigure(string imageHandle)
        {
            // Only the first complete and selected figure is removed. If none matches,
            // figureToRemove stays null, and removing null from the list changes nothing.
            ImageEffectPathFigure figureToRemove = null;
            foreach (ImageEffectPathFigure fig in _allPathFigures)
            {
                if (fig.IsComplete && fig.Selected)
                {
                    fig.Cancel();
                    fig.Dispose();
                    figureToRemove = fig;
                    break;
                }
            }
            _allPathFigures.Remove(figureToRemove);
            // Clears the current figure only if it was the one removed, so a later AddPoint cannot
            // reach a disposed figure.
            if (_currPathFigure == figureToRemove) _currPathFigure = null;
        }

        /// <summary>
        /// Completes a figure by adding the last two points (currPoint and startPoint)
        /// if figure is already complete, does nothing
        /// </summary>
        public void CompleteFigure(bool autoSelect)
        {
            // With no figure in progress this only clears state; autoSelect is not used here.
            if (_currPathFigure != null)
            {
                // complete figure: add current point and go back to beginning
                _currPathFigure.Complete(false);
            }
            // Runs before the reference is cleared so an empty figure is still removed from the
            // list and disposed.
            VerifyRemoveFigure();
            _currPathFigure = null;
        }

        /// <summary>
        /// Cancels any figure in progress
        /// </summary>
        public void CancelFigureProgress()
        {
            // The cancelled figure stays current unless cancelling emptied it; then the check
            // below removes it.
            if (_currPathFigure != null) _currPathFigure.Cancel();
            VerifyRemoveFigure();
        }

        /// <summary>
        /// Figure count
        /// </summary>
        public int FigureCount => _allPathFigures.Count();

        /// <summary>
        /// Feather level for gaussian blur
        /// </summary>
        public float Feather
        {
            get => _feather;
            set => _feather = value;
        }

        /// <summary>
        /// Color of the fill for the path
        /// </summary>
        public Color FillColor { get; set; }

        /// <summary>
        /// Path is locked to not user changes
        /// </summary>
        public bool Locked { get; set; }

        /// <summary>
        /// Indicates this path should only work in a specific coordinate system when painting
        /// </summary>
        public CoordinateSystem CoordSystem
        {
            get => _coordSystem;
            set
            {
                // The new system is pushed to the figures that exist now. Figures added later do
                // not get it from this setter.
                _coordSystem = value;
                // push this down to the figures
                foreach (var figure in _allPathFigures)
                {
                    figure.CoordSystem = _coordSystem;
                }
            }
        }


        #endregion

        #region IMouseHitTarget implementation
        /// <summary>
        /// If the path is being selected
        /// </summary>
        public bool Selected
        {
            get => _selected;
            set {
                _selected = value;
                // The handler is raised only when the path becomes selected; deselecting raises
                // nothing.
                if (_selected && _selectedEvent != null)
                {
                    _selectedEvent(this);
                }
            }
        }

        /// <summary>
        /// Calls selected event event handler
        /// </summary>
        private event System.Action<IImagePathEffect> _selectedEvent;

        /// <summary>
        /// OnSelect action
        /// </summary>
#pragma warning disable 67
        public event System.Action<IImagePathEffect> OnSelected
        {
            add
            {
                _selectedEvent += value;
            }
            remove
            {
                _selectedEvent -= value;
            }
        }

        /// <summary>
        /// Is this complete for this image handle?
        /// </summary>
        public bool IsCompleteForImage(string imageHandle)
        {
            // Always returns false, whatever the image handle.
            return false;
        }

        /// <summary>
        /// Is this path completed with all points
        /// </summary>
        public bool IsFinished { get; set; }

        /// <summary>
        /// Inverses the fill colors
        /// </summary>
        public bool InversePath { get; set; }

        /// <summary>
        /// Calls selected event event handler
        /// </summary>
        private event System.Action<IImagePathEffect> _deletedEvent;

        /// <summary>
        /// Event handler for deletion
        /// </summary>
        public event System.Action<IImagePathEffect> OnDeleted
        {
            add
            {
                _deletedEvent += value;
            }
            remove
            {
                _deletedEvent -= value;
            }
        }

        /// <summary>
        /// Paint the selected figure path to the provided image
        /// </summary>
        /// <param name="g">Graphic to draw to</param>
        public void PaintOutline(Graphics g, string imageHandle)
        {
            // A finished and selected path draws its figures as completed outlines; otherwise the
            // in-progress style is used, even for a finished path that is not selected.
            if (IsFinished && Selected)
            {
                foreach (ImageEffectPathFigure figure in _allPathFigures)
                {
                    // Bounds are refreshed only for figures present in this image, but every
                    // figure is asked to draw.
                    if (figure.PresentInImage(imageHandle)) figure.UpdateBounds();
                    figure.DrawCompletedFigure(g, imageHandle);
                }
            }
            else
            {
                foreach (ImageEffectPathFigure figure in _allPathFigures)
                {
                    if (figure.PresentInImage(imageHandle)) figure.UpdateBounds();
                    figure.DrawInProgressFigure(g, imageHandle);
                }
            }
        }
        #endregion

        #region IImageEffect
        public bool RenderEffect(string imageHandle, Bitmap bitmap, Bitmap copyBitmap)
        {
            // Fills straight onto the target bitmap; copyBitmap is not used by this effect.
            Graphics graphics = Graphics.FromImage(bitmap);
            ApplyEffect(graphics, imageHandle, bitmap);
            graphics.Dispose();
            return true;
        }

        public bool Preview { get; set; }

        /// <summary>
        /// Ordering value reported through IImageEffect: 1 here, against 0 for sharpen, 8 for
        /// colour balance and 9 for levels.
        /// </summary>
        public int Order => 1;

        public string Name { get; set; }

        #endregion

        #region IDisposable implementation

        /// <summary>
        /// Free up resources by cleaning up GraphicsPath
        /// </summary>
        public void Dispose()
        {
            // dispose path resources
            foreach (ImageEffectPathFigure figure in _allPathFigures)
            {
                // Figures are disposed but stay in the list.
                figure.Dispose();
            }

            // dispose event
            if (_deletedEvent != null)

            {
                // The deleted handlers are raised as part of disposal, so disposing the path is
                // what announces its removal.
                _deletedEvent(this);
            }
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Helper to move the figure to the trash bin
        /// </summary>
        private void VerifyRemoveFigure()
        {
            // if the current path figure has no more points, remove it
            if (_currPathFigure != null && _currPathFigure.Count <= 0)
            {
                // The figure is taken out of the list before it is disposed, so later paints and
                // renders never see it.
                _allPathFigures.Remove(_currPathFigure);
                // dispose and kill the current figure
                _currPathFigure.Dispose();
                _currPathFigure = null;
            }
        }

        // comparison of two paths to see how many points
        private bool ComparePath(GraphicsPath p1, GraphicsPath p2)
        {
            // Paths are equal only if they have the same number of points and the points match in
            // order.
            if (p1.PathPoints.Count() != p2.PathPoints.Count()) return false;
            int index = 0;
            foreach (PointF loc in p1.PathPoints)
            {
                if (p2.PathPoints[index++] != loc) return false;
            }
            return true;
        }


        #region Render Effects

        /// <summary>
        /// Fills the completed figures of this path with the fill color on the provided bitmap.
        /// </summary>
        /// <param name="g">graphics buffer</param>
        /// <param name="imageHandle">image the figures belong to</param>
        /// <param name="image">image to apply to</param>
        private void ApplyEffect(Graphics g, string imageHandle, Bitmap image)
        {
            // prepare the graphics, path and scratch bitmap
            var path = new GraphicsPath();
            // for each of the figures, fill the paths with the fill color
            foreach (ImageEffectPathFigure figure in _allPathFigures)
            {
                // Only complete figures present in this image are filled; a figure still being
                // drawn never changes the bitmap.
                if (figure.PresentInImage(imageHandle) && figure.IsComplete)
                {
                    figure.UpdateBounds();
                    path.AddPath(figure.CombinedFillPath, false);
                }
            }
            // Nothing to draw returns before any graphics settings or brush are touched. This
            // holds even when InversePath is set, so an inverse path with no figures fills
            // nothing.
            if (path.PointCount <= 0) { path.Dispose(); return; }
            // Flattening turns curves into line segments, so the Region and the outline below work
            // on the same polygon.
            path.Flatten();
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;
            // if transparent value for fill, then we erase everything
            if (FillColor.A == 0) g.CompositingMode = CompositingMode.SourceCopy;
            var brush = new SolidBrush(FillColor);
            if (InversePath)
            {
                // if the path is to be inversed, then create a large region and XOR it with the path to fill inverse
                Region region = new Region(new Rectangle(0,0,image.Width,image.Height));
                using (Region pathRegion = new Region(path)) region.Xor(pathRegion);
                g.FillRegion(brush, region);
                region.Dispose();
            }
            else
            {
                g.FillPath(brush, path);
            }
            brush.Dispose();
            // The soft border is skipped when erasing, since drawing transparent strokes with
            // SourceCopy would also erase the border band.
            if (FillColor.A != 0) DrawAntialisedBorder(g, path);
            path.Dispose();
        }

        // draw antialised border
        private void DrawAntialisedBorder(Graphics g, GraphicsPath path)
        {
            // pick up the antialising effect
            g.SmoothingMode = SmoothingMode.HighQuality;


            // A wide stroke at alpha 70 followed by a narrow one at alpha 140 gives a two-step
            // soft edge over the hard fill edge.
            Pen outlinePen = new Pen(Color.FromArgb(70, FillColor), 2);
            outlinePen.EndCap = LineCap.Round;
            outlinePen.StartCap = LineCap.Round;
            outlinePen.LineJoin = LineJoin.Round;
            g.DrawPath(outlinePen, path);
            outlinePen.Dispose();
            // one more time to fill the stroke
            Pen outlinePen2 = new Pen(Color.FromArgb(140, FillColor), 1);
            outlinePen2.EndCap = LineCap.Round;
            outlinePen2.StartCap = LineCap.Round;
            outlinePen2.LineJoin = LineJoin.Round;
            g.DrawPath(outlinePen2, path);
            outlinePen2.Dispose();
        }
        #endregion
        #endregion

        #region IXmlPersist
        /// <summary>
        /// Converts this effect to an XML element for saving
        /// </summary>
        /// <param name="xmlDocument">parent XML document</param>
        /// <param name="xmlParent">parent XML element to add values to</param>
        public void SaveToXml(XmlDocument xmlDocument, XmlElement xmlParent)
        {
            // Unfinished paths write nothing at all, not even the type element, so a path still
            // being drawn is not saved.
            if (!IsFinished) return;
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "type", this);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "name", Name);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "inverse", InversePath);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "fillcolor", FillColor.ToArgb());
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "locked", Locked);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "preview", Preview);
            // now for each of the figures in the list, create another sub-tree setting
            XmlElement figuresElement = xmlDocument.CreateElement("figures");
            xmlParent.AppendChild(figuresElement);
            foreach (ImageEffectPathFigure fig in _allPathFigures)
            {
                XmlElement ipfEl = xmlDocument.CreateElement("figureItem");
                figuresElement.AppendChild(ipfEl);
                fig.SaveToXml(xmlDocument, ipfEl);
            }
        }

        /// <summary>
        /// Loads XML values into this effect
        /// </summary>
        /// <param name="xmlParent">source XElement to decode values from</param>
        public void LoadFromXml(XElement xmlParent)
        {
            // load data
            XElement elem;
            Name = XmlHelpers.XmlElementToString(xmlParent, "name", string.Empty, out elem);
            InversePath = XmlHelpers.XmlElementToBool(xmlParent, "inverse", false, out elem);
            // A missing fillcolor loads as ARGB 0, which is fully transparent and turns the path
            // into an eraser.
            FillColor = XmlHelpers.XmlElementToColor(xmlParent, "fillcolor", 0, out elem);
            Locked = XmlHelpers.XmlElementToBool(xmlParent, "locked", false, out elem);
            Preview = XmlHelpers.XmlElementToBool(xmlParent, "preview", true, out elem);
            // Loaded paths are always treated as finished, since only finished paths are saved.
            IsFinished = true;
            // Descendants finds figureItem elements at any depth, not only directly under
            // "figures".
            foreach (XElement el in xmlParent.Descendants("figureItem"))
            {
                // create image path: but this allows for polymorphism
                var figureTypeName = XmlHelpers.XmlElementToString(el, "type", string.Empty, out elem);
                // The type name comes from the file and must resolve in this assembly; the true
                // argument makes an unknown name throw rather than return null.
                Type figureType = Assembly.GetExecutingAssembly().GetType(figureTypeName, true);
                // Only types that are both figures and persistable get instantiated. This keeps a
                // project file from creating an arbitrary type.
                if (!typeof(ImageEffectPathFigure).IsAssignableFrom(figureType) || !typeof(IXmlPersist).IsAssignableFrom(figureType))
                {
                    throw new TypeLoadException("Unsupported figure type: " + figureTypeName);
                }
                // The figure type needs a public parameterless constructor for Activator to build
                // it.
                IXmlPersist ipf = Activator.CreateInstance(figureType) as IXmlPersist;
                ipf.LoadFromXml(el);
                _allPathFigures.Add(ipf as ImageEffectPathFigure);
            }
        }

        /// <summary>
        /// Convert the effect from a converted path to a user one
        /// </summary>
        /// <param name="projectPath"></param>
        public void FixResourcePath(string projectPath)
        {
            // not needed in this class
        }
        #endregion
    }
}
