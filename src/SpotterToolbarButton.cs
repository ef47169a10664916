/*
 * A Label used as a toolbar button: while it is disabled, it drops left-button down, left-button
 * up and mouse-move messages before base handling, and all other messages pass through.
 */
using System.Windows.Forms;

namespace Spotter
{
    class SpotterToolbarButton : Label
    {
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONUP = 0x202;
        private const int WM_MOUSEMOVE = 0x200;


        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONUP || m.Msg == WM_MOUSEMOVE)
            {
                if (Enabled == false)
                    return;
            }

            base.WndProc(ref m);
        }

    }


}
