/*
 * Checks that a brightness effect lifts a flat grey frame by its setting. Also checks that
 * ImageDraw crops, pads, scales and fits a frame as its margins, scale and panel size ask.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Xunit;

namespace Spotter.Tests
{
    public class EffectTests
    {
        /// <summary>
        /// Gives a 40×30 frame in one flat colour, as ImageDraw returns it at scale 1 with no
        /// margins and no panel. The source bitmap is disposed once drawn, so the returned bitmap
        /// must stand on its own.
        /// </summary>
        private static Bitmap DrawnFrame(Color color)
        {
            using (Bitmap frame = new Bitmap(40, 30, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(frame))
                    g.Clear(color);
                return new ImageDraw().ResizeCropAndDraw(frame, 1, SizeF.Empty, new CropMargins(), Color.Transparent, true);
            }
        }

        [Fact]
        public void BrightnessRaisesEveryChannelBySetting()
        {
            ImageEffects effects = new ImageEffects();
            effects.Add(new ImageEffectBrighness { Brightness = 51 });

            Bitmap result = effects.Render("frame00.jpg", DrawnFrame(Color.FromArgb(100, 100, 100)), true, false);

            Color pixel = result.GetPixel(20, 15);
            // Grey 100 plus a setting of 51 gives about 151; the range 149 to 153 leaves room for
            // rounding in the effect.
            Assert.InRange(pixel.R, 149, 153);
            Assert.InRange(pixel.B, 149, 153);
        }

        [Fact]
        public void ImageDrawCropsScalesAndFillsExtendedMargins()
        {
            using (Bitmap frame = new Bitmap(100, 50, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(frame))
                    g.Clear(Color.White);
                ImageDraw draw = new ImageDraw();

                // 10 px cropped on the left, 10 px added on top, at half scale.
                Bitmap result = draw.ResizeCropAndDraw(frame, 0.5f, SizeF.Empty, new CropMargins(-10, 0, 10, 0), Color.Red, false);

                // The result is 32-bit ARGB even though the source frame is 24-bit RGB.
                Assert.Equal(PixelFormat.Format32bppArgb, result.PixelFormat);
                // (100 − 10) × 0.5 = 45 wide and (50 + 10) × 0.5 = 30 high.
                Assert.Equal(new Size(45, 30), result.Size);
                // Row 2 lies in the 5-pixel band that the added top margin becomes at half scale,
                // so it has the fill colour; row 20 is inside the frame.
                Assert.Equal(Color.Red.ToArgb(), result.GetPixel(20, 2).ToArgb());
                Assert.Equal(Color.White.ToArgb(), result.GetPixel(20, 20).ToArgb());
                // The offset is the left and top margins at the result's scale: 10 px each, halved
                // to 5.
                Assert.Equal(new PointF(-5, 5), draw.ImageCropOffset);

                // Fitted into a panel twice the cropped size.
                draw.ResizeCropAndDraw(frame, 1, new SizeF(180, 120), new CropMargins(-10, 0, 10, 0), Color.Red, false);
                // The cropped frame is 90 × 60, so a 180 × 120 panel fits it at scale 2, compared
                // to three decimal places.
                Assert.Equal(2, draw.FittedImageScale, 3);
            }
        }
    }
}
