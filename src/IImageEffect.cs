using System;
using System.Drawing;

namespace Spotter
{
    /// <summary>
    /// An effect applied to a frame's 32 bpp pixels; effects run in ascending Order.
    /// </summary>
    public interface IImageEffect : IDisposable
    {
        bool RenderEffect(string imageHandle, Bitmap bitmap, Bitmap copyBitmap);

        bool Preview { get; set; }

        int Order { get; }

        string Name { get; set; }
    }
}
