/*
 * Checks that a fitted ellipse snaps a nearby point onto the curve its sample points came from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace Spotter.Tests
{
    public class HotspotTests
    {
        [Fact]
        public void EllipseFitSnapsPointOntoTheFittedEllipse()
        {
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < 8; i++)
            {
                double angle = i * Math.PI / 4 + 0.3;
                points.Add(new PointF((float)(100 + 50 * Math.Cos(angle)), (float)(80 + 20 * Math.Sin(angle))));
            }
            HotspotEllipseFit fit = new HotspotEllipseFit();
            fit.Recalc(points);

            // The samples lie on the ellipse centred at (100, 80) with radii 50 and 20, so (100,
            // 95) must snap to (100, 80 + 20).
            HotspotPoint snapped = fit.GetStickyPoint(new HotspotPoint(100, 95));

            Assert.Equal(100, snapped.X, 2);
            Assert.Equal(100, snapped.Y, 1);
        }
    }
}
