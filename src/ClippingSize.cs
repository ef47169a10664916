/*
 * Holds a width and height pair that can be copied, compared field by field and converted to a
 * System.Drawing.Size.
 */
using System.Drawing;

namespace Spotter
{
    internal class ClippingSize
    {
        /// <summary>
        /// Both dimensions start at -1, so an instance from the parameterless constructor converts
        /// to Size(-1, -1) until its values are set.
        /// </summary>
        private int _width = -1;
        private int _height = -1;

        public ClippingSize()
        {
        }

        public ClippingSize(ClippingSize copy)
        {
            _width = copy.Width;
            _height = copy.Height;
        }

        public ClippingSize(int width, int height)
        {
            _width = width;
            _height = height;
        }

        public Size ToSize()
        {
            return new Size(_width, _height);
        }

        public int Width
        {
            set { _width = value; }
            get { return _width; }
        }
        public int Height
        {
            set { _height = value; }
            get { return _height; }
        }
        
        public bool IsEqualTo(ClippingSize compare)
        {
            return (_height == compare.Height && _width == compare.Width);
        }
    }
}
