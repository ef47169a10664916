/*
 * Draws a movable text watermark on a canvas. Draw turns the text into a path, scales it by the
 * fitted scale, centres it on the output point of its stored position, rotates it about that
 * centre, fills it and then strokes a fading border. The final bounds of the path are cached for
 * hit testing, so a hit can only register after a draw. HitTest records how far the grab point
 * lies from the centre, and SetScreenPosition subtracts that offset before converting to real
 * coordinates through CoordSystem, so dragging keeps the grab point under the cursor. Settings
 * round-trip through SaveToXml and LoadFromXml.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Xml.Linq;

namespace Spotter
{
    internal class TextWatermark : ICanvasObject, IXmlPersist, IMouseHitTarget
    {
        public float Angle { get; set; }
        public float Border { get; set; }
        public Color BorderColor { get; set; }
        public string Text { get; set; }
        public Color Color { get; set; }
        public Font Font { get; set; }
        public float Blur { get; set; }

        /// <summary>
        /// Held in real coordinates: Draw maps it to output coordinates, and SetScreenPosition maps
        /// screen points back into this space.
        /// </summary>
        private PointF _position;
        /// <summary>
        /// Axis-aligned box of the path after rotation, in output coordinates, set by the last
        /// Draw. It stays empty until the first draw.
        /// </summary>
        private RectangleF _pathBounds;
        private event Action<ICanvasObject> _selectedEvent;
        private event Action<ICanvasObject> _deletedEvent;
        private bool _enabled = true;
        private bool _selected;
        /// <summary>
        /// Offset from the path centre to the point where the user grabbed it.
        /// </summary>
        private PointF _dragOffset;

        /// <summary>
        /// Leaves Font null and the other settings at their defaults; LoadFromXml fills them in.
        /// </summary>
        public TextWatermark()
        {
        }

        public TextWatermark(PointF position)
        {
            Init("New Watermark ©", position);
        }

        public TextWatermark(string text, PointF position)
        {
            // Null or empty text falls back to the default label.
            if (string.IsNullOrEmpty(text))
            {
                text = "New Watermark ©";
            }

            Init(text, position);
        }

        public TextWatermark(TextWatermark copy, PointF position)
        {
            Text = copy.Text;
            Color = copy.Color;
            // The font is cloned, so each instance disposes its own. _enabled keeps its
            // initializer value of true, and _selected starts false.
            Font = (Font)copy.Font.Clone();
            Border = copy.Border;
            Angle = copy.Angle;
            BorderColor = copy.BorderColor;
            Blur = copy.Blur;
            _position = position;
        }

        private void Init(string text, PointF position)
        {
            Text = text;
            Color = Color.FromArgb(97, Color.FromArgb(205, 205, 205));
            Border = 0;
            Font = new Font("Tahoma", 78, FontStyle.Bold);
            BorderColor = Color.FromArgb(165, Color.FromArgb(0, 0, 0));
            Blur = 76;
            Angle = 0;
            _enabled = true; 
            _position = position;
        }

        public bool HitTest(PointF point, string imageHandle)
        {
            // Because the bounds are axis-aligned, a rotated watermark also registers hits in the
            // empty corners of its box.
            bool hit = _pathBounds.Contains(point);
            if (hit)
            {
                _dragOffset.X = point.X - (_pathBounds.Left + _pathBounds.Width / 2.0f);
                _dragOffset.Y = point.Y - (_pathBounds.Top + _pathBounds.Height / 2.0f);
            }

            return hit;
        }

        public void SetScreenPosition(PointF screenCoord, string imageHandle)
        {
            _position = CoordSystem.TranslatePointToReal(new PointF(screenCoord.X - _dragOffset.X, screenCoord.Y - _dragOffset.Y));
        }

        /// <summary>
        /// Notifies OnDeleted subscribers, then lets go of the font.
        /// </summary>
        public void Dispose()
        {
            // Subscribers are notified before the font is disposed, so they can still read it.
            if (_deletedEvent != null)
            {
                _deletedEvent(this);
            }
            if (Font != null) Font.Dispose();
        }

        public event Action<ICanvasObject> OnSelected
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

        public event Action<ICanvasObject> OnDeleted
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

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;

                // OnSelected fires only when Selected is set to true, and fires again each time it
                // is set to true.
                if (_selected && _selectedEvent != null)
                {
                    _selectedEvent(this);
                }
            }
        }

        public CoordinateSystem CoordSystem { get; set; }

        public void Draw(Graphics g, float fittedScale, CoordTransform coordToOutputFunc)
        {
            PointF point = coordToOutputFunc(_position);

            if (string.IsNullOrEmpty(Text))
            {
                return;
            }

            // A private copy of the font, disposed at the end of Draw.
            Font font = new Font(Font.FontFamily, Font.Size, Font.Style);
            GraphicsPath textPath = new GraphicsPath();
            // The path is built at the origin in font units, and the transforms below size and
            // place it.
            textPath.AddString(Text, font.FontFamily, (int)font.Style, font.Size, new PointF(0, 0), StringFormat.GenericDefault);
            textPath.CloseAllFigures();
            textPath.Flatten();

            // Scaling comes first so that centring uses the scaled size. Rotating last pivots on
            // the point where the path was placed.
            ScaleTransform(textPath, fittedScale);
            PositionTransform(textPath, point);
            RotateTransform(textPath);

            // Cached after rotation, because this is the box that HitTest checks.
            _pathBounds = textPath.GetBounds();
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;
            SolidBrush textBrush = new SolidBrush(Color);
            g.FillPath(textBrush, textPath);

            // The border strokes are drawn after the fill, so they lie over the text edges.
            DrawBlur(g, textPath, this);

            // Quality settings are set back to HighSpeed for whatever draws next on g.
            g.CompositingQuality = CompositingQuality.HighSpeed;
            g.SmoothingMode = SmoothingMode.HighSpeed;
            textPath.Dispose();
            textBrush.Dispose();
            font.Dispose();
        }

        public void FixResourcePath(string projectPath)
        {
        }

        public void SaveToXml(XmlDocument xmlDocument, XmlElement xmlParent)
        {
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "type", this);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "positionX", _position.X);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "positionY", _position.Y);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "angle", Angle);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "border", Border);
            // Colors are stored as ARGB integers.
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "borderColor", BorderColor.ToArgb());
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "text", Text);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "color", Color.ToArgb());
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "blur", Blur);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "fontFamily", Font.FontFamily.Name);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "fontSize", Font.Size);
            // LoadFromXml reads this back as a string and tests for each flag name, so "Bold,
            // Italic" gives Bold | Italic.
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "fontStyle", Font.Style);
        }

        public void LoadFromXml(XElement xmlParent)
        {
            // Each read passes a fallback value for that setting.
            _position.X = XmlHelpers.XmlElementToFloat(xmlParent, "positionX", 0.0f, out _);
            _position.Y = XmlHelpers.XmlElementToFloat(xmlParent, "positionY", 0.0f, out _);
            Angle = XmlHelpers.XmlElementToFloat(xmlParent, "angle", 0.0f, out _);
            Border = XmlHelpers.XmlElementToFloat(xmlParent, "border", 0.0f, out _);
            BorderColor = XmlHelpers.XmlElementToColor(xmlParent, "borderColor", 0, out _);
            Text = XmlHelpers.XmlElementToString(xmlParent, "text", "error", out _);
            Color = XmlHelpers.XmlElementToColor(xmlParent, "color", 0, out _);
            Blur = XmlHelpers.XmlElementToFloat(xmlParent, "blur", 0.0f, out _);

            string fontStyle = XmlHelpers.XmlElementToString(xmlParent, "fontStyle", string.Empty, out _);
            FontStyle style = FontStyle.Regular;
            if (fontStyle.Contains("Bold"))
            {
                style = FontStyle.Bold;
            }
            if (fontStyle.Contains("Italic"))
            {
                style |= FontStyle.Italic;
            }
            if (fontStyle.Contains("Underline"))
            {
                style |= FontStyle.Underline;
            }
            if (fontStyle.Contains("Strikeout"))
            {
                style |= FontStyle.Strikeout;
            }

            // The fallback family and size match the defaults in Init.
            Font = new Font(XmlHelpers.XmlElementToString(xmlParent, "fontFamily", "Tahoma", out _),
                            XmlHelpers.XmlElementToFloat(xmlParent, "fontSize", 78, out _),
                            style);
        }

        private void ScaleTransform(GraphicsPath textPath, float fittedScale)
        {
            Matrix matrix = new Matrix();
            // Scales about the origin, where Draw built the path, so this only resizes it.
            matrix.Scale(fittedScale, fittedScale);
            textPath.Transform(matrix);
            matrix.Dispose();
        }

        private void RotateTransform(GraphicsPath textPath)
        {
            Matrix matrix = new Matrix();
            RectangleF bounds = textPath.GetBounds();
            PointF center = new PointF((bounds.Left + bounds.Width / 2.0f),
                                            (bounds.Top + bounds.Height / 2.0f));
            // Rotates by Angle degrees about the centre of the bounds, which is the point
            // PositionTransform chose.
            matrix.RotateAt(Angle, center);
            textPath.Transform(matrix);
            matrix.Dispose();
        }

        private void PositionTransform(GraphicsPath textPath, PointF point)
        {
            Matrix matrix = new Matrix();
            RectangleF bounds = textPath.GetBounds();
            // Moves the centre of the bounds onto point. With bounds (10,5,200,80) the centre is
            // (110,45), so for point (400,300) the path moves by (290,255).
            matrix.Translate(point.X - (bounds.Left + bounds.Width / 2.0f),
                                    point.Y - (bounds.Top + bounds.Height / 2.0f));
            textPath.Transform(matrix);
            matrix.Dispose();
        }

        private void DrawBlur(Graphics g, GraphicsPath path, TextWatermark watermark)
        {
            // Border sets both the number of stroke passes and the widest pen width. Blur sets the
            // alpha step, with values of 1 or less treated as 1.
            int iterations = (int)watermark.Border;
            int steps = (int)watermark.Blur <= 1 ? 1 : (int)watermark.Blur;

            float alpha = (float)watermark.BorderColor.A / (float)steps;
            float currentAlpha = 0;

            // Passes run from the widest pen down to 1 pixel while alpha rises, so narrower, more
            // opaque strokes stack inside wider, fainter ones. With Border 3, Blur 76 and alpha
            // 165, the step is about 2.17, giving widths 3, 2 and 1 at alphas 0, 2 and 4. When
            // Border is 0, which is the Init default, no pass is drawn.
            for (int i = iterations; i > 0; i--)
            {
                // The first pass always has alpha 0, so the widest stroke is invisible.
                Pen blurPen = new Pen(Color.FromArgb((int)currentAlpha, watermark.BorderColor), i);
                blurPen.EndCap = LineCap.Round;
                blurPen.StartCap = LineCap.Round;
                blurPen.LineJoin = LineJoin.Round;
                g.DrawPath(blurPen, path);
                blurPen.Dispose();

                currentAlpha += alpha;
                // The clamp keeps alpha within the 0 to 255 range that Color.FromArgb accepts when
                // the passes outnumber the steps.
                if (currentAlpha > 255)
                {
                    currentAlpha = 255;
                }
            }
        }
    }
}
