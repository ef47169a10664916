/*
 * Draws a bitmap at a stored position on a canvas, reacts to mouse hits and drags, and saves and
 * loads its position and image path as XML. Draw converts the position to output space and records
 * the scaled bounds, and HitTest tests against those bounds, so a hit can only occur after a Draw.
 * HitTest stores the grab offset, which SetScreenPosition subtracts before converting back through
 * CoordSystem, so the grabbed point stays under the cursor. Only the ImagePath setter loads the
 * image; the copy constructor and LoadFromXml set the path field alone, so Draw does nothing until
 * ImagePath is assigned, for example through FixResourcePath.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Spotter
{
    class ImageWatermark : ICanvasObject, IXmlPersist, IMouseHitTarget
    {
        private RectangleF _boundsRect;

        private PointF _position;
        private PointF _dragOffset;

        private bool _selected;
        private string _imagePath;
        private Image _image;
        private event Action<ICanvasObject> _selectedEvent;
        public string ImagePath
        {
            get => _imagePath;
            set
            {
                _imagePath = value;
                if (_image != null) _image.Dispose();
                _image = null;
                // Reading all bytes first closes the file before decoding. A failed read or decode
                // throws here and leaves no image to draw. The memory stream is left open, since a
                // GDI+ image needs its stream for its whole lifetime.
                MemoryStream ms = new MemoryStream(File.ReadAllBytes(_imagePath));
                _image = Image.FromStream(ms, true);
            }
        }

        public ImageWatermark()
        {
        }
        public ImageWatermark(PointF position)
        {
            _position = position;
            _imagePath = string.Empty;
        }
        public ImageWatermark(ImageWatermark copy, PointF position)
        {
            _imagePath = copy._imagePath;
            _position = position;
        }

        public bool HitTest(PointF point, string imageHandle)
        {
            if (_boundsRect.Contains(point))
            {
                // Records where inside the image the grab happened; a click at (130, 80) on bounds
                // at (100, 50) stores (30, 30).
                _dragOffset.X = point.X - _boundsRect.X;
                _dragOffset.Y = point.Y - _boundsRect.Y;
                return true;
            }

            return false;
        }
        public void SetScreenPosition(PointF screenCoord, string imageHandle)
        {
            // Removing the grab offset gives the new top-left corner; with offset (30, 30) and the
            // cursor at (200, 120), the corner goes to (170, 90) before it is translated to real
            // coordinates.
            _position = CoordSystem.TranslatePointToReal(new PointF(screenCoord.X - _dragOffset.X, screenCoord.Y - _dragOffset.Y));
        }

        public event Action<ICanvasObject> OnSelected
        {
            add { _selectedEvent += value; }
            remove { _selectedEvent -= value; }
        }
        private event Action<ICanvasObject> _deletedEvent;

        public event Action<ICanvasObject> OnDeleted
        {
            add { _deletedEvent += value; }
            remove { _deletedEvent -= value; }
        }

        private bool _enabled = true;
        public bool Enabled
        {
            get => _enabled;
            set { _enabled = value; }
        }

        public bool Selected
        {
            get => _selected;
            set
            {
                _selected = value;
                // Only a set to true raises OnSelected, and it does so on every such set; a set to
                // false raises nothing.
                if (_selected) { if (_selectedEvent != null) { _selectedEvent(this); } }
            }
        }

        public CoordinateSystem CoordSystem { get; set; }

        public void Draw(Graphics g, float fittedScale, CoordTransform coordToOutputFunc)
        {
            if(_image == null) return;

            PointF point = coordToOutputFunc(_position);
            // HitTest uses these bounds, and the image size is scaled with them; a 200x100 image
            // at scale 0.5 covers 100x50 from the transformed point.
            _boundsRect = new RectangleF(point.X, point.Y, _image.Width * fittedScale, _image.Height * fittedScale);
            // At exactly scale 1 the pixels map one to one, so nearest-neighbour sampling with no
            // offset keeps the image sharp; any other scale resamples at high quality.
            if (fittedScale == 1)
            {
                g.SmoothingMode = SmoothingMode.None;
                g.PixelOffsetMode = PixelOffsetMode.None;
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
            }
            else
            {
                g.InterpolationMode = InterpolationMode.High;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            }
            g.DrawImage(_image, _boundsRect);


            // Puts the shared Graphics back into fast modes, so later drawing with it does not
            // inherit the settings chosen above.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.SmoothingMode = SmoothingMode.HighSpeed;
            g.CompositingQuality = CompositingQuality.HighSpeed;
            g.PixelOffsetMode = PixelOffsetMode.HighSpeed;

        }

        public void FixResourcePath(string projectPath)
        {
            // Keeps only the file name of the current path and rebuilds the path under the
            // project's resources folder. Assigning through the property reloads the image, so a
            // missing file throws here.
            ImagePath = projectPath + Path.DirectorySeparatorChar + "resources" + Path.DirectorySeparatorChar + FileHelpers.GetFileNameFromPath(ImagePath);
        }

        public void SaveToXml(XmlDocument xmlDocument, XmlElement xmlParent)
        {
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "type", this);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "positionX", _position.X);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "positionY", _position.Y);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "imagePath", _imagePath);
        }
        public void LoadFromXml(XElement xmlParent)
        {
            _position.X = XmlHelpers.XmlElementToFloat(xmlParent, "positionX", 0, out _); 
            _position.Y = XmlHelpers.XmlElementToFloat(xmlParent, "positionY", 0, out _);
            var imagePath = XmlHelpers.XmlElementToString(xmlParent, "imagePath", string.Empty, out _);
            // An absent or empty value keeps the current path, while a missing position falls back
            // to 0.
            if (!string.IsNullOrEmpty(imagePath)) _imagePath = imagePath;
        }

        public void Dispose()
        {
            if (_image != null) _image.Dispose();
            // Deletion listeners are notified after the image has been released.
            _deletedEvent?.Invoke(this);
        }
    }
}
