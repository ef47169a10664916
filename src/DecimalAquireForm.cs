/*
 * Asks the user for a single decimal value in a modal dialog. The constructor stores the starting
 * number, title and prompt. OnLoad pushes them into the controls. The Ok handler copies the
 * control's value back, so callers read Number after the dialog closes with OK. On Cancel, Number
 * keeps the starting value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Spotter
{
    internal class DecimalAquireForm : System.Windows.Forms.Form
    {
        private decimal _number;
        private string  _title;
        private string  _label;

        public decimal Number  { get { return _number; } }

        public DecimalAquireForm( decimal number, string title, string label )
        {
            _number = number;
            _title = title;
            _label = label;            
            InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            Text = _title;
            _uiTextLabel.Text = _label;
            // A number outside the control's range is shown at the nearest end of it.
            _uiNumberCtrl.Value = Math.Min(Math.Max(_number, _uiNumberCtrl.Minimum), _uiNumberCtrl.Maximum);
            _uiNumberCtrl.Focus();
            // Selecting the whole text lets the first keystroke replace the shown number instead
            // of appending to it.
            _uiNumberCtrl.Select(0, _uiNumberCtrl.Text.Length);

            // Enter then triggers Ok and Escape triggers Cancel without clicking.
            this.AcceptButton = _uiOkBtn;
            this.CancelButton = _uiCancelBtn;
            base.OnLoad(e);
        }

        private void OnOkBtnClick(object sender, System.EventArgs e)
        {
            // The value is read before Close, so Number reflects the entry by the time the caller
            // sees OK.
            _number = _uiNumberCtrl.Value;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void OnCancelBtnClick(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit dispose, not from the finalizer
            // path.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _uiOkBtn;
        private System.Windows.Forms.Button _uiCancelBtn;
        private System.Windows.Forms.Label _uiTextLabel;
        private CustomNumericUpDown _uiNumberCtrl;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Spotter.DecimalAquireForm));
            this._uiCancelBtn = new System.Windows.Forms.Button();
            this._uiOkBtn = new System.Windows.Forms.Button();
            this._uiTextLabel = new System.Windows.Forms.Label();
            this._uiNumberCtrl = new CustomNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this._uiNumberCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // _uiCancelBtn
            // 
            this._uiCancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._uiCancelBtn.Location = new System.Drawing.Point(147, 111);
            this._uiCancelBtn.Name = "_uiCancelBtn";
            this._uiCancelBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiCancelBtn.Size = new System.Drawing.Size(78, 32);
            this._uiCancelBtn.TabIndex = 3;
            this._uiCancelBtn.Text = "Cancel";
            this._uiCancelBtn.UseVisualStyleBackColor = true;
            this._uiCancelBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiCancelBtn.Click += new System.EventHandler(this.OnCancelBtnClick);
            // 
            // _uiOkBtn
            // 
            this._uiOkBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._uiOkBtn.Location = new System.Drawing.Point(67, 111);
            this._uiOkBtn.Name = "_uiOkBtn";
            this._uiOkBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiOkBtn.Size = new System.Drawing.Size(78, 32);
            this._uiOkBtn.TabIndex = 2;
            this._uiOkBtn.Text = "Ok";
            this._uiOkBtn.UseVisualStyleBackColor = true;
            this._uiOkBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiOkBtn.Click += new System.EventHandler(this.OnOkBtnClick);
            // 
            // _uiTextLabel
            // 
            this._uiTextLabel.Location = new System.Drawing.Point(34, 30);
            this._uiTextLabel.Name = "_uiTextLabel";
            this._uiTextLabel.Size = new System.Drawing.Size(221, 22);
            this._uiTextLabel.TabIndex = 4;
            this._uiTextLabel.Text = "Enter number";
            // 
            // _uiNumberCtrl
            // 
            this._uiNumberCtrl.Location = new System.Drawing.Point(37, 56);
            this._uiNumberCtrl.Name = "_uiNumberCtrl";
            this._uiNumberCtrl.Size = new System.Drawing.Size(218, 20);
            this._uiNumberCtrl.TabIndex = 5;
            this._uiNumberCtrl.AutoSize = false;
            // 
            // DecimalAquireForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(292, 167);
            this.Controls.Add(this._uiNumberCtrl);
            this.Controls.Add(this._uiTextLabel);
            this.Controls.Add(this._uiCancelBtn);
            this.Controls.Add(this._uiOkBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DecimalAquireForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enter number";
            ((System.ComponentModel.ISupportInitialize)(this._uiNumberCtrl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
