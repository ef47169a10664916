/*
 * A PictureBox subclass that adds no behaviour of its own.
 */
using System.Windows.Forms;

namespace Spotter
{
    internal class PreviewPictureBox : PictureBox
    {
        public PreviewPictureBox()
        {
        }
    }
}
