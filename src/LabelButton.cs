/*
 * A Label used as a button. It ignores left-button and mouse-move messages while disabled and,
 * when built with controlHover, shows a hover background. Entering the control sets a
 * theme-dependent background and starts a 200 ms timer. Both the leave event and each timer tick
 * check whether the cursor is still inside the client area; once it is not, they restore the main
 * window background and stop the timer, which also covers leave events that never arrive.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Spotter
{
    internal class LabelButton : Label
    {
        // to handle disable button in win forms
        private const int WM_LBUTTONDOWN    = 0x0201;
        private const int WM_LBUTTONUP      = 0x0202;
        private const int WM_MOUSEMOVE      = 0x0200;
        private readonly Timer _hoverTimerCheck = new Timer();

        public LabelButton(bool controlHover = false)
        {
            if (controlHover)
            {
                MouseEnter += OnMouseEnter;
                MouseLeave += OnMouseLeave;
                _hoverTimerCheck.Interval = 200;
                _hoverTimerCheck.Tick += OnHoverTimerCheck;
            }
        }

        private void OnHoverTimerCheck(object sender, EventArgs e)
        {
            TryRestorHoverBackground();
        }

        private void OnMouseEnter(object sender, EventArgs e)
        {
            // just checking because on mouseleave seems to be called with disabled controls sometime
            if (!Enabled)
                return;

            BackColor = ThemeHelpers.IsLightTheme ? Color.FromArgb(200, 200, 200) : Color.FromArgb(79, 79, 79);
            _hoverTimerCheck.Start();
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            TryRestorHoverBackground();
        }
        
        private void TryRestorHoverBackground()
        {
            if (!ClientRectangle.Contains(PointToClient(Cursor.Position)))
            {
                BackColor = ThemeHelpers.THEME.Color_MainWindowBack;
                _hoverTimerCheck.Stop();
            }            
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONUP || m.Msg == WM_MOUSEMOVE)
            {   // This is where you can capture mouse events
                // Returning without calling the base handler drops the message, so a disabled
                // instance gives no click or mouse-move handling for these messages.
                if (!Enabled)
                    return;
            }
            base.WndProc(ref m);
        }

    }
}
