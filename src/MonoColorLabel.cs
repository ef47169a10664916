/*
 * A label that ignores clicks while disabled, and shows a hand cursor when enabled and an arrow
 * otherwise.
 */
using System;
using System.Windows.Forms;

namespace Spotter {
    class MonoColorLabel: Label {
        protected override void OnClick(EventArgs e) {
            if (Enabled) {
                base.OnClick(e);
            }
        }

        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);
            Cursor = !Enabled ? Cursors.Arrow : Cursors.Hand;
        }
    }
}
