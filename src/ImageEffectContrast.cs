/*
 * Implements a contrast effect that rescales the first three bytes of every pixel around the
 * midpoint, using a 256-entry lookup table and direct pointer access to the locked bitmap, and
 * saves or loads its settings as XML. A Contrast of zero makes RenderEffect return false without
 * touching the bitmap.
 */
using System.Drawing.Imaging;
using System.Drawing;
using System.Xml;
using System.Xml.Linq;

namespace Spotter
{
    class ImageEffectContrast : IImageEffect, IXmlPersist
    {
        public ImageEffectContrast()
        {
            Contrast = 0.0f;
            Preview = true;
        }

        public float Contrast
        {
            get;
            set;
        }

        public bool RenderEffect(string imageHandle, Bitmap bitmap, Bitmap copyBitmap)
        {
            if (Contrast == 0.0f)
                return false;
            ApplyContrast(bitmap);
            return true;
        }

        public bool Preview
        {
            get;
            set;
        }

        public int Order
        {
            get { return 5; }
        }
        public string Name
        {
            get;
            set;
        }

        public void Dispose()
        {
        }

        private void ApplyContrast(Bitmap bitmap)
        {
            unsafe
            {
                byte[] pixelBuffer = new byte[256];
                double pixel = 0;
                // Contrast is a percentage offset squared into a gain; for example 20 gives 1.2
                // squared, or 1.44, and -100 gives 0, which maps every value to 127.
                double contrastLevel = (100.0 + Contrast) / 100.0;
                contrastLevel *= contrastLevel;
                // Each entry centres the value on 0.5, scales it by the gain and shifts it back;
                // with gain 1.44, input 200 becomes 231.9, truncated to 231 by the byte cast,
                // while 128 stays 128.
                for (int i = 0; i < 256; ++i)
                {
                    pixel = i;
                    pixel /= 255.0;
                    pixel -= 0.5;
                    pixel *= contrastLevel;
                    pixel += 0.5;
                    pixel *= 255;

                    // Clamping keeps the cast in range, since large gains push dark values below 0
                    // and light values above 255.
                    if (pixel < 0)
                        pixel = 0;
                    if (pixel > 255)
                        pixel = 255;
                    pixelBuffer[i] = (byte)pixel;
                }

                BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
                // Each pixel is taken as four bytes, so the loop relies on a 32-bit-per-pixel
                // format; the fourth byte of each pixel is never changed.
                int nOffset = 4;
                for (int y = 0; y < bitmapData.Height; ++y)
                {
                    // Stride is used rather than width times four because rows can carry padding.
                    byte* row = (byte*)bitmapData.Scan0 + (y * bitmapData.Stride);
                    for (int x = 0; x < bitmapData.Width; ++x)
                    {
                        byte* b = row + x * nOffset;
                        byte* r = row + (x * nOffset + 1);
                        byte* g = row + (x * nOffset + 2);
                        *b = pixelBuffer[*b];
                        *r = pixelBuffer[*r];
                        *g = pixelBuffer[*g];
                    }
                }
                bitmap.UnlockBits(bitmapData);
            }
        }

        #region Xml Persist
        public void FixResourcePath(string projectPath)
        {
        }

        public void SaveToXml(XmlDocument xmlDocument, XmlElement xmlParent)
        {
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "type", this);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "contrast", Contrast);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "preview", Preview);
        }

        public void LoadFromXml(XElement xmlParent)
        {
            XElement Node;

            Contrast = XmlHelpers.XmlElementToFloat(xmlParent, "contrast", 0.0f, out Node);
            Preview = XmlHelpers.XmlElementToBool(xmlParent, "preview", true, out Node);
        }
        #endregion
    }
}
