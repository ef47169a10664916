/*
 * Manages a hotspot region effect made of path figures, each tied to one or more images by an
 * image handle. Editing calls such as AddPoint, SetDropTarget, RollbackDropTarget, CompleteFigure
 * and CancelFigureProgress work on _currPathFigure, which AddPoint re-picks as the first figure
 * present in the given image. VerifyRemoveFigure runs after most edits and discards that figure
 * once it has no points. For display, PaintOutline draws figure outlines in the project's path
 * colours, and RenderEffect fills the combined area of complete figures, optionally inverted, with
 * a soft border. GetFrameInfo and the coordinate conversions depend on CoordSystem having been
 * set, and HitTest gives every figure the same selection state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Spotter.Properties;
using Meta.Numerics.Matrices;

namespace Spotter
{
  //==========================================================================================================
  internal class AdjustableRegionPath : IImageEffect, IImagePathEffect, IMouseHitTarget
  {
    #region Class

    /// <summary>
    /// The figure currently being edited. AddPoint and IsCompleteForImage re-pick it by image, and
    /// CompleteFigure, the removal methods and VerifyRemoveFigure clear it.
    /// </summary>
    private ImageEffectPathFigure _currPathFigure;
    private bool _selected = true;
    /// <summary>
    /// Every figure of this effect. Lookups take the first figure present in an image, so list
    /// order decides which figure an image uses.
    /// </summary>
    private List<ImageEffectPathFigure> _allPathFigures = new List<ImageEffectPathFigure>();
    /// <summary>
    /// Backing delegates for OnSelected and OnDeleted. They are raised from the Selected setter and
    /// from Dispose.
    /// </summary>
    private event Action<IImagePathEffect> _selectedEvent;
    private event Action<IImagePathEffect> _deletedEvent;
    /// <summary>
    /// GetFrameInfo calls through this without a null check, so it must be assigned before that
    /// method runs.
    /// </summary>
    private CoordinateSystem _coordSystem;
    private float _feather = 1;
    /// <summary>
    /// Supplies the normal and selected path colours and widths used by PaintOutline.
    /// </summary>
    private HotspotProjectData _hotspotProjectData;

    //---------------------------------------------------------------------------------------------------------------
    public AdjustableRegionPath(HotspotProjectData hotspotProjectData)
    {
      // New effects start in preview, not inverted, filled white, unlocked and unnamed.
      Preview = true;
      InversePath = false;
      FillColor = Color.White;
      Locked = false;
      Name = string.Empty;
      _hotspotProjectData = hotspotProjectData;
    }

    // returns image equivalent (coords, pixel width/height) for given image
    // Note:  requires current slide
    public AdjustableRegionFrameInfo GetFrameInfo(string imageHandle)
    {
      // Takes the first figure present in the image and refreshes its bounds before reading them.
      // When no figure matches, null is returned.
      AdjustableRegionFrameInfo adjustableRegionFrameInfo = new AdjustableRegionFrameInfo();
      ImageEffectPathFigure thisFigure = null;
      foreach (ImageEffectPathFigure pathFigure in _allPathFigures)
      {
        if (!pathFigure.PresentInImage(imageHandle))
          continue;
        pathFigure.UpdateBounds();
        adjustableRegionFrameInfo.Bounds = pathFigure.GetOutlineBounds();
        thisFigure = pathFigure;
        break;
      }
      if (thisFigure == null)
        return null;
      // Only the top-left corner is converted to real coordinates; width and height are kept in
      // the figure's own units.
      PointF realCorner = _coordSystem.TranslatePointToReal(new PointF(adjustableRegionFrameInfo.Bounds.X, adjustableRegionFrameInfo.Bounds.Y));
      adjustableRegionFrameInfo.Bounds = new RectangleF(realCorner, new SizeF(adjustableRegionFrameInfo.Bounds.Width, adjustableRegionFrameInfo.Bounds.Height));

      foreach (PointF point in thisFigure.GetOutlinePoints())
      {
        PointF realPoint = _coordSystem.TranslatePointToReal(point);

        // Each outline point is made relative to the real corner. For example, a corner at (10,20)
        // and a real point at (15,26) store (5,6).
        adjustableRegionFrameInfo.Points.Add(new PointF((realPoint.X - adjustableRegionFrameInfo.Bounds.X), (realPoint.Y - adjustableRegionFrameInfo.Bounds.Y)));
      }

      return adjustableRegionFrameInfo;
    }

    //---------------------------------------------------------------------------------------------------------------
    public void RemoveSelectedFigure(string imageHandle)
    {
      // Only the first figure that is complete, selected and present in the image is cancelled,
      // disposed and removed. If none matches, Remove(null) leaves the list unchanged.
      ImageEffectPathFigure pathFigureToRemove = null;

      foreach (ImageEffectPathFigure pathFigure in _allPathFigures)
      {
        if (pathFigure.IsComplete && pathFigure.Selected && pathFigure.PresentInImage(imageHandle))
        {
          pathFigure.Cancel();
          pathFigure.Dispose();

          pathFigureToRemove = pathFigure;
          break;
        }
      }

      _allPathFigures.Remove(pathFigureToRemove);
      // Clears the current figure pointer when it referred to the removed figure, so later edits
      // do not use a disposed object.
      if (_currPathFigure == pathFigureToRemove)
        _currPathFigure = null;
    }

    //---------------------------------------------------------------------------------------------------------------
    public void RemoveAllFigures()
    {
      // Each figure is cancelled before it is disposed, and then the list is emptied.
      foreach (ImageEffectPathFigure pathFigure in _allPathFigures)
      {
        pathFigure.Cancel();
        pathFigure.Dispose();
      }
      _allPathFigures.Clear();
      _currPathFigure = null;
    }

    //---------------------------------------------------------------------------------------------------------------
    public bool HitTest(PointF point, string imageHandle)
    {
      // The hit counts if it lands on any figure at all.
      bool bHit = false;

      foreach (ImageEffectPathFigure figure in _allPathFigures)
      {
        if (figure.HitTest(point, imageHandle))
        {
          bHit = true;
          break;
        }
      }

      // Every figure receives the same result, so a hit selects all figures of this effect and a
      // miss deselects them all.
      foreach (ImageEffectPathFigure pathFigure in _allPathFigures)
        pathFigure.Selected = bHit;

      return bHit;
    }

    //---------------------------------------------------------------------------------------------------------------
    public void SetScreenPosition(PointF screenCoord, string imageHandle)
    {
      // Position changes are ignored while the effect is locked.
      if (Locked)
        return;

      // The position and image handle are forwarded to every figure.
      foreach (ImageEffectPathFigure pathFigure in _allPathFigures)
        pathFigure.SetScreenPosition(screenCoord, imageHandle);
    }

    //---------------------------------------------------------------------------------------------------------------
    public ImagePathEffectType Type => ImagePathEffectType.HotspotPath;

    //---------------------------------------------------------------------------------------------------------------
    public void FinishPath()
    {
      // Completes the current figure without auto-selecting it.
      CompleteFigure(false);
    }

    //---------------------------------------------------------------------------------------------------------------
    public void PropagatePath(string imageHandle)
    {
      // Only complete figures are propagated to the given image; figures still in progress stay
      // where they are.
      foreach (ImageEffectPathFigure pathFigure in _allPathFigures)
      {
        if (pathFigure.IsComplete)
          pathFigure.Propagate(imageHandle);
      }
    }

    //---------------------------------------------------------------------------------------------------------------
    public void AddPoint(string imageHandle, PointF point, out bool figureCompleted)
    {
      // The first figure present in the image becomes current. If it is already complete the point
      // is ignored and figureCompleted stays false; if none exists, a new figure is created for
      // the image.
      figureCompleted = false;

      _currPathFigure = null;
      foreach (ImageEffectPathFigure pathFigure in _allPathFigures)
      {
        if (pathFigure.PresentInImage(imageHandle))
        {
          _currPathFigure = pathFigure;
          break;
        }
      }

      if (_currPathFigure != null)
      {
        if (_currPathFigure.IsComplete) // effect and figure can only be completed by reselecting an existing effect
          return;
      }
      else
      {
        ImageEffectPathFigure pathFigure = new ImageEffectPathFigure(imageHandle);
        _allPathFigures.Add(pathFigure);
        _currPathFigure = pathFigure;
      }

      _currPathFigure.AddPoint(imageHandle, point);

      // Reports whether this particular point closed the figure.
      if (_currPathFigure.IsComplete)
        figureCompleted = true;

      // Discards the figure again if it still has no points after the add.
      VerifyRemoveFigure();
    }

    //---------------------------------------------------------------------------------------------------------------
    public void SetDropTarget(PointF point)
    {
      // Forwarded only when a figure is being edited; otherwise the call does nothing.
      if (_currPathFigure != null)
        _currPathFigure.SetDropTarget(point);
    }

    //---------------------------------------------------------------------------------------------------------------
    public void RollbackDropTarget()
    {
      if (_currPathFigure != null)
        _currPathFigure.RollbackDropTarget();
      // A rollback can leave the figure empty, so it is checked for removal afterwards.
      VerifyRemoveFigure();
    }

    //---------------------------------------------------------------------------------------------------------------
    public void CompleteFigure(bool autoSelect)
    {
      if (_currPathFigure != null)
        _currPathFigure.Complete(autoSelect);

      // The current pointer is cleared after completing, so the next AddPoint picks a figure by
      // image again.
      VerifyRemoveFigure();
      _currPathFigure = null;
    }

    //---------------------------------------------------------------------------------------------------------------
    public void CancelFigureProgress()
    {
      // Unlike CompleteFigure, this keeps the current figure selected for editing when it still
      // has points.
      if (_currPathFigure != null)
        _currPathFigure.Cancel();

      VerifyRemoveFigure();
    }

    //---------------------------------------------------------------------------------------------------------------
    public int FigureCount => _allPathFigures.Count();

    //---------------------------------------------------------------------------------------------------------------
    public float Feather { get => _feather;
      set => _feather = value; }

    //---------------------------------------------------------------------------------------------------------------
    public Color FillColor { get; set; }

    //---------------------------------------------------------------------------------------------------------------
    public bool Locked { get; set; }

    //---------------------------------------------------------------------------------------------------------------
    public CoordinateSystem CoordSystem
    {
      // The setter pushes the new system into every existing figure.
      get => _coordSystem;
      set
      {
        _coordSystem = value;
        foreach (ImageEffectPathFigure pathFigure in _allPathFigures)
          pathFigure.CoordSystem = _coordSystem;
      }
    }

    //---------------------------------------------------------------------------------------------------------------
    public bool Selected
    {
      get => _selected;
      set
      {
        // OnSelected fires only when the value is set to true; deselecting raises nothing.
        _selected = value;

        if (_selected && _selectedEvent != null)
          _selectedEvent(this);
      }
    }

    //---------------------------------------------------------------------------------------------------------------
    public bool IsCompleteForImage(string imageHandle)
    {
      // As a side effect, this makes the first figure present in the image the current figure. It
      // returns false when no figure is present in that image.
      foreach (ImageEffectPathFigure pathFigure in _allPathFigures)
      {
        if (pathFigure.PresentInImage(imageHandle))
        {
          _currPathFigure = pathFigure;
          return _currPathFigure.IsComplete;
        }
      }
      return false;
    }

    //---------------------------------------------------------------------------------------------------------------
    public bool IsFinished
    {
      // Always reads false, whatever value is assigned.
      get => false;
      set => value = false;
    }

    //---------------------------------------------------------------------------------------------------------------
    public bool InversePath { get; set; }

    //---------------------------------------------------------------------------------------------------------------
    public event Action<IImagePathEffect> OnSelected { add => _selectedEvent += value;
      remove => _selectedEvent -= value; }

    //---------------------------------------------------------------------------------------------------------------
    public event Action<IImagePathEffect> OnDeleted { add => _deletedEvent += value;
      remove => _deletedEvent -= value; }

    //---------------------------------------------------------------------------------------------------------------
    public void PaintOutline(Graphics g, string imageHandle)
    {
      // Bounds are refreshed only for figures present in the image, but every figure is passed to
      // a draw call with that image handle.
      foreach (ImageEffectPathFigure pathFigure in _allPathFigures)
      {
        if (pathFigure.PresentInImage(imageHandle))
          pathFigure.UpdateBounds();

        // Complete figures use the selected or normal colour and width according to their own
        // Selected flag. Figures still in progress always use the selected colour and width.
        if (pathFigure.IsComplete)
          using (Pen pen = new Pen(pathFigure.Selected ? _hotspotProjectData.PathSelColor : _hotspotProjectData.PathColor, pathFigure.Selected ? _hotspotProjectData.PathSelWidth : _hotspotProjectData.PathWidth))
            pathFigure.DrawCompletedFigure(g, imageHandle, pen);
        else
        {
          using (Pen pen = new Pen(_hotspotProjectData.PathSelColor, _hotspotProjectData.PathSelWidth))
            pathFigure.DrawInProgressFigure(g, imageHandle, pen);
        }
      }
    }

    //---------------------------------------------------------------------------------------------------------------
    public bool RenderEffect(string imageHandle, Bitmap bitmap, Bitmap copyBitmap)
    {
      // Draws straight onto the given bitmap and always returns true.
      Graphics g = Graphics.FromImage(bitmap);

      ApplyEffect(g, imageHandle, bitmap);
      g.Dispose();

      return true;
    }

    //---------------------------------------------------------------------------------------------------------------
    public bool Preview { get; set; }

    //---------------------------------------------------------------------------------------------------------------
    public int Order => 1;

    //---------------------------------------------------------------------------------------------------------------
    public string Name { get; set; }

    //---------------------------------------------------------------------------------------------------------------
    public void Dispose()
    {
      // Figures are disposed first and OnDeleted is raised afterwards, so listeners see the effect
      // after its figures are gone.
      foreach (ImageEffectPathFigure pathFigure in _allPathFigures)
        pathFigure.Dispose();

      if (_deletedEvent != null)
        _deletedEvent(this);
    }

    //---------------------------------------------------------------------------------------------------------------
    private void VerifyRemoveFigure()
    {
      // Removes and disposes the current figure once its point count drops to zero or below.
      if (_currPathFigure != null)
      {
        if (_currPathFigure.Count <= 0)
        {
          _allPathFigures.Remove(_currPathFigure);
          _currPathFigure.Dispose();
          _currPathFigure = null;
        }
      }
    }

    //---------------------------------------------------------------------------------------------------------------
    // for debugging individual path is different than path from hotspot project (due to pixel to real conversions)
    private bool ComparePath(GraphicsPath p1, GraphicsPath p2)
    {
      // Paths match only when their point counts are equal and every point is exactly equal as a
      // float. Any rounding difference makes the result false.
      if (p1.PathPoints.Count() != p2.PathPoints.Count())
        return false;

      int i = 0;
      foreach (PointF pf in p1.PathPoints)
      {
        if (p2.PathPoints[i++] != pf)
          return false;
      }
      return true;
    }

    //---------------------------------------------------------------------------------------------------------------
    private void ApplyEffect(Graphics g, string imageHandle, Bitmap image)
    {
      // Collects the fill paths of complete figures present in the image into one path. Passing
      // false to AddPath keeps each figure as a separate subpath.
      GraphicsPath fillPath = new GraphicsPath();
      
      foreach (ImageEffectPathFigure pathFigure in _allPathFigures)
      {
        if (!pathFigure.PresentInImage(imageHandle))
          continue;

        if (!pathFigure.IsComplete)
          continue;

        pathFigure.UpdateBounds();
        fillPath.AddPath(pathFigure.CombinedFillPath, false);
      }

      // With nothing to fill, the path is disposed and the bitmap is left untouched.
      if (fillPath.PointCount <= 0)
      {
        fillPath.Dispose();
        return;
      }

      // Flatten turns curves into line segments before the path is filled or turned into a region.
      fillPath.Flatten();

      g.SmoothingMode = SmoothingMode.AntiAlias;
      g.CompositingQuality = CompositingQuality.HighQuality;

      // A fully transparent fill would blend to no change, so SourceCopy writes its alpha-0 pixels
      // directly and clears the area instead.
      if (FillColor.A == 0)
        g.CompositingMode = CompositingMode.SourceCopy;

      SolidBrush brush = new SolidBrush(FillColor);

      if (InversePath)
      {
        // XOR of the whole-image rectangle with the fill region leaves the part of the image
        // outside the figures. For example, a 100x100 image with a 10x10 figure fills everything
        // except those 100 pixels.
        Region region = new Region(new Rectangle(0, 0, image.Width, image.Height));
        using (Region fillRegion = new Region(fillPath))
          region.Xor(fillRegion);
        g.FillRegion(brush, region);
        region.Dispose();
      }
      else
        g.FillPath(brush, fillPath);
      brush.Dispose();

      // The soft border is skipped for transparent fills, because it would draw a visible
      // partial-alpha edge around a cleared area.
      if (FillColor.A != 0)
        DrawAntialisedBorder(g, fillPath);

      fillPath.Dispose();
    }

    //---------------------------------------------------------------------------------------------------------------
    private void DrawAntialisedBorder(Graphics g, GraphicsPath path)
    {
      // Draws two strokes over the edge: a 2-pixel stroke at alpha 70, then a 1-pixel stroke at
      // alpha 140. FromArgb replaces only the alpha, so both strokes use the fill's own colour,
      // and round caps and joins avoid spiky corners.
      g.SmoothingMode = SmoothingMode.AntiAlias;

      Pen outerPen = new Pen(Color.FromArgb(70, FillColor), 2.0f);
      outerPen.EndCap = LineCap.Round;
      outerPen.StartCap = LineCap.Round;
      outerPen.LineJoin = LineJoin.Round;
      g.DrawPath(outerPen, path);
      outerPen.Dispose();

      Pen innerPen = new Pen(Color.FromArgb(140, FillColor), 1.0f);
      innerPen.EndCap = LineCap.Round;
      innerPen.StartCap = LineCap.Round;
      innerPen.LineJoin = LineJoin.Round;
      g.DrawPath(innerPen, path);
      innerPen.Dispose();
    }

    #endregion
  }
}
