using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Spotter
{
    /// <summary>
    /// Draws a frame the way the viewer shows it: cropped (or extended with the fill colour) by
    /// the crop margins, scaled by the image scale, and fitted into the panel when one is given.
    /// The result is always 32 bpp ARGB, which the image effects rely on.
    /// </summary>
    internal class ImageDraw
    {
        private float _fittedImageScale = 1;
        private PointF _imageCropOffset = new PointF(0, 0);

        /// <summary>
        /// The next resize uses the fast interpolation; it is reset after each resize.
        /// </summary>
        public bool ForceFastResize { get; set; }

        public bool IsLastResizeFast { get; private set; }

        /// <summary>
        /// Scale that fitted the last frame into the panel; 1 when no panel size was given.
        /// </summary>
        public float FittedImageScale { get { return _fittedImageScale; } }

        /// <summary>
        /// Where the image's origin fell in the last drawing, once the crop was applied.
        /// </summary>
        public PointF ImageCropOffset { get { return _imageCropOffset; } }

        /// <summary>
        /// An empty panelSize draws at the image scale without fitting. forceHighQuality ignores
        /// ForceFastResize.
        /// </summary>
        public Bitmap ResizeCropAndDraw(Bitmap img, float imageScale, SizeF panelSize, CropMargins margins, Color cropFill, bool forceHighQuality)
        {
            int croppedWidth = img.Width - margins.Left - margins.Right;
            int croppedHeight = img.Height - margins.Top - margins.Bottom;
            if (croppedWidth < 1)
                croppedWidth = 1;
            if (croppedHeight < 1)
                croppedHeight = 1;

            _fittedImageScale = 1;
            if (!panelSize.IsEmpty && imageScale > 0)
                _fittedImageScale = System.Math.Min(panelSize.Width / (croppedWidth * imageScale), panelSize.Height / (croppedHeight * imageScale));

            float scale = _fittedImageScale * imageScale;
            int width = System.Math.Max(1, (int)System.Math.Round(croppedWidth * scale));
            int height = System.Math.Max(1, (int)System.Math.Round(croppedHeight * scale));
            _imageCropOffset = new PointF(-margins.Left * scale, -margins.Top * scale);

            IsLastResizeFast = ForceFastResize && !forceHighQuality;
            ForceFastResize = false;

            Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(cropFill);
                g.InterpolationMode = IsLastResizeFast ? InterpolationMode.Low : InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(img, new RectangleF(_imageCropOffset.X, _imageCropOffset.Y, img.Width * scale, img.Height * scale));
            }
            return result;
        }
    }
}
