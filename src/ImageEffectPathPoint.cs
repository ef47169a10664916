/*
 * Wraps one settable vertex position, so a figure can change a vertex in place.
 */
using System.Drawing;

namespace Spotter
{
    public class ImageEffectPathPoint
    {
        public ImageEffectPathPoint(PointF point)
        {
            this.Point = point;
        }

        public PointF Point { get; set; }
    }
}
