/*
 * Fits a conic A x² + B xy + C y² + D x + E y + F = 0 to points with a direct least-squares method
 * that keeps only ellipse solutions. Recalc runs the fit, stores the coefficients in _fit and sets
 * _center when the centre is defined. Apply and GetStickyPoint then snap hotspot points onto the
 * curve by solving the conic as a quadratic, and GetPlot samples the curve into screen points and
 * caches them. Recalc must run before GetPlot or the snapping helpers, because they read _fit
 * directly.
 */
using System; // System.Math
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Meta.Numerics.Matrices;
using Spotter.Properties;

namespace Spotter
{
  class HotspotEllipseFit
  {
    /// <summary>
    /// A 6x1 column holding A, B, C, D, E and F in that order.
    /// </summary>
    private Matrix _fit;
    /// <summary>
    /// Stays null until Recalc finds a finite centre, and IsValid tests exactly this.
    /// </summary>
    private Point _center;
    /// <summary>
    /// Cached result of GetPlot. Recalc and Apply both empty it.
    /// </summary>
    private List<PointF> _savedPointPlot = new List<PointF>(); 

    /// <summary>
    /// A double-precision point used as fit input, separate from System.Drawing types.
    /// </summary>
    public class Point
    {
      public Point(double x, double y) { X = x; Y = y; }
      public double X { get; set; }
      public double Y { get; set; }
    }
    public class PointCollection : List<Point>
    {
    }

    public bool IsValid => _center != null;

    public void Recalc(List<PointF> rowPoints)
    {
      _center = null;
      _savedPointPlot.Clear();

      // list of valid spots for fit
      PointCollection points = new PointCollection();
      foreach (PointF point in rowPoints)
        points.Add(new Point(point.X, point.Y));

      // do the fit
      bool success;
      // _fit is assigned even when the fit fails; only _center then stays null.
      _fit = Fit(points, out success);
      if (!success)
        return;

      // calculate ellipse
      double A = _fit[0, 0];
      double B = _fit[1, 0];
      double C = _fit[2, 0];
      double D = _fit[3, 0];
      double E = _fit[4, 0];
      double F = _fit[5, 0];

      // Centre is where both partial derivatives of the conic are zero. Example: x^2 + y^2 - 1
      // (A=1, C=1, F=-1, rest 0) gives 0/-4 = 0 for both X and Y, so a circle or axis-aligned
      // ellipse has its centre too.
      double dEllipseX = (2.0 * C * D - E * B) / (B * B - 4.0 * A * C);
      double dEllipseY = (2.0 * A * E - B * D) / (B * B - 4.0 * A * C);
      // When a coordinate is 0/0, for example with all coefficients zero, it comes out as NaN and
      // no centre is stored.
      if (!double.IsNaN(dEllipseX) && !double.IsNaN(dEllipseY))
        _center = new Point(dEllipseX, dEllipseY);
    }

    /// <summary>
    /// Replaces the point in each listed row with its snapped position. It does nothing when no fit
    /// exists.
    /// </summary>
    public void Apply(Hotspot hotspot, List<int> rowIndexesWithSpots)
    {
      _savedPointPlot.Clear();
      if (_fit == null)
        return;

      foreach (int rowIndex in rowIndexesWithSpots)
        hotspot[rowIndex] = GetStickyPoint(hotspot[rowIndex]);
    }

    public HotspotPoint GetNextPointFromAngle(HotspotPoint point, double angle)
    {
      return new HotspotPoint(0, 0);
    }

