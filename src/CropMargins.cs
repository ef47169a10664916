/*
 * Stores four integer crop margins for top, bottom, left and right, with copy and full-value
 * constructors and a comparison that requires all four to match.
 */
namespace Spotter
{
    internal class CropMargins
    {
        private int _topMarging;
        private int _bottomMargin;
        private int _leftMargin;
        private int _rightMargin;

        /// <summary>
        /// Leaves every margin at the int default of zero, so no side is cropped.
        /// </summary>
        public CropMargins()
        {
        }

        /// <summary>
        /// Copies the four values through the source's properties, so later changes to either
        /// instance do not affect the other; a null source throws NullReferenceException.
        /// </summary>
        public CropMargins(CropMargins copy)
        {
            _topMarging = copy.Top;
            _bottomMargin = copy.Bottom;
            _leftMargin = copy.Left;
            _rightMargin = copy.Right;
        }

        public CropMargins(int top, int bottom, int left, int right)
        {
            _topMarging = top;
            _bottomMargin = bottom;
            _leftMargin = left;
            _rightMargin = right;
        }

        public int Top
        {
            set { _topMarging = value; }
            get { return _topMarging; }
        }

        public int Bottom
        {
            set { _bottomMargin = value; }
            get { return _bottomMargin; }
        }

        public int Left
        {
            set { _leftMargin = value; }
            get { return _leftMargin; }
        }

        public int Right
        {
            set { _rightMargin = value; }
            get { return _rightMargin; }
        }

        /// <summary>
        /// A null argument throws NullReferenceException because its properties are read before any
        /// check.
        /// </summary>
        public bool IsEqualTo(CropMargins crop)
        {
            if (crop.Left == _leftMargin && crop.Right == _rightMargin && crop.Bottom == _bottomMargin && crop.Top == _topMarging)
                return true;
            else
                return false;
        }
    }
}
