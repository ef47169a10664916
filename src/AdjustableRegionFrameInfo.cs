/*
 * Carries one figure's bounding rectangle and its outline points, stored relative to that
 * rectangle's corner.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Spotter
{
  public class AdjustableRegionFrameInfo
  {
    private List<PointF> _points = new List<PointF>();

    public RectangleF Bounds { get; set; }
    public List<PointF> Points => _points;
  }
}