    public HotspotPoint GetStickyPoint(HotspotPoint srcPoint)
    {
      // find the closest Y for the given X first, fall back to closest X for the given Y

      double y = srcPoint.Y;
      double x = srcPoint.X;

      double newX = x;
      double newY = y;

      // Example with the unit circle (A=1, C=1, F=-1): the point (0, 0.8) gives the roots ±1, and
      // 1 is nearer, so it snaps to (0,1). When the two roots are equally near, Y[0] wins because
      // the comparison is strict.
      double[] Y = YFromX_2(x);
      // Normal: single value
      if (Y.Length == 1)
        newY = Y[0];
      else if (Y.Length == 2)
        newY = Math.Abs(y - Y[0]) > Math.Abs(y - Y[1]) ? Y[1] : Y[0];
      else
      {
        // Used when the vertical line at x misses the curve, e.g. x=2 on the unit circle gives a
        // negative discriminant. If this also finds no root, the point is returned unchanged.
        double[] X = XFromY_2(y);
        if (X.Length == 1)
          newX = X[0];
        else if (X.Length == 2)
          newX = Math.Abs(x - X[0]) > Math.Abs(x - X[1]) ? X[1] : X[0];
      }

      return new HotspotPoint((float)newX, (float)newY);
    }

    /// <summary>
    /// Treats the conic as a quadratic in x for a fixed y: A x² + (B y + D) x + (C y² + E y + F).
    /// </summary>
    private double[] XFromY_2(double y)
    {
      double A = _fit[0, 0];
      double B = _fit[1, 0];
      double C = _fit[2, 0];
      double D = _fit[3, 0];
      double E = _fit[4, 0];
      double F = _fit[5, 0];

      double a = A;
      double b = B * y + D;
      double c = C * y * y + E * y + F;

      // Using discriminate to see if there is a solution
      double disc = b * b - (4 * a * c);
      // A negative discriminant means the horizontal line misses the curve, so an empty array is
      // returned.
      if (disc < 0)
        return new double[] { };

      // One solution
      if (disc == 0)
      {
        double x = -b / (2 * a);
        return new double[] { x };
      }

      double rad = Math.Sqrt(disc);
      double x1 = (-b + rad) / (2 * a);
      double x2 = (-b - rad) / (2 * a);

      return new double[] { x1, x2 };
    }

    /// <summary>
    /// Mirror of XFromY_2: a quadratic in y for a fixed x, with C as the leading coefficient.
    /// </summary>
    private double[] YFromX_2(double x)
    {
      double A = _fit[0, 0];
      double B = _fit[1, 0];
      double C = _fit[2, 0];
      double D = _fit[3, 0];
      double E = _fit[4, 0];
      double F = _fit[5, 0];

      double a = C;
      double b = B * x + E;
      double c = A * x * x + D * x + F;

      // Using discriminate to see if there is a solution
      double disc = b * b - (4 * a * c);
      if (disc < 0)
        return new double[] { };

      // One solution
      if (disc == 0)
      {
        double y = -b / (2 * a);
        return new double[] { y };
      }

      double rad = Math.Sqrt(disc);
      double y1 = (-b + rad) / (2 * a);
      double y2 = (-b - rad) / (2 * a);

      return new double[] { y1, y2 };
    }

    /// <summary>
    /// Returns the cached list as-is when it is filled, ignoring width and coordSystem. Otherwise
    /// it samples the integer columns 0 to width-1.
    /// </summary>
    public List<PointF> GetPlot(int width, CoordinateSystem coordSystem)
    {
      if (_savedPointPlot.Count > 0)
        return _savedPointPlot;

      List<PointF> plot = new List<PointF>();
      // Traverse from 0 to width
      for (int x = 0; x < width; x++)
      {
        double[] yy = YFromX_2(x);
        if (yy.Length != 0)
          plot.Add(coordSystem.TranslatePointToScreen(new PointF(x, (float)yy[0])));
        // The second roots go into the cache left to right, and the first roots are reversed and
        // appended. The points therefore run along one side and back along the other, forming a
        // closed outline. Columns with a single root add to the first-root list only.
        if (yy.Length == 2)
          _savedPointPlot.Add(coordSystem.TranslatePointToScreen(new PointF(x, (float)yy[1])));
      }
      plot.Reverse();
      _savedPointPlot.AddRange(plot);

      return _savedPointPlot;
    }

