/*
 * Declares the contract for paths drawn point by point over the frames, tagged by
 * ImagePathEffectType as a clipping mask or a polygon hotspot outline. The project keeps one of
 * them as its selected path, and the hotspot pane clears Selected on the previous one before
 * making a polygon spot's outline the selected path.
 */
using System;
using System.Drawing;

namespace Spotter
{
    public enum ImagePathEffectType
    {
        ClippingPath,
        HotspotPath
    }

    /// <summary>
    /// A path drawn point by point on the frames: a clipping mask or a polygon hotspot.
    /// </summary>
    public interface IImagePathEffect
    {
        event Action<IImagePathEffect> OnSelected;
        event Action<IImagePathEffect> OnDeleted;

        ImagePathEffectType Type { get; }

        string Name { get; set; }

        bool Selected { get; set; }

        bool Locked { get; }

        bool IsFinished { get; }

        CoordinateSystem CoordSystem { set; }

        int FigureCount { get; }

        bool IsCompleteForImage(string imageHandle);

        void AddPoint(string imageHandle, PointF point, out bool figureCompleted);

        void SetDropTarget(PointF point);

        void RollbackDropTarget();

        void CompleteFigure(bool autoSelect);

        void CancelFigureProgress();

        void RemoveSelectedFigure(string imageHandle);

        void FinishPath();

        void PaintOutline(Graphics g, string imageHandle);
    }
}
