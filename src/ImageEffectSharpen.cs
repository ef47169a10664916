using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;

namespace Spotter
{
    /// <summary>
    /// This class implements a sharpen effect for the picture
    /// </summary>
    class ImageEffectSharpen : IImageEffect, IXmlPersist
    {
        #region Constructors

        public ImageEffectSharpen()
        {
            // A sharpness of 0 means RenderEffect does nothing.
            Sharpness = 0.0f;
            Preview = true;
        }
        #endregion

        /// <summary>
        /// gets or set the sharpness level to apply 
        /// </summary>
        public float Sharpness { get; set; }

        #region IImageEffect
        public bool RenderEffect(string imageHandle, Bitmap bitmap, Bitmap copyBitmap)
        {
            // Exact zero skips the effect. Any other value, including a negative one, runs the
            // convolution.
            if (Sharpness == 0.0f) return false;
            ApplySharpen(bitmap, copyBitmap);
            return true;
        }

        public bool Preview { get; set; }

        public int Order => 0;

        public string Name { get; set; }

        #endregion

        #region IDisposable implementation
        public void Dispose()
        {
        }
        #endregion

        #region Render Effects
        public struct TempColor
        {
            public byte R;
            public byte G;
            public byte B;
            public byte A;
            public TempColor(byte r, byte g, byte b, byte a)
            {
                R = r;
                G = g;
                B = b;
                A = a;
            }
        }

        private unsafe TempColor FromPixelPointer(byte* pixelPointer)
        {
            byte b = *(pixelPointer++);
            byte g = *(pixelPointer++);
            byte r = *(pixelPointer++);
            byte a = *(pixelPointer);
            return new TempColor(r, g, b, a);
        }

        /// <summary>
        /// Defines a convolution matrix that can be applied to a 3x3 pixel area in order to 
        /// produce an image effect via convolution filter.
        /// </summary>
        public class ConvolutionMatrix
        {
            /// <summary>
            /// Matrix holding the convolution filter.
            /// </summary>
            public float[,] Matrix;
            /// <summary>
            /// Size of the matrix in one dimension (matrices simple are square)
            /// </summary>
            public int MatrixSize = 3;

            /// <summary>
            /// Factor of the convolution computation (number through which all samples are divided after multiplication and addition)
            /// </summary>
            public float Factor = 1;

            /// <summary>
            /// Additive amount after the matrix is applied
            /// </summary>
            public float Offset = 0;

            /// <summary>
            /// Default constructor with given size for the given convolution matrix
            /// </summary>
            /// <param name="size"></param>
            public ConvolutionMatrix(int size)
            {
                // MatrixSize is always 3 whatever size is passed, so SetAll only fills the
                // top-left 3x3 cells.
                MatrixSize = 3;
                Matrix = new float[size, size];
            }

