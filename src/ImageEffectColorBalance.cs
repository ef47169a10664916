using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Xml;
using System.Xml.Linq;

namespace Spotter
{
    /// <summary>
    /// This class implements adjustment of an image values per channel (0-255)
    /// </summary>
    class ImageEffectColorBalance : IImageEffect, IXmlPersist
    {
        /// <summary>
        /// The channel divisors are built from this level; it is never changed.
        /// </summary>
        byte baseColorLevel = 255;

        #region Constructors

        public ImageEffectColorBalance()
        {
            R = 0.0f;
            G = 0.0f;
            B = 0.0f;
            Preview = true;
        }
        #endregion

        /// <summary>
        /// gets or set the red color to adjust +- from 100 (for tone of values around 128)
        /// </summary>
        public float R { get; set; }

        /// <summary>
        /// gets or set the green color to adjust +- from 100 (for tone of values around 128)
        /// </summary>
        public float G{ get; set; }

        /// <summary>
        /// gets or set the blue color to adjust +- from 100 (for tone of values around 128)
        /// </summary>
        public float B { get; set; }


        #region IImageEffect
        public bool RenderEffect(string imageHandle, Bitmap bitmap, Bitmap copyBitmap)
        {
            // All three channels at exact zero means the bitmap is left untouched.
            if (R == 0f && G == 0f && B == 0f) return false;
            ApplyColorBalance(bitmap);
            return true;
        }

        public bool Preview { get; set; }
        public int Order => 8;
        #endregion

        #region IEditEffect

        public string Name { get; set; }

        #endregion
        #region IDisposable implementation
        public void Dispose()
        {
        }
        #endregion

        #region Private values
        private bool IsWhiteColor(byte red, byte green, byte blue)
        {
            if (red == 255 && green == 255 && blue == 255)
            {
                return true;
            }
            return false;
        }
        private bool IsBlackColor(byte red, byte green, byte blue)
        {
            if (red == 0 && green == 0 && blue == 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Render Effects
        /// <summary>
        /// Changes the red, green and blue levels of a bitmap
        /// </summary>
        /// <param name="bitmap">target image</param>
        private unsafe void ApplyColorBalance(Bitmap bitmap)
        {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            for (int y = 0; y < data.Height; y++)
            {
                // get the located row
                var row = (byte*)data.Scan0 + (y * data.Stride);
                for (int x = 0; x < data.Width; x++)
                {
                    var pB = row + (x * 4);
                    var pG = row + ((x * 4) + 1);
                    var pR = row + ((x * 4) + 2);

                    // protect pure white and black colors

                    if (!IsWhiteColor(*pR, *pG, *pB) && !IsBlackColor(*pR,*pG,*pB))
                    {
                        // The local r holds the blue byte and b holds the red byte. They are
                        // paired with B and R below and written back to the same bytes, so each
                        // channel uses its own setting.
                        float r = *pB;
                        float g = *pG;
                        float b = *pR;

                        // Shift the base color level to the left by the adjustment, 
                        // and scale it to fit in the 0-255 range by dividing by 255
                        r = ((float)255 / (baseColorLevel - B)) * r;
                        g = ((float)255 / (baseColorLevel - G)) * g;
                        b = ((float)255 / (baseColorLevel - R)) * b;

                        // cap the adjustment since altering rgb / hsl levels infinitely adds up / down
                        // and it is possible to burn out the bitmap
                        if (r > 255) r = 255;
                        else if (r < 0) r = 0;
                        if (g > 255) g = 255;
                        else if (g < 0) g = 0;
                        if (b > 255) b = 255;
                        else if (b < 0) b = 0;

                        *pB = (byte)r;
                        *pG = (byte)g;
                        *pR = (byte)b;
                    }
                 }
            }
            bitmap.UnlockBits(data);
        }

        #endregion

        #region IXmlPersist
        /// <summary>
        /// Converts this effect to an XML element for saving
        /// </summary>
        /// <param name="xmlDocument">parent XML document</param>
        /// <param name="xmlParent">parent XML element to add values to</param>
        public void SaveToXml(XmlDocument xmlDocument, XmlElement xmlParent)
        {
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "type", this);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "red", R);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "green", G);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "blue", B);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "preview", Preview);
        }

        /// <summary>
        /// Loads XML values into this effect
        /// </summary>
        /// <param name="xmlParent">source XElement to decode values from</param>
        public void LoadFromXml(XElement xmlParent)
        {
            // load data
            XElement elem;
            R = XmlHelpers.XmlElementToFloat(xmlParent, "red", 0, out elem);
            G = XmlHelpers.XmlElementToFloat(xmlParent, "green", 0, out elem);
            B = XmlHelpers.XmlElementToFloat(xmlParent, "blue", 0, out elem);
            Preview = XmlHelpers.XmlElementToBool(xmlParent, "preview", true, out elem);
        }

        /// <summary>
        /// Convert the effect from a converted path to a user one
        /// </summary>
        /// <param name="projectPath"></param>
        public void FixResourcePath(string projectPath)
        {
            // not needed in this class
        }
        #endregion
    }
}
