/*
 * Writes a System.Drawing bitmap to a file as lossy WebP or JPEG through ImageSharp. Each class
 * builds one configured encoder in its constructor and reuses it for every Save. Save converts the
 * bitmap by round-tripping it through an in-memory PNG into an ImageSharp image whose pixel type
 * matches the bitmap, then writes it to a file created or overwritten at the path. Only 24-bit RGB
 * and 32-bit ARGB bitmaps are handled; for any other pixel format Save returns without creating a
 * file.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Webp;

namespace Spotter
{
    class ImageSharpEncoderWebp
    {
        private WebpEncoder _encoder = new WebpEncoder();

        public ImageSharpEncoderWebp(int quality)
        {
            // Level0 is ImageSharp's fastest WebP method, trading compression size for speed.
            _encoder.Method = WebpEncodingMethod.Level0;
            // Quality is passed through as given; ImageSharp works on a 0 to 100 scale.
            _encoder.Quality = quality;
            _encoder.FileFormat = WebpFileFormatType.Lossy;
        }

        public void Save(string path, Bitmap bitmap)
        {
            // Format24bppRgb stores bytes in blue, green, red order, which is the layout Bgr24
            // describes.
            if (bitmap.PixelFormat == PixelFormat.Format24bppRgb)
            {
                using (Image<Bgr24> destination = ToImageSharpImage<Bgr24>(bitmap))
                using (FileStream output = new FileStream(path, FileMode.Create))
                {
                    destination.SaveAsWebp(output, _encoder);
                }
            }
            else if (bitmap.PixelFormat == PixelFormat.Format32bppArgb)
            {
                // Bgra32 keeps the alpha channel of the 32-bit bitmap.
                using (Image<Bgra32> destination = ToImageSharpImage<Bgra32>(bitmap))
                using (FileStream output = new FileStream(path, FileMode.Create))
                {
                    destination.SaveAsWebp(output, _encoder);
                }
            }
        }

        /// <summary>
        /// PNG is lossless, so the pixels come through unchanged, and Load converts them to TPixel.
        /// </summary>
        private Image<TPixel> ToImageSharpImage<TPixel>(Bitmap bitmap) where TPixel : unmanaged, IPixel<TPixel>
        {
            using (MemoryStream memory = new MemoryStream())
            {
                bitmap.Save(memory, ImageFormat.Png);
                // Saving leaves the stream position at the end, so without this rewind Load would
                // find no data to decode.
                memory.Seek(0, SeekOrigin.Begin);

                return SixLabors.ImageSharp.Image.Load<TPixel>(memory);
            }
        }
    }

    class ImageSharpEncoderJpg
    {
        private JpegEncoder _encoder = new JpegEncoder();

        public ImageSharpEncoderJpg(int quality)
        {
            // JPEG has no alpha channel, so the alpha read into a Bgra32 image does not reach the
            // file.
            _encoder.Quality = quality;
        }

        public void Save(string path, Bitmap bitmap)
        {
            if (bitmap.PixelFormat == PixelFormat.Format24bppRgb)
            {
                using (Image<Bgr24> destination = ToImageSharpImage<Bgr24>(bitmap))
                using (FileStream output = new FileStream(path, FileMode.Create))
                {
                    destination.SaveAsJpeg(output, _encoder);
                }
            }
            else if (bitmap.PixelFormat == PixelFormat.Format32bppArgb)
            {
                using (Image<Bgra32> destination = ToImageSharpImage<Bgra32>(bitmap))
                using (FileStream output = new FileStream(path, FileMode.Create))
                {
                    destination.SaveAsJpeg(output, _encoder);
                }
            }
        }

        private Image<TPixel> ToImageSharpImage<TPixel>(Bitmap bitmap) where TPixel : unmanaged, IPixel<TPixel>
        {
            using (MemoryStream memory = new MemoryStream())
            {
                bitmap.Save(memory, ImageFormat.Png);
                memory.Seek(0, SeekOrigin.Begin);

                return SixLabors.ImageSharp.Image.Load<TPixel>(memory);
            }
        }

        /// <summary>
        /// Copies the raw locked pixel bytes, row padding included, so the size is Stride times
        /// Height: a 3-pixel-wide 24bpp row holds 9 bytes padded to a stride of 12, and 2 rows give
        /// 24 bytes. The bits are unlocked only after the copy.
        /// </summary>
        private byte[] GetRGBValues(Bitmap bmp)
        {
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(rect,
                System.Drawing.Imaging.ImageLockMode.ReadOnly, bmp.PixelFormat);
            IntPtr ptr = bmpData.Scan0;
            int bytes = bmpData.Stride * bmp.Height;
            byte[] rgbValues = new byte[bytes];
            Marshal.Copy(ptr, rgbValues, 0, bytes);
            bmp.UnlockBits(bmpData);

            return rgbValues;
        }
    }
}
