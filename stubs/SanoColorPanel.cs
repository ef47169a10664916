// Stand-in for the Sano colour picker control (Sano.PersonalProjects.ColorPicker.Controls), which
// is not available here. It has only the members the program calls: a plain picker with a hue
// field (white at the top, the pure hue in the middle, black at the bottom), a preview swatch
// and R/G/B boxes.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sano.PersonalProjects.ColorPicker.Controls
{
    /// <summary>
    /// A colour picker made of a 300-pixel-wide field bitmap, a preview swatch and three R/G/B
    /// boxes that run from 0 to 255. The field is drawn once from FieldColor. A left-button press
    /// or drag passes the clamped mouse point through the same function, so the picked colour is
    /// the pixel under the cursor. Setting Color writes the boxes with _updating raised, so their
    /// change events do not feed back, and editing a box rebuilds Color from all three. An empty
    /// colour is previewed in the system control colour.
    /// </summary>
    public class ColorPanel : UserControl
    {
        private const int FieldWidth = 300;

        private readonly PictureBox _field = new PictureBox();
        private readonly Panel _preview = new Panel();
        private readonly NumericUpDown[] _channels = new NumericUpDown[3];
        private Color _color = Color.Empty;
        private bool _updating;

        public ColorPanel()
        {
            Size = new Size(451, 281);

            _field.Location = new Point(0, 0);
            _field.Size = new Size(FieldWidth, 281);
            _field.Image = CreateField(_field.Width, _field.Height);
            _field.MouseDown += OnFieldMouse;
            _field.MouseMove += OnFieldMouse;
            Controls.Add(_field);

            _preview.Location = new Point(FieldWidth + 16, 0);
            _preview.Size = new Size(120, 60);
            _preview.BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(_preview);

            string[] names = { "R", "G", "B" };
            for (int i = 0; i < 3; i++)
            {
                var label = new Label();
                label.Text = names[i];
                label.Location = new Point(FieldWidth + 16, 80 + i * 32);
                label.Size = new Size(20, 20);
                Controls.Add(label);

                _channels[i] = new NumericUpDown();
                _channels[i].Minimum = 0;
                _channels[i].Maximum = 255;
                _channels[i].Location = new Point(FieldWidth + 40, 78 + i * 32);
                _channels[i].Size = new Size(70, 20);
                _channels[i].ValueChanged += OnChannelChanged;
                Controls.Add(_channels[i]);
            }
        }

        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                _updating = true;
                _channels[0].Value = value.R;
                _channels[1].Value = value.G;
                _channels[2].Value = value.B;
                _updating = false;
                _preview.BackColor = value.IsEmpty ? SystemColors.Control : Color.FromArgb(value.R, value.G, value.B);
            }
        }

        private void OnChannelChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                Color = Color.FromArgb((int)_channels[0].Value, (int)_channels[1].Value, (int)_channels[2].Value);
            }
        }

        private void OnFieldMouse(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            int x = Math.Max(0, Math.Min(_field.Width - 1, e.X));
            int y = Math.Max(0, Math.Min(_field.Height - 1, e.Y));
            Color = FieldColor(x, y, _field.Width, _field.Height);
        }

        private static Bitmap CreateField(int width, int height)
        {
            var bitmap = new Bitmap(width, height);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    bitmap.SetPixel(x, y, FieldColor(x, y, width, height));
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Hue runs along x; down the field the colour goes from white to the pure hue at the
        /// middle and on to black.
        /// </summary>
        private static Color FieldColor(int x, int y, int width, int height)
        {
            Color hue = HueColor(360.0 * x / width);
            double t = height > 1 ? (double)y / (height - 1) : 0.0;
            if (t < 0.5)
            {
                double k = t * 2.0;
                return Color.FromArgb(Mix(255, hue.R, k), Mix(255, hue.G, k), Mix(255, hue.B, k));
            }
            double d = (t - 0.5) * 2.0;
            return Color.FromArgb(Mix(hue.R, 0, d), Mix(hue.G, 0, d), Mix(hue.B, 0, d));
        }

        private static Color HueColor(double hue)
        {
            double h = hue / 60.0;
            int sector = (int)Math.Floor(h) % 6;
            int f = (int)Math.Round((h - Math.Floor(h)) * 255);
            switch (sector)
            {
                case 0: return Color.FromArgb(255, f, 0);
                case 1: return Color.FromArgb(255 - f, 255, 0);
                case 2: return Color.FromArgb(0, 255, f);
                case 3: return Color.FromArgb(0, 255 - f, 255);
                case 4: return Color.FromArgb(f, 0, 255);
                default: return Color.FromArgb(255, 0, 255 - f);
            }
        }

        private static int Mix(int from, int to, double k)
        {
            return (int)Math.Round(from + (to - from) * k);
        }
    }
}
