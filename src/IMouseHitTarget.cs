using System.Drawing;

namespace Spotter
{
    /// <summary>
    /// Something on the preview that the mouse can pick and drag.
    /// </summary>
    public interface IMouseHitTarget
    {
        bool HitTest(PointF point, string imageHandle);

        void SetScreenPosition(PointF screenCoord, string imageHandle);
    }
}
