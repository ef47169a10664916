namespace Spotter
{
    internal partial class HotspotFrameUrlForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HotspotFrameUrlForm));
            this._uiCancelBtn = new System.Windows.Forms.Button();
            this._uiOkBtn = new System.Windows.Forms.Button();
            this._uiFrameUrl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._uiClearUrlBtn = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // _uiCancelBtn
            // 
            this._uiCancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._uiCancelBtn.Location = new System.Drawing.Point(249, 217);
            this._uiCancelBtn.Name = "_uiCancelBtn";
            this._uiCancelBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiCancelBtn.Size = new System.Drawing.Size(78, 32);
            this._uiCancelBtn.TabIndex = 3;
            this._uiCancelBtn.Text = "Cancel";
            this._uiCancelBtn.UseVisualStyleBackColor = true;
            this._uiCancelBtn.Click += new System.EventHandler(this.OnCancelBtnClick);
            // 
            // _uiOkBtn
            // 
            this._uiOkBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._uiOkBtn.Location = new System.Drawing.Point(169, 217);
            this._uiOkBtn.Name = "_uiOkBtn";
            this._uiOkBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiOkBtn.Size = new System.Drawing.Size(78, 32);
            this._uiOkBtn.TabIndex = 2;
            this._uiOkBtn.Text = "Ok";
            this._uiOkBtn.UseVisualStyleBackColor = true;
            this._uiOkBtn.Click += new System.EventHandler(this.OnOkBtnClick);
            // 
            // _uiFrameUrl
            // 
            this._uiFrameUrl.Location = new System.Drawing.Point(32, 83);
            this._uiFrameUrl.Multiline = true;
            this._uiFrameUrl.Name = "_uiFrameUrl";
            this._uiFrameUrl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._uiFrameUrl.Size = new System.Drawing.Size(432, 104);
            this._uiFrameUrl.TabIndex = 1;
            this._uiFrameUrl.TextChanged += new System.EventHandler(this.OnFrameUrlTextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(32, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(432, 48);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enter a URL of a web page or a video such as YouTube, Vimeo, etc. This URL will be embedded as an iFrame, according to dimensions you configure via Layout button (located next to the Width setting).";
            // 
            // _uiClearUrlBtn
            // 
            this._uiClearUrlBtn.AutoSize = true;
            this._uiClearUrlBtn.LinkColor = System.Drawing.Color.SteelBlue;
            this._uiClearUrlBtn.Location = new System.Drawing.Point(408, 198);
            this._uiClearUrlBtn.Name = "_uiClearUrlBtn";
            this._uiClearUrlBtn.Size = new System.Drawing.Size(56, 13);
            this._uiClearUrlBtn.TabIndex = 4;
            this._uiClearUrlBtn.TabStop = true;
            this._uiClearUrlBtn.Text = "Clear URL";
            this._uiClearUrlBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnClearUrlLinkClicked);
            // 
            // HotspotFrameUrlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(496, 273);
            this.Controls.Add(this._uiClearUrlBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._uiFrameUrl);
            this.Controls.Add(this._uiCancelBtn);
            this.Controls.Add(this._uiOkBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HotspotFrameUrlForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Embed URL";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button _uiOkBtn;
        private System.Windows.Forms.Button _uiCancelBtn;
        private System.Windows.Forms.TextBox _uiFrameUrl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel _uiClearUrlBtn;
    }
}
