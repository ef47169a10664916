/*
 * Shows a message in a fixed dialog whose Download and Cancel buttons close it with OK or Cancel,
 * while CheckStartup lets the caller set and read the startup check box.
 */
using System;
using System.Windows.Forms;

namespace Spotter
{
    /// <summary>
    /// Tells that a new version is available; OK means the caller opens its download address.
    /// </summary>
    internal class UpdatesForm : Form
    {
        public UpdatesForm(string message)
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the label field is null until that
            // call creates it.
            _uiMessageLabel.Text = message;
        }

        /// <summary>
        /// The "check for updates on startup" box.
        /// </summary>
        public bool CheckStartup
        {
            get { return _uiStartupCheck.Checked; }
            set { _uiStartupCheck.Checked = value; }
        }

        private Label _uiMessageLabel;
        private CheckBox _uiStartupCheck;
        private Button _uiOkBtn;
        private Button _uiCancelBtn;

        private void InitializeComponent()
        {
            this._uiMessageLabel = new System.Windows.Forms.Label();
            this._uiStartupCheck = new System.Windows.Forms.CheckBox();
            this._uiOkBtn = new System.Windows.Forms.Button();
            this._uiCancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _uiMessageLabel
            // 
            this._uiMessageLabel.Location = new System.Drawing.Point(12, 11);
            this._uiMessageLabel.Name = "_uiMessageLabel";
            this._uiMessageLabel.Size = new System.Drawing.Size(369, 73);
            this._uiMessageLabel.TabIndex = 0;
            this._uiMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiStartupCheck
            // 
            this._uiStartupCheck.AutoSize = true;
            this._uiStartupCheck.Location = new System.Drawing.Point(9, 134);
            this._uiStartupCheck.Name = "_uiStartupCheck";
            this._uiStartupCheck.Size = new System.Drawing.Size(172, 17);
            this._uiStartupCheck.TabIndex = 3;
            this._uiStartupCheck.Text = "Check for updates on startup";
            this._uiStartupCheck.UseVisualStyleBackColor = true;
            // 
            // _uiOkBtn
            // 
            this._uiOkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._uiOkBtn.Location = new System.Drawing.Point(117, 97);
            this._uiOkBtn.Name = "_uiOkBtn";
            this._uiOkBtn.Size = new System.Drawing.Size(78, 32);
            this._uiOkBtn.TabIndex = 1;
            this._uiOkBtn.Text = "Download";
            this._uiOkBtn.UseVisualStyleBackColor = true;
            // 
            // _uiCancelBtn
            // 
            this._uiCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._uiCancelBtn.Location = new System.Drawing.Point(197, 97);
            this._uiCancelBtn.Name = "_uiCancelBtn";
            this._uiCancelBtn.Size = new System.Drawing.Size(78, 32);
            this._uiCancelBtn.TabIndex = 2;
            this._uiCancelBtn.Text = "Cancel";
            this._uiCancelBtn.UseVisualStyleBackColor = true;
            // 
            // UpdatesForm
            // 
            this.AcceptButton = this._uiOkBtn;
            this.CancelButton = this._uiCancelBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(393, 157);
            this.Controls.Add(this._uiStartupCheck);
            this.Controls.Add(this._uiCancelBtn);
            this.Controls.Add(this._uiOkBtn);
            this.Controls.Add(this._uiMessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdatesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Updates";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
