using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using System.Xml.Linq;

namespace Spotter
{
    /// <summary>
    /// This class implements adjustment of an image values per channel (0-255)
    /// </summary>
    class ImageEffectLevels : IImageEffect, IXmlPersist
    {
        /// <summary>
        /// These defaults match the constructor values; RenderEffect compares against them to skip
        /// work.
        /// </summary>
        public const int DEFMIDPOINT = 128;
        public const int DEFWHITEPOINT = 255;
        public const int DEFBLACKPOINT = 1;

        #region Constructors

        public ImageEffectLevels()
        {
            MidPoint = DEFMIDPOINT;
            WhitePoint = DEFWHITEPOINT;
            BlackPoint = DEFBLACKPOINT;
            Preview = true;
        }
        #endregion

        /// <summary>
        /// gets or sets the mid point level (default 128)
        /// </summary>
        public float MidPoint { get; set; }

        /// <summary>
        /// gets or sets the white point level (default 255)
        /// </summary>
        public float WhitePoint{ get; set; }

        /// <summary>
        /// gets or sets the black point level (default 1)
        /// </summary>
        public float BlackPoint { get; set; }


        #region IImageEffect
        public bool RenderEffect(string imageHandle, Bitmap bitmap, Bitmap copyBitmap)
        {
            // Exact float equality; leaving all three points at their defaults means the bitmap is
            // not touched and false is returned.
            if (MidPoint == DEFMIDPOINT && WhitePoint == DEFWHITEPOINT && BlackPoint == DEFBLACKPOINT) return false;
            ApplyLevels(bitmap);
            return true;
        }

        public bool Preview { get; set; }

        public int Order => 9;

        public string Name { get; set; }

        #endregion

        #region IDisposable implementation
        public void Dispose()
        {
        }
        #endregion


        #region Render Effects
        /// <summary>
        /// Executes the gamma adjust
        /// </summary>
        /// <param name="bitmap">target image</param>
        private unsafe void ApplyLevels(Bitmap bitmap)
        {
            // prepare table of midvalues
            var midvalueMatrix = new double[256];
            var highexp = 0.68377223398334;
            var highincrm = 0.019919859276649923;
            // The lookup table is linear in two pieces, split at 128. Example: i=127 gives
            // highexp, about 0.684, and i=255 gives about 0.684 + 128 * 0.0199, roughly 3.234.
            for (int i = 0; i < 128; i++)
            {   // values of 128 and below
                midvalueMatrix[i] = ((double)i / 127.0) * highexp;
            }
            for (int i = 128; i < 256; i++)
            {   // values above 128
                midvalueMatrix[i] = highexp + ((i - 127.0) * highincrm);
            }
            // compute output matrix
            for (int j=0;j<256;j++)
            {
                // Each entry becomes 1 / (v + 0.316)^2. Example: i=127 gives 1 / 1.0^2 = 1, so a
                // midpoint at the centre uses exponent 1 and leaves tones unchanged.
                midvalueMatrix[j] = 1.0 / Math.Pow(midvalueMatrix[j] + 0.31622776603367586, 2.0);
            }

            // based on midpoint value above, derive actual gamma value to use for adjustment
            double gammavalue = (MidPoint - BlackPoint) / (WhitePoint - BlackPoint);
            gammavalue *= 255;
            // The index is cast to byte before it is used in the 256-entry table.
            int gammaindex = (byte)gammavalue;

            // now create the mid adjustment matrix
            var midadjust = new byte[256];
            for (int mi = 0; mi < 256; mi++)
            {
                double doublemidadjustvalue = (double)mi / 255.0;
                doublemidadjustvalue = Math.Pow(doublemidadjustvalue, 1.0 / midvalueMatrix[gammaindex]);
                doublemidadjustvalue *= 255.0;
                // A value below 0 or above 1 in the fraction would throw the result off, so it is
                // clamped to 0..255 before being stored as a byte.
                if (doublemidadjustvalue > 255.0)
                {
                    doublemidadjustvalue = 255.0;
                }
                else if (doublemidadjustvalue < 0.0)
                {
                    doublemidadjustvalue = 0.0;
                }
                midadjust[mi] = (byte)doublemidadjustvalue;
            }

            // final adjustment based on white/black points
            var finaladjust = new byte[256];
            // Linear stretch factor. Example: black 10 and white 200 give 255 / 190, about 1.342,
            // so input 105 maps to 127.
            var blackwhitemult = (float)255.0 / (WhitePoint - BlackPoint);
            for (int pi = 0; pi < 256; pi++)
            {
                // Inputs below the black point go to 0 and inputs above the white point go to 255,
                // before the midtone curve is applied.
                if (pi < BlackPoint)
                {
                    finaladjust[pi] = 0;
                    continue;
                }
                if (pi > WhitePoint)
                {
                    finaladjust[pi] = 255;
                    continue;
                }

                // apply a linear stretch based on the defined white/black points
                finaladjust[pi] = ((byte)((pi - BlackPoint) * blackwhitemult));
            }

            // now apply midadjust to output of finaladjust
            for (int pi = 0; pi < 256; pi++)
            {
                // The levels stretch is applied first and the midtone curve second. Both are
                // folded into one table so each pixel needs a single lookup.
                finaladjust[pi] = midadjust[finaladjust[pi]];
            }

            // finally apply matrix to the bitmap using the finaladjust for rgb levels in the colour channels
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            for (int y = 0; y < data.Height; y++)
            {
                // get the located row
                var row = (byte*)data.Scan0 + (y * data.Stride);
                for (int x = 0; x < data.Width; x++)
                {
                    // repeat for each colour component
                    var pB = row + (x * 4);
                    var pG = row + ((x * 4) + 1);
                    var pR = row + ((x * 4) + 2);

                    float oldblue = *pB;
                    float oldgreen = *pG;
                    float oldred = *pR;

                    // apply the adjust 'graphs' for each colour (channel?) direct
                    *pR = finaladjust[(byte)oldred];
                    *pG = finaladjust[(byte)oldgreen];
                    *pB = finaladjust[(byte)oldblue];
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
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "midPoint", MidPoint);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "whitePoint", WhitePoint);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "blackPoint", BlackPoint);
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
            MidPoint = XmlHelpers.XmlElementToFloat(xmlParent, "midPoint", DEFMIDPOINT, out elem);
            WhitePoint = XmlHelpers.XmlElementToFloat(xmlParent, "whitePoint", DEFWHITEPOINT, out elem);
            BlackPoint = XmlHelpers.XmlElementToFloat(xmlParent, "blackPoint", DEFBLACKPOINT, out elem);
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
