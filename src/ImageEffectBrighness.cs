/*
 * Implements a brightness effect that shifts the red, green and blue channels of a bitmap in place
 * through a GDI+ color matrix, and saves or loads its settings as XML. RenderEffect does no work
 * when Brightness is zero; otherwise ApplyBrightness redraws the bitmap onto itself through the
 * matrix.
 */
using System.Drawing.Imaging;
using System.Drawing;
using System.Xml;
using System.Xml.Linq;

namespace Spotter
{
    class ImageEffectBrighness : IImageEffect, IXmlPersist
    {
        public ImageEffectBrighness()
        {
            Brightness = 0.0f;
            Preview = true;
        }

        public float Brightness
        {
            get;
            set;
        }

        public bool RenderEffect(string imageHandle, Bitmap bitmap, Bitmap copyBitmap)
        {
            // Zero means no change, so the bitmap is left untouched and false reports that nothing
            // was rendered.
            if (Brightness == 0.0f)
                return false;
            ApplyBrightness(bitmap);
            return true;
        }

        public bool Preview
        {
            get;
            set;
        }

        /// <summary>
        /// ImageEffects.Render applies effects in ascending Order, so this runs after the contrast
        /// effect, which returns 5.
        /// </summary>
        public int Order
        {
            get { return 6; }
        }
        public string Name
        {
            get;
            set;
        }

        public void Dispose()
        {
        }


        public void ApplyBrightness(Bitmap bitmap)
        {
            // Brightness is on a 0–255 scale while the matrix works on 0–1 channels; for example
            // 51 becomes 0.2 in the translation row, adding 51 to each of red, green and blue,
            // with GDI+ clamping results to the valid range.
            float brightness = Brightness / 255.0f;

            ImageAttributes imageAttributes = new ImageAttributes();
            ColorMatrix cm = new ColorMatrix(new[]
            {
                new[] { 1f, 0, 0, 0, 0 },
                new[] { 0, 1f, 0, 0, 0 },
                new[] { 0, 0, 1f, 0, 0 },
                new[] { 0, 0, 0, 1f, 0 },
                new[] { brightness, brightness, brightness, 0, 1f }
            });

            imageAttributes.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width,
                bitmap.Height, GraphicsUnit.Pixel, imageAttributes);

            graphics.Dispose();
            imageAttributes.Dispose();
        }


        #region Xml Persist
        public void FixResourcePath(string projectPath)
        {
        }

        public void SaveToXml(XmlDocument xmlDocument, XmlElement xmlParent)
        {
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "type", this);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "brightness", Brightness);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "preview", Preview);
        }

        public void LoadFromXml(XElement xmlParent)
        {
            XElement Node;

            // The defaults passed here equal the constructor's initial values.
            Brightness = XmlHelpers.XmlElementToFloat(xmlParent, "brightness", 0.0f, out Node);
            Preview = XmlHelpers.XmlElementToBool(xmlParent, "preview", true, out Node);
        }
        #endregion
    }
}
