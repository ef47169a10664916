/*
 * Edits a HotspotContentLayout in place. The constructor copies its height, max width, max height
 * and position into the controls. OK writes them back, with values cast to int and the position
 * trimmed, then closes with DialogResult.OK. Cancel closes without touching the layout.
 */
using System;
using System.Windows.Forms;

namespace Spotter
{
    internal partial class HotspotContentLayoutForm : Form
    {
        private HotspotContentLayout _layout;

        /// <summary>
        /// OK writes into layout itself, and Cancel leaves it as it was.
        /// </summary>
        public HotspotContentLayoutForm(HotspotContentLayout layout)
        {
            InitializeComponent();
            _layout = layout;
            _uiHeightEdit.Value = layout.Height;
            _uiMaxWidthEdit.Value = layout.MaxWidth;
            _uiMaxHeightEdit.Value = layout.MaxHeight;
            _uiPositionCombo.Text = layout.Position;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Enter then runs OnOkBtnClick and Escape runs OnCancelBtnClick.
            AcceptButton = _uiOkBtn;
            CancelButton = _uiCancelBtn;
            base.OnLoad(e);
        }

        private void OnOkBtnClick(object sender, EventArgs e)
        {
            _layout.Height = (int)_uiHeightEdit.Value;
            _layout.MaxWidth = (int)_uiMaxWidthEdit.Value;
            _layout.MaxHeight = (int)_uiMaxHeightEdit.Value;
            // Any typed text is kept, not just the three listed choices.
            _layout.Position = _uiPositionCombo.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancelBtnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
