/*
 * Keeps the active image effects keyed by the string form of each effect's hash code, and renders
 * them in ascending Order onto a copy of a source bitmap. Path effects get extra handling: they
 * can be kept during removal and rendering, share one selection, and receive the coordinate
 * system.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace Spotter
{
    class ImageEffects : Dictionary<string, IImageEffect>
    {
        public ImageEffects() : base()
        {
        }

        public void Add(IImageEffect effect)
        {
            // Two effects with the same hash code map to the same key, so the second Add throws
            // ArgumentException.
            Add(effect.GetHashCode().ToString(), effect);
        }

        public void Remove(IImageEffect effect)
        {
            Remove(effect.GetHashCode().ToString());
            effect.Dispose();
        }

        public void RemoveEffects(bool skipPath)
        {
            // Values is copied to an array first because Remove changes the dictionary during the
            // loop.
            foreach (var effect in Values.ToArray())
            {
                if (!skipPath || !(effect is IImagePathEffect))
                    this.Remove(effect);
            }
        }

        public void Select(IImagePathEffect selectedPath)
        {
            foreach (var effect in Values)
                if (effect is IImagePathEffect)
                {
                    IImagePathEffect path = (IImagePathEffect)effect;
                    if (path.Selected)
                        // unselect
                        path.Selected = false;
                }
            selectedPath.Selected = true;
        }

        public CoordinateSystem CoordSystem
        {
            set
            {
                foreach (var effect in Values)
                {
                    IImagePathEffect path = effect as IImagePathEffect;
                    if (path != null)
                        path.CoordSystem = value;
                }
            }
        }

        public Bitmap Render(string imageHandle, Bitmap bitmap, bool preview, bool skipPath)
        {
            // Effects draw on the clone while the untouched input is passed as their copy; the
            // input is disposed before returning, so callers must use only the returned bitmap.
            Bitmap renderBitmap = bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height), bitmap.PixelFormat);
            foreach(var effect in Values.OrderBy(o => o.Order).ToList())
            {
                if ((!preview || effect.Preview) && (!skipPath || !(effect is IImagePathEffect)))
                    effect.RenderEffect(imageHandle, renderBitmap, bitmap);
            }
            bitmap.Dispose();
            return renderBitmap;
        }
    }
}
