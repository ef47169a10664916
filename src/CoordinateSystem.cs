/*
 * Converts points between unscaled coordinates and scaled image or screen coordinates. A point is
 * multiplied by the product of the fitted and fixed scales, then shifted by the crop offset. The
 * screen form also adds a centering offset of half the gap between window and drawing size.
 * TranslatePointToReal undoes the screen form step by step in reverse order. The scales, offsets
 * and sizes are set only through the constructors, so one instance describes one fixed view.
 */
using System.Drawing;

namespace Spotter
{

    public class CoordinateSystem
    {
        float _fittedImageScale = 1; // show full image. Depends on window size and original image size
        float _fixedImageScale = 1; // can change with zoom
        PointF _cropOffset = new PointF(0, 0);  // image has been cropped
        /// <summary>
        /// Built from Size and converted implicitly to SizeF; the three-argument constructor leaves
        /// this and _drawingSize at zero, so their centering term is zero.
        /// </summary>
        SizeF _windowSize = new Size(0, 0); // visible portion of picture box
        SizeF _drawingSize = new Size(0, 0);

        public CoordinateSystem(float fittedImageScale, float fixedImageScale, PointF cropOffset, Size windowSize, Size drawingSize)
        {
            _fittedImageScale = fittedImageScale;
            _fixedImageScale = fixedImageScale;
            _cropOffset = cropOffset;
            _windowSize = windowSize;
            _drawingSize = drawingSize;
        }

        /// <summary>
        /// Without window and drawing sizes, screen and real translations apply only scaling and
        /// crop.
        /// </summary>
        public CoordinateSystem(float fittedImageScale, float fixedImageScale, PointF cropOffset)
        {
            _fittedImageScale = fittedImageScale;
            _fixedImageScale = fixedImageScale;
            _cropOffset = cropOffset;
        }

        /// <summary>
        /// Same as TranslatePointToScreen but without the centering offset.
        /// </summary>
        public PointF TranslatePointToImage(PointF realPoint)
        {
            PointF newPoint = new PointF();
            // apply CONTROL's scalings
            newPoint.X = realPoint.X * _fittedImageScale * _fixedImageScale;
            newPoint.Y = realPoint.Y * _fittedImageScale * _fixedImageScale;
            // Crop
            newPoint.X += _cropOffset.X;
            newPoint.Y += _cropOffset.Y;

            return newPoint;
        }

        /// <summary>
        /// Returns an unchanged copy of the input point.
        /// </summary>
        public PointF TranslatePointToZoomImage(PointF realPoint)
        {
            PointF newPoint = new PointF();
            newPoint.X = realPoint.X;
            newPoint.Y = realPoint.Y;

            return newPoint;
        }


        public PointF TranslatePointToScreen(PointF realPoint)
        {
            PointF newPoint = new PointF();
            // apply CONTROL's scalings
            newPoint.X = realPoint.X * _fittedImageScale * _fixedImageScale;
            newPoint.Y = realPoint.Y * _fittedImageScale * _fixedImageScale;
            // Crop
            newPoint.X += _cropOffset.X + (_windowSize.Width - _drawingSize.Width) / 2;
            newPoint.Y += _cropOffset.Y + (_windowSize.Height - _drawingSize.Height) / 2;


            return newPoint;
        }

        public PointF TranslatePointToReal(PointF zoomedPoint)
        {
            PointF newPoint = new PointF();
            // remove crop
            float x = zoomedPoint.X - _cropOffset.X;
            float y = zoomedPoint.Y - _cropOffset.Y;

            // The centering offset is removed after the crop, reversing the order used by
            // TranslatePointToScreen.
            x -= (_windowSize.Width - _drawingSize.Width) / 2;
            y -= (_windowSize.Height - _drawingSize.Height) / 2;

            // remove window's scalings
            newPoint.X = x / (_fittedImageScale) / _fixedImageScale;
            newPoint.Y = y / (_fittedImageScale) / _fixedImageScale;


            return newPoint;
        }
    }
}
