/*
 * Holds one polygon as a list of vertices in real coordinates, together with the image handles it
 * appears on, and builds two closed GraphicsPaths from it: an outline in screen coordinates for
 * drawing and hit testing, and a fill path in image coordinates. AddPoint and SetDropTarget build
 * a figure, and Complete finishes it. HitTest then selects a grip or the whole shape,
 * SetScreenPosition moves it, and UpdateBounds must run afterwards to rebuild both paths.
 * CoordSystem must be set before any call that translates points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Spotter
{
    /// <summary>
    /// Deriving from List makes the vertices the list items themselves, so Add, Clear and RemoveAt
    /// change the shape directly.
    /// </summary>
    class ImageEffectPathFigure : List<ImageEffectPathPoint>, IXmlPersist
    {
        bool _selected = false;
        List<string> _imageHangles = new List<string>();
        /// <summary>
        /// Pending centre of a moved figure in real coordinates; (-1, -1) means no move is pending,
        /// and UpdateBounds then leaves the paths where the vertices put them.
        /// </summary>
        PointF _position = new PointF(-1, -1);
        /// <summary>
        /// Distance from the outline bounds centre to the grab point, so that a dragged figure
        /// keeps that point under the cursor.
        /// </summary>
        PointF _dragOffset = new PointF(-1, -1);
        /// <summary>
        /// End of the rubber-band line drawn from the last vertex while the figure is in progress;
        /// (-1, -1) hides that line.
        /// </summary>
        PointF _dropTarget = new PointF(-1, -1);
        GraphicsPath _combinedFillPath = new GraphicsPath();
        GraphicsPath _combinedOutlinePath = new GraphicsPath();
        /// <summary>
        /// Index into the outline path points of the grip found by the last HitTest, or -1 when no
        /// grip was hit.
        /// </summary>
        int _selectedGripIndex = -1;

        public ImageEffectPathFigure() { }

        public ImageEffectPathFigure(string imageHandle)
        {
            _imageHangles.Add(imageHandle);
            IsComplete = false;
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        public bool IsComplete { get; set; }

        #region Public methods

        public GraphicsPath CombinedFillPath
        {
            get { return _combinedFillPath; }
        }

        public CoordinateSystem CoordSystem { get; set; }

        public void AddPoint(string imageHandle, PointF point)
        {
            // With at least three vertices, a click inside the 20 by 20 square around the first
            // vertex closes the figure instead of adding a point. For a first vertex at (50, 50),
            // a click at (58, 45) completes and selects the figure, and that click is not added.
            if (this.Count >= 3)
            {
                PointF firstPoint = this.First().Point;
                RectangleF firstPointRect = new RectangleF(firstPoint.X - 10, firstPoint.Y - 10, 20, 20);
                if (firstPointRect.Contains(point))
                {
                    this.Complete(true);
                    return;
                }
            }

            // A click within 2 units of an existing vertex is ignored, so a repeated click on the
            // same spot adds no duplicate vertex.
            foreach (var item in this)
            {
                RectangleF pointRect = new RectangleF(item.Point.X - 2, item.Point.Y - 2, 4, 4);
                if (pointRect.Contains(point))
                    return;
            }

            this.Add(new ImageEffectPathPoint(point));
        }

        public void Propagate(string imageHandle)
        {
            if (PresentInImage(imageHandle))
            {
                return;
            }

            _imageHangles.Add(imageHandle);
        }

        public bool PresentInImage(string imageHangle)
        {
            return _imageHangles.Contains(imageHangle);
        }

        public void Complete(bool autoSelect = false)
        {
            // Fewer than three vertices cannot form a polygon, so the figure is emptied instead of
            // being marked complete.
            if (this.Count < 3)
            {
                this.Clear();
                return;
            }

            _dropTarget = new PointF(-1, -1);
            this.IsComplete = true;
            if (autoSelect)
                _selected = true;
            // Paths are rebuilt only when a coordinate system is present, because UpdateBounds
            // translates every vertex through it.
            if (this.CoordSystem != null)
                this.UpdateBounds();
        }

        public void Cancel()
        {
            this.IsComplete = false;
            this.Clear();
        }

        public void Dispose()
        {
            if (_combinedFillPath != null)
                _combinedFillPath.Dispose();
            if (_combinedOutlinePath != null)
                _combinedOutlinePath.Dispose();
        }

        public void SetDropTarget(PointF point)
        {
            if (this.Count > 0)
            {
                _dropTarget = point;
            }
        }

        public void RollbackDropTarget()
        {
            // Steps back one vertex: the removed last vertex becomes the drop target, so the
            // rubber band now starts from the vertex before it. With one vertex or none, Complete
            // runs instead, and it clears the figure because it has fewer than three vertices.
            if (this.Count > 1)
            {
                PointF lastPoint = this.Last().Point;
                this.RemoveAt(this.Count - 1);
                SetDropTarget(lastPoint);
            }
            else
            {
                Complete(true);
            }
        }

        public RectangleF GetOutlineBounds()
        {
            return _combinedOutlinePath.GetBounds();
        }

        public PointF[] GetOutlinePoints()
        {
            return _combinedOutlinePath.PathPoints;
        }

        public bool HitTest(PointF point, string imageHandle)
        {
            // The grip index is reset on every call, so one hit test's grip never carries into the
            // next.
            _selectedGripIndex = -1;
            if (!PresentInImage(imageHandle))
            {
                _selected = false;
                return false;
            }

            PointF[] points = _combinedOutlinePath.PathPoints;
            // Grips are 10 by 10 squares centred on each outline point, and the first one that
            // contains the point wins.
            for (int index = 0; index < points.Length; index++)
            {
                RectangleF gripRect = GetGripRectForPoint(points[index]);
                if (gripRect.Contains(point))
                {
                    _selectedGripIndex = index;

                    break;
                }
            }

            if (_selectedGripIndex >= 0)
            {
                // grip hit test
                _selected = true;
                return true;
            }

            // path hit test
            RectangleF outlineBounds = _combinedOutlinePath.GetBounds();

            // The whole figure is hit through its bounding rectangle, not the polygon, so a point
            // outside a non-rectangular shape but inside its bounds still selects it.
            _selected = outlineBounds.Contains(point);

            if (_selected)
            {
                // drag offset
                _dragOffset.X = point.X - (outlineBounds.Left + outlineBounds.Width / 2);
                // Example: bounds starting at (80, 40) and sized 40 by 20 have centre (100, 50),
                // so a click at (110, 60) gives an offset of (10, 10).
                _dragOffset.Y = point.Y - (outlineBounds.Top + outlineBounds.Height / 2);
            }

            return _selected;
        }

        public void SetScreenPosition(PointF screenCoord, string imageHandle)
        {
            if (!PresentInImage(imageHandle) || !_selected)
                return;

            if (_selectedGripIndex >= 0)
            {
                // compress path
                if (_position.X != -1 && _position.Y != -1)
                {
                    this.Clear();

                    for (int point = 0; point < _combinedOutlinePath.PointCount; point++)
                    {
                        PointF currPoint;

                        if (point == _selectedGripIndex)
                        {
                            currPoint = screenCoord;
                        }
                        else
                        {
                            currPoint = _combinedOutlinePath.PathPoints[point];
                        }

                        this.Add(new ImageEffectPathPoint(CoordSystem.TranslatePointToReal(currPoint)));
                    }

                    _position.X = -1;
                    _position.Y = -1;
                    return;
                }

                // move single grip
                this[_selectedGripIndex].Point = CoordSystem.TranslatePointToReal(screenCoord);
                return;
            }

            // Whole-figure drag: subtracting the drag offset turns the cursor into the new bounds
            // centre. With offset (10, 10) and cursor (130, 90), the centre goes to (120, 80) on
            // screen and is stored in real coordinates.
            _position = CoordSystem.TranslatePointToReal(new PointF(screenCoord.X - _dragOffset.X, screenCoord.Y - _dragOffset.Y));
        }

        public void UpdateBounds()
        {
            // Both paths are emptied first, so repeated calls replace the figure rather than
            // append another copy of it.
            _combinedFillPath.Reset();
            _combinedOutlinePath.Reset();

            List<PointF> fillPoints = new List<PointF>();
            List<PointF> screenPoints = new List<PointF>();
            foreach (var item in this)
            {
                fillPoints.Add(this.CoordSystem.TranslatePointToImage(item.Point));
                screenPoints.Add(this.CoordSystem.TranslatePointToScreen(item.Point));
            }

            GraphicsPath fillPath = new GraphicsPath();
            GraphicsPath outlinePath = new GraphicsPath();

            outlinePath.AddLines(screenPoints.ToArray());
            outlinePath.CloseFigure();
            _combinedOutlinePath.AddPath(outlinePath, false);
            outlinePath.Dispose();

            fillPath.AddLines(fillPoints.ToArray());
            fillPath.CloseFigure();
            _combinedFillPath.AddPath(fillPath, false);
            fillPath.Dispose();

            // A pending move shifts each path so that its bounds centre lands on the position,
            // translated into the matching space for each path.
            if (_position.X != -1 && _position.Y != -1)
            {
                PositionTransform(_combinedOutlinePath, CoordSystem.TranslatePointToScreen(_position));
                PositionTransform(_combinedFillPath, CoordSystem.TranslatePointToImage(_position));
            }
        }

        public void DrawCompletedFigure(Graphics g, string imageHandle, Pen outlinePen = null)
        {
            if (!PresentInImage(imageHandle))
                return;

            // The pen is disposed at the end whether or not the caller passed it in, so a pen
            // handed to this method cannot be used after the call.
            if (outlinePen == null)
            {
                outlinePen = new Pen(Color.Aquamarine, 1);
            }

            g.DrawPath(outlinePen, _combinedOutlinePath);
            if (_selected)
            {
                PointF[] points = _combinedOutlinePath.PathPoints;
                Pen gripPen = new Pen(outlinePen.Color, 1);
                for (int index = 0; index < points.Length; index++)
                {
                    RectangleF gripRect = GetGripRectForPoint(points[index]);
                    g.DrawRectangle(gripPen, gripRect.X, gripRect.Y, gripRect.Width, gripRect.Height);
                }
                gripPen.Dispose();
            }
            outlinePen.Dispose();
        }

        public void DrawInProgressFigure(Graphics g, string imageHandle, Pen outlinePen = null)
        {
            if (!PresentInImage(imageHandle))
                return;

            // As in DrawCompletedFigure, any pen passed in is disposed at the end.
            if (outlinePen == null)
            {
                outlinePen = new Pen(Color.Aquamarine, 1);
            }

            int index = 0;
            foreach (var item in this)
            {
                // Draws each segment between consecutive vertices; the last vertex has no
                // successor and draws nothing in this loop.
                if (this.Count > index + 1)
                {
                    PointF start = this.CoordSystem.TranslatePointToScreen(item.Point);
                    PointF end = this.CoordSystem.TranslatePointToScreen(this[index + 1].Point);

                    g.DrawLine(outlinePen, start, end);
                }

                index++;
            }

            if (this.Count > 0)
            {
                PointF lastPoint = this.CoordSystem.TranslatePointToScreen(this.Last().Point);
                // An unfinished figure ends at the drop target if one is set, while a complete one
                // is closed back to its first vertex.
                if (!this.IsComplete)
                {
                    if (_dropTarget.X != -1 && _dropTarget.Y != -1)
                    {
                        g.DrawLine(outlinePen, lastPoint, this.CoordSystem.TranslatePointToScreen(_dropTarget));
                    }
                }
                else
                {
                    g.DrawLine(outlinePen, lastPoint, this.CoordSystem.TranslatePointToScreen(this.First().Point));
                }
            }
            outlinePen.Dispose();
        }
        #endregion

        #region Internal methods

        private void PositionTransform(GraphicsPath path, PointF point)
        {
            Matrix matrix = new Matrix();

            RectangleF bounds = path.GetBounds();
            // The translation moves the bounds centre onto the point; bounds centre (100, 50) and
            // point (120, 80) give a shift of (20, 30).
            matrix.Translate(point.X - (bounds.Left + bounds.Width / 2), point.Y - (bounds.Top + bounds.Height / 2));
            path.Transform(matrix);
            matrix.Dispose();
        }

        private RectangleF GetGripRectForPoint(PointF point)
        {
            // A 10 by 10 square centred on the point, used both for grip hit testing and for
            // drawing grips.
            return new RectangleF(point.X - 5, point.Y - 5, 10, 10);
        }
        #endregion

        #region XmlPersist

        public void FixResourcePath(string projectPath)
        {
        }

        public void SaveToXml(XmlDocument xmlDocument, XmlElement xmlParent)
        {
            // Writes the pending position, including the (-1, -1) no-move value, then one
            // handleItem per image handle and one vertexItem per vertex in list order.
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "type", this);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "positionX", _position.X);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "positionY", _position.Y);

            XmlElement imageHandlesBlock = xmlDocument.CreateElement("imageHandles");
            xmlParent.AppendChild(imageHandlesBlock);
            foreach (var handle in _imageHangles)
            {
                XmlHelpers.ParamToXmlElement(xmlDocument, imageHandlesBlock, "handleItem", handle);
            }

            XmlElement verticesBlock = xmlDocument.CreateElement("vertices");
            xmlParent.AppendChild(verticesBlock);
            foreach (var vertex in this)
            {
                XmlElement vertexItem = xmlDocument.CreateElement("vertexItem");
                verticesBlock.AppendChild(vertexItem);

                XmlHelpers.ParamToXmlElement(xmlDocument, vertexItem, "positionX", vertex.Point.X);
                XmlHelpers.ParamToXmlElement(xmlDocument, vertexItem, "positionY", vertex.Point.Y);
            }
        }

        public void LoadFromXml(XElement xmlParent)
        {
            XElement element;
            // A missing position element loads as 0, which UpdateBounds treats as a pending move,
            // unlike the (-1, -1) value.
            _position.X = XmlHelpers.XmlElementToFloat(xmlParent, "positionX", 0, out element);
            _position.Y = XmlHelpers.XmlElementToFloat(xmlParent, "positionY", 0, out element);

            // Loaded figures are marked complete, but their paths stay empty until CoordSystem is
            // set and UpdateBounds runs; handles and vertices are appended to any already present.
            IsComplete = true;
            foreach (XElement handleItem in xmlParent.Descendants("handleItem"))
            {
                this._imageHangles.Add(handleItem.Value);
            }

            foreach (XElement vertexItem in xmlParent.Descendants("vertexItem"))
            {
                float x = XmlHelpers.XmlElementToFloat(vertexItem, "positionX", 0, out element);
                float y = XmlHelpers.XmlElementToFloat(vertexItem, "positionY", 0, out element);
                this.Add(new ImageEffectPathPoint(new PointF(x, y)));
            }
        }
        #endregion
    }
}
