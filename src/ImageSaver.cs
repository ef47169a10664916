using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Spotter
{
    /// <summary>
    /// Writes a frame as it is published: cropped and filled, scaled, fitted into a size when one
    /// is given, with the effects and watermarks it is handed, rotated, and saved in the chosen
    /// format and quality.
    /// </summary>
    internal class ImageSaver
    {
        private string _srcPath;
        private string _dstPath;
        private float _scale;
        private ClippingSize _fitSize;

        public ImageSaver(string srcPath, string dstPath) : this(srcPath, dstPath, 1, null)
        {
        }

        /// <summary>
        /// A null fitSize keeps the scaled size.
        /// </summary>
        public ImageSaver(string srcPath, string dstPath, float scale, ClippingSize fitSize)
        {
            _srcPath = srcPath;
            _dstPath = dstPath;
            _scale = scale;
            _fitSize = fitSize;
        }

        /// <summary>
        /// effects and canvasObjects may be null; skipPaths leaves the path effects out.
        /// </summary>
        public void ProcessImage(string imageHandle, ImageEffects effects, CropMargins margins, Color fillColor, CanvasObjects canvasObjects,
            InternalImageFormat format, int quality, RotateFlipType flipType, bool skipPaths)
        {
            Bitmap bitmap;
            ImageDraw imageDraw = new ImageDraw();
            SizeF fitSize = _fitSize == null ? SizeF.Empty : new SizeF(_fitSize.Width, _fitSize.Height);
            using (Bitmap source = LoadBitmap(_srcPath))
            {
                bitmap = imageDraw.ResizeCropAndDraw(source, _scale, fitSize, margins, fillColor, true);
            }

            CoordinateSystem coordSystem = new CoordinateSystem(imageDraw.FittedImageScale, _scale, imageDraw.ImageCropOffset);
            if (effects != null)
            {
                effects.CoordSystem = coordSystem;
                bitmap = effects.Render(imageHandle, bitmap, false, skipPaths);
            }
            if (canvasObjects != null)
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    foreach (ICanvasObject canvasObject in canvasObjects.Values)
                    {
                        canvasObject.CoordSystem = coordSystem;
                        canvasObject.Draw(graphics, imageDraw.FittedImageScale, new CoordTransform(coordSystem.TranslatePointToImage));
                    }
                }
            }

            bitmap.RotateFlip(flipType);
            SaveBitmap(bitmap, _dstPath, format, quality);
            bitmap.Dispose();
        }

        /// <summary>
        /// Rotates or flips the source image and saves it, the source may also be the destination.
        /// </summary>
        public void FlipAndSaveImage(InternalImageFormat format, int quality, RotateFlipType flipType)
        {
            using (Bitmap bitmap = LoadBitmap(_srcPath))
            {
                bitmap.RotateFlip(flipType);
                SaveBitmap(bitmap, _dstPath, format, quality);
            }
        }

        public static bool IsImageWithTransparency(Bitmap bitmap)
        {
            if (!Image.IsAlphaPixelFormat(bitmap.PixelFormat))
                return false;
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    if (bitmap.GetPixel(x, y).A < 255)
                        return true;
            return false;
        }

        /// <summary>
        /// A 32 bpp copy of the file, which is not kept open.
        /// </summary>
        public static Bitmap LoadBitmap(string path)
        {
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(path)))
            using (Image image = Image.FromStream(stream))
            {
                Bitmap bitmap = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                }
                return bitmap;
            }
        }

        public static void SaveBitmap(Bitmap bitmap, string path, InternalImageFormat format, int quality)
        {
            switch (format)
            {
                case InternalImageFormat.PNG:
                    bitmap.Save(path, ImageFormat.Png);
                    break;
                case InternalImageFormat.WEBP:
                    new ImageSharpEncoderWebp(quality).Save(path, bitmap);
                    break;
                default:
                    new ImageSharpEncoderJpg(quality).Save(path, bitmap);
                    break;
            }
        }
    }
}
