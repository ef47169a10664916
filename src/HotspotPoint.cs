/*
 * Holds a mutable X/Y float pair that can be built empty, copied from another point, taken from a
 * PointF or given directly.
 */
using System.Windows.Forms;

namespace Spotter
{
    class HotspotPoint
    {
        public HotspotPoint()
        {
        }

        /// <summary>
        /// Copies the values, so later changes to either object do not affect the other.
        /// </summary>
        public HotspotPoint(HotspotPoint copy)
        {
            this.X = copy.X;
            this.Y = copy.Y;
        }

        public HotspotPoint(System.Drawing.PointF drawingPoint)
        {
            this.X = drawingPoint.X;
            this.Y = drawingPoint.Y;
        }

        public HotspotPoint(float x, float y)
        {
            this.X = x;
            this.Y = y;
        }

        public HotspotPoint(float x, float y, float ellipseAngle)
        {
            this.X = x;
            this.Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }

    }
}