    private Matrix Fit(PointCollection points, out bool success)
    {
      success = false;
      int kUnknowns = points.Count;
      // D holds the quadratic terms (x², xy, y²) and D2 the linear terms (x, y, 1), one row per
      // point.
      Matrix D = new Matrix(kUnknowns, 3); // unknowns
      Matrix D2 = new Matrix(kUnknowns, 3); // unknowns
      SquareMatrix S1 = new SquareMatrix(3);
      SquareMatrix S2 = new SquareMatrix(3);
      SquareMatrix S3 = new SquareMatrix(3);
      SquareMatrix T = new SquareMatrix(3);
      SquareMatrix M = new SquareMatrix(3);
      SquareMatrix M2 = new SquareMatrix(3);
      Matrix A1 = new Matrix(3, 1);
      Matrix A2 = new Matrix(3, 1);
      Matrix AFit = new Matrix(6, 1);

      // M is the inverse of the constraint matrix for 4AC − B². That constraint matrix has 2 in
      // the corners and -1 in the middle, so its inverse has 0.5 in the corners and -1 in the
      // middle.
      M[0, 0] = 0;
      M[0, 1] = 0;
      M[0, 2] = 0.5;
      M[1, 0] = 0;
      M[1, 1] = -1;
      M[1, 2] = 0;
      M[2, 0] = 0.5;
      M[2, 1] = 0;
      M[2, 2] = 0;

      // Fill matrices
      for (int i = 0; i < points.Count; i++)
      {
        Point p = points[i];
        D[i, 0] = p.X * p.X;
        D[i, 1] = p.X * p.Y;
        D[i, 2] = p.Y * p.Y;

        D2[i, 0] = p.X;
        D2[i, 1] = p.Y;
        D2[i, 2] = 1;
      }

      // Matrix S1
      var extracted = D.Transpose() * D;
      for (int n = 0; n < 3; ++n)
      {
        for (int i = 0; i < 3; ++i)
        {
          // The products come back as general matrices, so they are copied element by element into
          // SquareMatrix instances for Inverse and Eigensystem.
          S1[n, i] = extracted[n, i];
        }
      }

      // Matrix S2
      extracted = D.Transpose() * D2;
      for (int n = 0; n < 3; ++n)
      {
        for (int i = 0; i < 3; ++i)
        {
          S2[n, i] = extracted[n, i];
        }
      }

      // Matrix S3
      extracted = D2.Transpose() * D2;
      for (int n = 0; n < 3; ++n)
      {
        for (int i = 0; i < 3; ++i)
        {
          S3[n, i] = extracted[n, i];
        }
      }

      // Matrix T:  -1 * S3.inv * S2Transpose
      T = (-1 * S3.Inverse() * S2.Transpose());

      // Matrix M1  S1 + S2T
      M2 = S1 + S2 * T;

      // Matrix M2
      M2 = M * M2;
      // Eigenvectors of M·(S1 + S2·T) are candidate (A, B, C) triples.
      var eigen = M2.Eigensystem();
      for (int n = 0; n < eigen.Dimension; ++n)
      {
        Meta.Numerics.Matrices.Vector<Meta.Numerics.Complex> eval = eigen.Eigenvector(n);
        var ell = (4 * eval[0] * eval[2]) - (eval[1] * eval[1]);
        // A candidate is kept only if 4AC − B² is real and positive, which is the ellipse
        // condition. If several qualify the last one wins, and if none qualifies success stays
        // false.
        if (ell.Im == 0 && ell.Re > 0)
        {
          success = true;
          for (int p = 0; p < eval.Count(); ++p)
          {
            A1[p, 0] = eval[p].Re;
          }
        }
      }

      // output
      A2 = T * A1;
      AFit[0, 0] = A1[0, 0];
      AFit[1, 0] = A1[1, 0];
      AFit[2, 0] = A1[2, 0];
      AFit[3, 0] = A2[0, 0];
      AFit[4, 0] = A2[1, 0];
      AFit[5, 0] = A2[2, 0];

      return AFit;
    }
  }
}
