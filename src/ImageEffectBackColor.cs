/*
 * Recolors a bitmap in place. In the default mode, every pixel that is not pure white gets red
 * 208, green 0 and blue 196; after Reverse, only pure white pixels get that colour. RenderEffect
 * is the entry point. It locks the bitmap, walks every pixel as four bytes in blue, green, red
 * order and writes the new channel values straight into the locked memory.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Spotter
{
    class ImageEffectBackColor : IImageEffect
    {
        private bool _isReversed = false;

        public ImageEffectBackColor()
        {
            Preview = true;
        }

        public void Reverse()
        {
            // Flips the mode, so calling it twice restores the default of recoloring every
            // non-white pixel.
            _isReversed = _isReversed ? false : true;
        }

        public bool IsReversed => _isReversed;

        /// <summary>
        /// Only the given bitmap is changed; the handle and the copy are not read, and the result
        /// is always true.
        /// </summary>
        public bool RenderEffect(string imageHandle, Bitmap bitmap, Bitmap copyBitmap)
        {
            this.ApplyBackColor(bitmap);
            return true;
        }

        public bool Preview { get; set; }

        public int Order { get { return 20; } }

        public string Name { get; set; }

        public void Dispose()
        {
        }

        private bool IsWhiteColor(byte red, byte green, byte blue)
        {
            if (red == 255 && green == 255 && blue == 255)
                return true;

            return false;
        }

        private bool IsBlackColor(byte red, byte green, byte blue)
        {
            if (red == 0 && green == 0 && blue == 0)
                return true;

            return false;
        }

        unsafe private void ApplyBackColor(Bitmap bitmap)
        {
            var bitmapData = bitmap.LockBits(
                new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite,
                bitmap.PixelFormat);

            // Each row starts at Scan0 plus y times Stride rather than y times Width times four,
            // because Stride can include padding at the end of a row.
            for (int y = 0; y < bitmapData.Height; y++)            
            {
                byte* row = (byte*)bitmapData.Scan0 + (y * bitmapData.Stride);
                for (int x = 0; x < bitmapData.Width; x++)            
                {
                    byte* databit = row + x * 4;
                    byte blue = *databit;
                    databit = row + ((x * 4) + 1);
                    byte green = *databit;
                    databit = row + ((x * 4) + 2);
                    // After this read databit is left on the red byte, so the first write below
                    // sets red before the pointer moves back to green and then to blue.
                    byte red = *databit;

                    if (!_isReversed)
                    {
                        if (!IsWhiteColor(red, green, blue))
                        {
                            *databit = 208;
                            databit = row + ((x * 4) + 1);
                            *databit = 0;
                            databit = row + (x * 4);
                            *databit = 196;
                        }
                    }
                    else
                    {
                        if (IsWhiteColor(red, green, blue))
                        {
                            *databit = 208;
                            databit = row + ((x * 4) + 1);
                            *databit = 0;
                            databit = row + (x * 4);
                            *databit = 196;
                        }
                    }
                }
            }
            bitmap.UnlockBits(bitmapData);
        }
    }
}