            /// <summary>
            /// Sets all elements in the matrix (except factor and offset) to the indicated value
            /// </summary>
            /// <param name="value"></param>
            public void SetAll(float value)
            {
                for (int x = 0; x < MatrixSize; x++)
                {
                    for (int y = 0; y < MatrixSize; y++)
                    {
                        Matrix[x, y] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Applies a convolution filter to bitmap passed using the supplied convolution matrix
        /// </summary>
        /// <param name="dstBitmap">destination bitmap</param>
        /// <param name="srcBitmap">source bitmap</param>
        /// <param name="m">matrix to apply</param>
        public unsafe void Convolution3x3(Bitmap dstBitmap, Bitmap srcBitmap, ConvolutionMatrix m)
        {
            TempColor[,] p = new TempColor[3, 3];
            int pixelRed, pixelGreen, pixelBlue;

            // copyBitmap is the read source and bitmap is the write target, so every sample reads
            // unsharpened pixels even after neighbours have been written.
            var srcBitmapData = srcBitmap.LockBits(new Rectangle(0, 0, srcBitmap.Width, srcBitmap.Height), ImageLockMode.ReadWrite, srcBitmap.PixelFormat);
            var dstBitmapData = dstBitmap.LockBits(new Rectangle(0, 0, dstBitmap.Width, dstBitmap.Height), ImageLockMode.ReadWrite, dstBitmap.PixelFormat);

            // Here x walks rows and y walks columns. The 3x3 window starts at (x, y), and its
            // result is written at the window's centre pixel. The outer rows and columns are not
            // written.
            for (int x = 0; x < srcBitmap.Height - 2; x++)
            {
                for (int y = 0; y < srcBitmap.Width - 2; y++)
                {
                    var preScanPointer00 = (byte*)srcBitmapData.Scan0.ToPointer() + (x * srcBitmapData.Stride) + (4 * y);
                    var preScanPointer10 = (byte*)srcBitmapData.Scan0.ToPointer() + ((x + 1) * srcBitmapData.Stride) + (4 * y);
                    var preScanPointer20 = (byte*)srcBitmapData.Scan0.ToPointer() + ((x + 2) * srcBitmapData.Stride) + (4 * y);
                    var preScanPointer01 = (byte*)srcBitmapData.Scan0.ToPointer() + (x * srcBitmapData.Stride) + (4 * (y + 1));
                    var preScanPointer11 = (byte*)srcBitmapData.Scan0.ToPointer() + ((x + 1) * srcBitmapData.Stride) + (4 * (y + 1));
                    var preScanPointer21 = (byte*)srcBitmapData.Scan0.ToPointer() + ((x + 2) * srcBitmapData.Stride) + (4 * (y + 1));
                    var preScanPointer02 = (byte*)srcBitmapData.Scan0.ToPointer() + (x * srcBitmapData.Stride) + (4 * (y + 2));
                    var preScanPointer12 = (byte*)srcBitmapData.Scan0.ToPointer() + ((x + 1) * srcBitmapData.Stride) + (4 * (y + 2));
                    var preScanPointer22 = (byte*)srcBitmapData.Scan0.ToPointer() + ((x + 2) * srcBitmapData.Stride) + (4 * (y + 2));

                    p[0, 0] = FromPixelPointer(preScanPointer00);
                    p[0, 1] = FromPixelPointer(preScanPointer10);
                    p[0, 2] = FromPixelPointer(preScanPointer20);
                    p[1, 0] = FromPixelPointer(preScanPointer01);
                    p[1, 1] = FromPixelPointer(preScanPointer11);
                    p[1, 2] = FromPixelPointer(preScanPointer21);
                    p[2, 0] = FromPixelPointer(preScanPointer02);
                    p[2, 1] = FromPixelPointer(preScanPointer12);
                    p[2, 2] = FromPixelPointer(preScanPointer22);

                    // Weighted sum of the nine samples, divided by Factor, plus Offset. Offset
                    // stays at its default of 0 in this effect.
                    pixelRed = (int)(((p[0, 0].R * m.Matrix[0, 0]) + (p[1, 0].R * m.Matrix[1, 0]) + (p[2, 0].R * m.Matrix[2, 0]) +
                              (p[0, 1].R * m.Matrix[0, 1]) + (p[1, 1].R * m.Matrix[1, 1]) + (p[2, 1].R * m.Matrix[2, 1]) +
                              (p[0, 2].R * m.Matrix[0, 2]) + (p[1, 2].R * m.Matrix[1, 2]) + (p[2, 2].R * m.Matrix[2, 2])) / m.Factor + m.Offset);

                    // Clamps to 0..255 before the byte cast so strong edges saturate instead of
                    // wrapping.
                    if (pixelRed < 0)
                        pixelRed = 0;
                    else if (pixelRed > 255)
                        pixelRed = 255;

                    pixelGreen = (int)(((p[0, 0].G * m.Matrix[0, 0]) + (p[1, 0].G * m.Matrix[1, 0]) + (p[2, 0].G * m.Matrix[2, 0]) +
                              (p[0, 1].G * m.Matrix[0, 1]) + (p[1, 1].G * m.Matrix[1, 1]) + (p[2, 1].G * m.Matrix[2, 1]) +
                              (p[0, 2].G * m.Matrix[0, 2]) + (p[1, 2].G * m.Matrix[1, 2]) + (p[2, 2].G * m.Matrix[2, 2])) / m.Factor + m.Offset);

                    if (pixelGreen < 0)
                        pixelGreen = 0;
                    else if (pixelGreen > 255)
                        pixelGreen = 255;

                    pixelBlue = (int)(((p[0, 0].B * m.Matrix[0, 0]) + (p[1, 0].B * m.Matrix[1, 0]) + (p[2, 0].B * m.Matrix[2, 0]) +
                              (p[0, 1].B * m.Matrix[0, 1]) + (p[1, 1].B * m.Matrix[1, 1]) + (p[2, 1].B * m.Matrix[2, 1]) +
                              (p[0, 2].B * m.Matrix[0, 2]) + (p[1, 2].B * m.Matrix[1, 2]) + (p[2, 2].B * m.Matrix[2, 2])) / m.Factor + m.Offset);

                    if (pixelBlue < 0)
                        pixelBlue = 0;
                    else if (pixelBlue > 255)
                        pixelBlue = 255;

                    var dataPointer = (byte*)dstBitmapData.Scan0.ToPointer() + ((x + 1) * dstBitmapData.Stride) + (4 * (y + 1));
                    // Only B, G and R are written; the destination alpha is kept.
                    dataPointer[0] = (byte)pixelBlue;
                    dataPointer[1] = (byte)pixelGreen;
                    dataPointer[2] = (byte)pixelRed;
                }
            }

            srcBitmap.UnlockBits(srcBitmapData);
            dstBitmap.UnlockBits(dstBitmapData);
        }

        /// <summary>
        /// Applys a sharpening convolution matrix to the provided bitmap 
        /// </summary>
        /// <param name="bitmap">destination bitmap to sharpen</param>
        /// <param name="copyBitmap">copy of the source bitmap</param>
        private void ApplySharpen(Bitmap bitmap, Bitmap copyBitmap)
        {
            // Centre weight is 40 - Sharpness and the eight neighbours are -1, so the weights add
            // up to level - 8. Dividing by Factor = level - 8 leaves flat areas unchanged.
            // Example: sharpness 20 gives centre 20 and factor 12. When the sharpness is 32 the
            // factor is 0.
            float level = 40.0f - Sharpness;
            ConvolutionMatrix m = new ConvolutionMatrix(3);
            m.SetAll(1);
            m.Matrix[0, 0] = (float)-1; m.Matrix[1, 0] = (float)-1; m.Matrix[2, 0] = (float)-1;
            m.Matrix[0, 1] = (float)-1; m.Matrix[1, 1] = (float)level; m.Matrix[2, 1] = (float)-1;
            m.Matrix[0, 2] = (float)-1; m.Matrix[1, 2] = (float)-1; m.Matrix[2, 2] = (float)-1;
            m.Factor = level - 8;

            Convolution3x3(bitmap, copyBitmap, m);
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
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "sharpness", Sharpness);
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
            Sharpness = XmlHelpers.XmlElementToFloat(xmlParent, "sharpness", 0, out elem);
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
