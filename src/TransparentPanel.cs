/*
 * A Panel subclass whose OnPaint adds nothing to the base painting.
 */
using System.Windows.Forms;

namespace Spotter
{
    class TransparentPanel : Panel
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
