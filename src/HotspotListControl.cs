using System;
using System.Windows.Forms;

namespace Spotter {
    /// <summary>
    /// List of hotspots that does not react to arrow keys unless the mouse is over it.
    /// </summary>
    class HotspotListControl: ListView {
        public HotspotListControl() {
        }

        private bool _isFocused;

        public override bool PreProcessMessage(ref Message msg) {
            const int WM_KEYDOWN = 0x100;
            if (msg.Msg != WM_KEYDOWN)
                return base.PreProcessMessage(ref msg);
            Keys key_data = (Keys)(int)msg.WParam | ModifierKeys;
            var parentClientCoord = PointToClient(MousePosition);
            // With the cursor outside the control, arrow keys are reported as handled so the
            // selection does not change. They still go to the command keys of the main window,
            // which spin the preview while the cursor is over it.
            if (!(parentClientCoord.X >= 0 && parentClientCoord.Y >= 0 && parentClientCoord.X <= Width && parentClientCoord.Y <= Height)) {
                if (key_data == Keys.Left ||
                    key_data == Keys.Up ||
                    key_data == Keys.Right ||
                    key_data == Keys.Down) {
                    ProcessCmdKey(ref msg, key_data);
                    return true;
                }
            }

            return base.PreProcessMessage(ref msg);
        }

        private void OnCustomMouseEnter(object sender, EventArgs e) {
            _isFocused = true;
        }

        private void OnCustomMouseLeave(object sender, EventArgs e) {
            _isFocused = false;
        }
    }
}
