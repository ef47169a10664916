using System;
using System.Drawing;

namespace Spotter
{
    /// <summary>
    /// Maps a point of the image onto the surface drawn on.
    /// </summary>
    public delegate PointF CoordTransform(PointF point);

    /// <summary>
    /// A watermark drawn over every frame.
    /// </summary>
    public interface ICanvasObject : IXmlPersist, IDisposable
    {
        event Action<ICanvasObject> OnSelected;
        event Action<ICanvasObject> OnDeleted;

        bool Selected { get; set; }

        CoordinateSystem CoordSystem { get; set; }

        void Draw(Graphics g, float fittedScale, CoordTransform coordToOutputFunc);
    }
}
