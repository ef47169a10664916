/*
 * Provides a dialog that asks for a smaller frame size while keeping the aspect ratio of the first
 * image. The constructor caps both inputs at the original size and sets the width to the largest
 * value within the configured import limits. Setting the width fires OnWidthValueChanged, which
 * derives the height. After each edit, the two ValueChanged handlers recompute the other side, and
 * a shared flag stops them from bouncing back and forth. The caller reads NewResolution once the
 * dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Spotter
{
    /// <summary>
    /// Offered when the frames are larger than the import limits: asks for the new size of the
    /// frames, width and height kept in the first frame's aspect.
    /// </summary>
    internal class ProjectWizardResizeForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Source of the aspect ratio and the upper limit for both inputs.
        /// </summary>
        private Size _originalSize;
        /// <summary>
        /// Set while one handler writes the other control, so the resulting ValueChanged event
        /// returns at once instead of recomputing the first side.
        /// </summary>
        private bool _blockAspectUpdate = false;

        /// <summary>
        /// Built from the two controls at the time it is read, so it reflects the last edit.
        /// </summary>
        public Size NewResolution { get { return new Size((int)_uiWidthCtrl.Value, (int)_uiHeightCtrl.Value); } }

        public ProjectWizardResizeForm(Bitmap firstImage)
        {
            _originalSize = firstImage.Size;
            InitializeComponent();
            _uiTextLabel.Text = string.Format("The images are {0} x {1} pixels. Resize them to:", _originalSize.Width, _originalSize.Height);
            // The maxima must be set before any Value is assigned. Otherwise a width above the
            // control's default maximum would throw. The maxima also mean the dialog can only
            // shrink the images.
            _uiWidthCtrl.Maximum = _originalSize.Width;
            _uiHeightCtrl.Maximum = _originalSize.Height;
            // Starts from the largest size within the import limits.
            float scale = Math.Min(1f, Math.Min((float)AppConfig.CONFIG.MaxImportImageWidth / _originalSize.Width, (float)AppConfig.CONFIG.MaxImportImageHeight / _originalSize.Height));
            // Only the width is set here; its ValueChanged handler fills in the height. For
            // example, 4000 x 3000 with limits of 2000 x 2000 gives scale = min(1, 0.5, 0.667) =
            // 0.5, so the width is 2000 and the height is 1500.
            _uiWidthCtrl.Value = Math.Max(1, (int)Math.Round(_originalSize.Width * scale));
            // Enter accepts the size and Escape closes without resizing.
            this.AcceptButton = _uiOkBtn;
            this.CancelButton = _uiCancelBtn;
        }

        private void OnWidthValueChanged(object sender, System.EventArgs e)
        {
            if (_blockAspectUpdate)
                return;
            _blockAspectUpdate = true;
            // The arithmetic is in decimal and Math.Round rounds half to even; the result is then
            // clamped between 1 and the height maximum. For example, with a 4000 x 3000 original,
            // a width of 1000 gives a height of 750.
            _uiHeightCtrl.Value = Math.Max(1, Math.Min(_uiHeightCtrl.Maximum, Math.Round(_uiWidthCtrl.Value * _originalSize.Height / _originalSize.Width)));
            _blockAspectUpdate = false;
        }

        private void OnHeightValueChanged(object sender, System.EventArgs e)
        {
            if (_blockAspectUpdate)
                return;
            _blockAspectUpdate = true;
            // The same rule in the other direction: with a 4000 x 3000 original, a height of 600
            // gives a width of 800.
            _uiWidthCtrl.Value = Math.Max(1, Math.Min(_uiWidthCtrl.Maximum, Math.Round(_uiHeightCtrl.Value * _originalSize.Width / _originalSize.Height)));
            _blockAspectUpdate = false;
        }

        private System.Windows.Forms.Button _uiOkBtn;
        private System.Windows.Forms.Button _uiCancelBtn;
        private System.Windows.Forms.Label _uiTextLabel;
        private System.Windows.Forms.Label _uiWidthLabel;
        private System.Windows.Forms.Label _uiHeightLabel;
        private System.Windows.Forms.NumericUpDown _uiWidthCtrl;
        private System.Windows.Forms.NumericUpDown _uiHeightCtrl;

        /// <summary>
        /// Wires the two ValueChanged handlers and sets Minimum to 1 on both inputs, so neither
        /// size can reach 0.
        /// </summary>
        private void InitializeComponent()
        {
            this._uiCancelBtn = new System.Windows.Forms.Button();
            this._uiOkBtn = new System.Windows.Forms.Button();
            this._uiTextLabel = new System.Windows.Forms.Label();
            this._uiWidthLabel = new System.Windows.Forms.Label();
            this._uiHeightLabel = new System.Windows.Forms.Label();
            this._uiWidthCtrl = new System.Windows.Forms.NumericUpDown();
            this._uiHeightCtrl = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this._uiWidthCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiHeightCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // _uiCancelBtn
            // 
            this._uiCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._uiCancelBtn.Location = new System.Drawing.Point(147, 131);
            this._uiCancelBtn.Name = "_uiCancelBtn";
            this._uiCancelBtn.Size = new System.Drawing.Size(78, 32);
            this._uiCancelBtn.TabIndex = 3;
            this._uiCancelBtn.Text = "Don't resize";
            this._uiCancelBtn.UseVisualStyleBackColor = true;
            // 
            // _uiOkBtn
            // 
            this._uiOkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._uiOkBtn.Location = new System.Drawing.Point(67, 131);
            this._uiOkBtn.Name = "_uiOkBtn";
            this._uiOkBtn.Size = new System.Drawing.Size(78, 32);
            this._uiOkBtn.TabIndex = 2;
            this._uiOkBtn.Text = "Resize";
            this._uiOkBtn.UseVisualStyleBackColor = true;
            // 
            // _uiTextLabel
            // 
            this._uiTextLabel.Location = new System.Drawing.Point(20, 20);
            this._uiTextLabel.Name = "_uiTextLabel";
            this._uiTextLabel.Size = new System.Drawing.Size(252, 30);
            this._uiTextLabel.TabIndex = 4;
            // 
            // _uiWidthLabel
            // 
            this._uiWidthLabel.Location = new System.Drawing.Point(20, 62);
            this._uiWidthLabel.Name = "_uiWidthLabel";
            this._uiWidthLabel.Size = new System.Drawing.Size(60, 20);
            this._uiWidthLabel.Text = "Width:";
            // 
            // _uiWidthCtrl
            // 
            this._uiWidthCtrl.Location = new System.Drawing.Point(90, 60);
            this._uiWidthCtrl.Minimum = 1;
            this._uiWidthCtrl.Name = "_uiWidthCtrl";
            this._uiWidthCtrl.Size = new System.Drawing.Size(100, 20);
            this._uiWidthCtrl.TabIndex = 0;
            this._uiWidthCtrl.ValueChanged += new System.EventHandler(this.OnWidthValueChanged);
            // 
            // _uiHeightLabel
            // 
            this._uiHeightLabel.Location = new System.Drawing.Point(20, 92);
            this._uiHeightLabel.Name = "_uiHeightLabel";
            this._uiHeightLabel.Size = new System.Drawing.Size(60, 20);
            this._uiHeightLabel.Text = "Height:";
            // 
            // _uiHeightCtrl
            // 
            this._uiHeightCtrl.Location = new System.Drawing.Point(90, 90);
            this._uiHeightCtrl.Minimum = 1;
            this._uiHeightCtrl.Name = "_uiHeightCtrl";
            this._uiHeightCtrl.Size = new System.Drawing.Size(100, 20);
            this._uiHeightCtrl.TabIndex = 1;
            this._uiHeightCtrl.ValueChanged += new System.EventHandler(this.OnHeightValueChanged);
            // 
            // ProjectWizardResizeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(292, 180);
            this.Controls.Add(this._uiHeightCtrl);
            this.Controls.Add(this._uiHeightLabel);
            this.Controls.Add(this._uiWidthCtrl);
            this.Controls.Add(this._uiWidthLabel);
            this.Controls.Add(this._uiTextLabel);
            this.Controls.Add(this._uiCancelBtn);
            this.Controls.Add(this._uiOkBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectWizardResizeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resize images";
            ((System.ComponentModel.ISupportInitialize)(this._uiWidthCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiHeightCtrl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
