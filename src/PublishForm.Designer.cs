namespace Spotter
{
    internal partial class PublishForm
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _uiPublishPathEdit;
        private System.Windows.Forms.Button _uiPublishPathBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _uiViewNameEdit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox _uiTemplateCombo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox _uiFormatCombo;
        private System.Windows.Forms.Label label5;
        private Spotter.CustomNumericUpDown _uiJpgQualityNum;
        private System.Windows.Forms.Label label6;
        private Spotter.CustomNumericUpDown _uiWebpQualityNum;
        private System.Windows.Forms.CheckBox _uiFittedCheck;
        private System.Windows.Forms.CheckBox _uiSkipImagesCheck;
        private System.Windows.Forms.CheckBox _uiLaunchLocalCheck;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox _uiBrowserCombo;
        private System.Windows.Forms.Button _uiAnalyticsBtn;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox _uiConnectionCombo;
        private System.Windows.Forms.Button _uiAddConnectionBtn;
        private System.Windows.Forms.Button _uiRemoveConnectionBtn;
        private System.Windows.Forms.CheckBox _uiLaunchRemoteCheck;
        private Spotter.ConnectionFTPControl _uiConnectionControl;
        private System.Windows.Forms.ToolTip _uiTooltip;
        private System.Windows.Forms.Label _uiStatusLbl;
        private System.Windows.Forms.Button _uiPublishBtn;
        private System.Windows.Forms.Button _uiCloseBtn;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this._uiPublishPathEdit = new System.Windows.Forms.TextBox();
            this._uiPublishPathBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this._uiViewNameEdit = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._uiTemplateCombo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this._uiFormatCombo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this._uiJpgQualityNum = new Spotter.CustomNumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this._uiWebpQualityNum = new Spotter.CustomNumericUpDown();
            this._uiFittedCheck = new System.Windows.Forms.CheckBox();
            this._uiSkipImagesCheck = new System.Windows.Forms.CheckBox();
            this._uiLaunchLocalCheck = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this._uiBrowserCombo = new System.Windows.Forms.ComboBox();
            this._uiAnalyticsBtn = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this._uiConnectionCombo = new System.Windows.Forms.ComboBox();
            this._uiAddConnectionBtn = new System.Windows.Forms.Button();
            this._uiRemoveConnectionBtn = new System.Windows.Forms.Button();
            this._uiLaunchRemoteCheck = new System.Windows.Forms.CheckBox();
            this._uiConnectionControl = new Spotter.ConnectionFTPControl();
            this._uiTooltip = new System.Windows.Forms.ToolTip();
            this._uiStatusLbl = new System.Windows.Forms.Label();
            this._uiPublishBtn = new System.Windows.Forms.Button();
            this._uiCloseBtn = new System.Windows.Forms.Button();
            this._uiJpgQualityNum.BeginInit();
            this._uiWebpQualityNum.BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Output folder:";
            // 
            // _uiPublishPathEdit
            // 
            this._uiPublishPathEdit.Location = new System.Drawing.Point(110, 17);
            this._uiPublishPathEdit.Name = "_uiPublishPathEdit";
            this._uiPublishPathEdit.Size = new System.Drawing.Size(370, 20);
            this._uiPublishPathEdit.TabIndex = 0;
            this._uiPublishPathEdit.AutoSize = false;
            this._uiPublishPathEdit.TextChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiPublishPathBtn
            // 
            this._uiPublishPathBtn.Image = Properties.Resources.folder_horizontal;
            this._uiPublishPathBtn.Location = new System.Drawing.Point(482, 16);
            this._uiPublishPathBtn.Name = "_uiPublishPathBtn";
            this._uiPublishPathBtn.Size = new System.Drawing.Size(26, 22);
            this._uiPublishPathBtn.TabIndex = 1;
            this._uiPublishPathBtn.UseVisualStyleBackColor = true;
            this._uiPublishPathBtn.Click += new System.EventHandler(this.OnPublishPathBtnClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Text = "View name:";
            // 
            // _uiViewNameEdit
            // 
            this._uiViewNameEdit.Location = new System.Drawing.Point(110, 47);
            this._uiViewNameEdit.Name = "_uiViewNameEdit";
            this._uiViewNameEdit.Size = new System.Drawing.Size(200, 20);
            this._uiViewNameEdit.TabIndex = 2;
            this._uiViewNameEdit.AutoSize = false;
            this._uiViewNameEdit.TextChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 80);
            this.label3.Name = "label3";
            this.label3.Text = "Page template:";
            // 
            // _uiTemplateCombo
            // 
            this._uiTemplateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiTemplateCombo.FormattingEnabled = true;
            this._uiTemplateCombo.Items.AddRange(new object[] {
            "Standard",
            "Responsive",
            "Full screen only",
            "Mobile full page",
            "Multiple embeds",
            "Page scroll",
            "Shortcode"});
            this._uiTemplateCombo.Location = new System.Drawing.Point(110, 77);
            this._uiTemplateCombo.Name = "_uiTemplateCombo";
            this._uiTemplateCombo.Size = new System.Drawing.Size(200, 21);
            this._uiTemplateCombo.TabIndex = 3;
            this._uiTemplateCombo.SelectedIndexChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiAnalyticsBtn
            // 
            this._uiAnalyticsBtn.Location = new System.Drawing.Point(320, 76);
            this._uiAnalyticsBtn.Name = "_uiAnalyticsBtn";
            this._uiAnalyticsBtn.Size = new System.Drawing.Size(90, 23);
            this._uiAnalyticsBtn.TabIndex = 13;
            this._uiAnalyticsBtn.Text = "Analytics...";
            this._uiAnalyticsBtn.UseVisualStyleBackColor = true;
            this._uiAnalyticsBtn.Click += new System.EventHandler(this.OnAnalyticsBtnClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 110);
            this.label4.Name = "label4";
            this.label4.Text = "Image format:";
            // 
            // _uiFormatCombo
            // 
            this._uiFormatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiFormatCombo.FormattingEnabled = true;
            this._uiFormatCombo.Items.AddRange(new object[] {
            "JPG",
            "PNG",
            "WEBP"});
            this._uiFormatCombo.Location = new System.Drawing.Point(110, 107);
            this._uiFormatCombo.Name = "_uiFormatCombo";
            this._uiFormatCombo.Size = new System.Drawing.Size(80, 21);
            this._uiFormatCombo.TabIndex = 4;
            this._uiFormatCombo.SelectedIndexChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(210, 110);
            this.label5.Name = "label5";
            this.label5.Text = "JPG quality:";
            // 
            // _uiJpgQualityNum
            // 
            this._uiJpgQualityNum.Location = new System.Drawing.Point(282, 107);
            this._uiJpgQualityNum.Name = "_uiJpgQualityNum";
            this._uiJpgQualityNum.Size = new System.Drawing.Size(50, 20);
            this._uiJpgQualityNum.TabIndex = 5;
            this._uiJpgQualityNum.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(350, 110);
            this.label6.Name = "label6";
            this.label6.Text = "WebP quality:";
            // 
            // _uiWebpQualityNum
            // 
            this._uiWebpQualityNum.Location = new System.Drawing.Point(430, 107);
            this._uiWebpQualityNum.Name = "_uiWebpQualityNum";
            this._uiWebpQualityNum.Size = new System.Drawing.Size(50, 20);
            this._uiWebpQualityNum.TabIndex = 6;
            this._uiWebpQualityNum.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiFittedCheck
            // 
            this._uiFittedCheck.AutoSize = true;
            this._uiFittedCheck.Location = new System.Drawing.Point(110, 137);
            this._uiFittedCheck.Name = "_uiFittedCheck";
            this._uiFittedCheck.TabIndex = 7;
            this._uiFittedCheck.Text = "Fit images into the viewer size";
            this._uiFittedCheck.UseVisualStyleBackColor = true;
            this._uiFittedCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiSkipImagesCheck
            // 
            this._uiSkipImagesCheck.AutoSize = true;
            this._uiSkipImagesCheck.Location = new System.Drawing.Point(110, 160);
            this._uiSkipImagesCheck.Name = "_uiSkipImagesCheck";
            this._uiSkipImagesCheck.TabIndex = 8;
            this._uiSkipImagesCheck.Text = "Skip image publishing (page and config only)";
            this._uiSkipImagesCheck.UseVisualStyleBackColor = true;
            this._uiSkipImagesCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiLaunchLocalCheck
            // 
            this._uiLaunchLocalCheck.AutoSize = true;
            this._uiLaunchLocalCheck.Location = new System.Drawing.Point(110, 183);
            this._uiLaunchLocalCheck.Name = "_uiLaunchLocalCheck";
            this._uiLaunchLocalCheck.TabIndex = 9;
            this._uiLaunchLocalCheck.Text = "Launch local browser";
            this._uiLaunchLocalCheck.UseVisualStyleBackColor = true;
            this._uiLaunchLocalCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(262, 184);
            this.label7.Name = "label7";
            this.label7.Text = "Test browser:";
            // 
            // _uiBrowserCombo
            // 
            this._uiBrowserCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiBrowserCombo.FormattingEnabled = true;
            this._uiBrowserCombo.Items.AddRange(new object[] {
            "Default",
            "Chrome",
            "Edge",
            "Firefox",
            "Opera"});
            this._uiBrowserCombo.Location = new System.Drawing.Point(340, 181);
            this._uiBrowserCombo.Name = "_uiBrowserCombo";
            this._uiBrowserCombo.Size = new System.Drawing.Size(120, 21);
            this._uiBrowserCombo.TabIndex = 10;
            this._uiBrowserCombo.SelectedIndexChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 215);
            this.label8.Name = "label8";
            this.label8.Text = "Upload to:";
            // 
            // _uiConnectionCombo
            // 
            this._uiConnectionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiConnectionCombo.FormattingEnabled = true;
            this._uiConnectionCombo.Items.AddRange(new object[] {
            "None"});
            this._uiConnectionCombo.Location = new System.Drawing.Point(110, 212);
            this._uiConnectionCombo.Name = "_uiConnectionCombo";
            this._uiConnectionCombo.Size = new System.Drawing.Size(150, 21);
            this._uiConnectionCombo.TabIndex = 14;
            this._uiConnectionCombo.SelectedIndexChanged += new System.EventHandler(this.OnConnectionComboChanged);
            // 
            // _uiAddConnectionBtn
            // 
            this._uiAddConnectionBtn.Image = Properties.Resources.plus;
            this._uiAddConnectionBtn.Location = new System.Drawing.Point(264, 211);
            this._uiAddConnectionBtn.Name = "_uiAddConnectionBtn";
            this._uiAddConnectionBtn.Size = new System.Drawing.Size(26, 22);
            this._uiAddConnectionBtn.TabIndex = 15;
            this._uiAddConnectionBtn.UseVisualStyleBackColor = true;
            this._uiTooltip.SetToolTip(this._uiAddConnectionBtn, "Add an FTP connection");
            this._uiAddConnectionBtn.Click += new System.EventHandler(this.OnAddConnectionBtnClick);
            // 
            // _uiRemoveConnectionBtn
            // 
            this._uiRemoveConnectionBtn.Image = Properties.Resources.minus_circle;
            this._uiRemoveConnectionBtn.Location = new System.Drawing.Point(292, 211);
            this._uiRemoveConnectionBtn.Name = "_uiRemoveConnectionBtn";
            this._uiRemoveConnectionBtn.Size = new System.Drawing.Size(26, 22);
            this._uiRemoveConnectionBtn.TabIndex = 16;
            this._uiRemoveConnectionBtn.UseVisualStyleBackColor = true;
            this._uiTooltip.SetToolTip(this._uiRemoveConnectionBtn, "Remove this connection");
            this._uiRemoveConnectionBtn.Click += new System.EventHandler(this.OnRemoveConnectionBtnClick);
            // 
            // _uiLaunchRemoteCheck
            // 
            this._uiLaunchRemoteCheck.AutoSize = true;
            this._uiLaunchRemoteCheck.Location = new System.Drawing.Point(334, 214);
            this._uiLaunchRemoteCheck.Name = "_uiLaunchRemoteCheck";
            this._uiLaunchRemoteCheck.TabIndex = 17;
            this._uiLaunchRemoteCheck.Text = "Launch remote browser";
            this._uiLaunchRemoteCheck.UseVisualStyleBackColor = true;
            this._uiLaunchRemoteCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiConnectionControl
            // 
            // Placed so that its fields line up with the dialog's; wide enough for its fields when
            // the font scales them.
            this._uiConnectionControl.Location = new System.Drawing.Point(39, 240);
            this._uiConnectionControl.Name = "_uiConnectionControl";
            this._uiConnectionControl.Size = new System.Drawing.Size(330, 245);
            this._uiConnectionControl.TabIndex = 18;
            this._uiConnectionControl.AliasUpdated += new System.Action<string>(this.OnConnectionAliasUpdated);
            // 
            // _uiStatusLbl
            // 
            this._uiStatusLbl.AutoEllipsis = true;
            this._uiStatusLbl.Location = new System.Drawing.Point(12, 492);
            this._uiStatusLbl.Name = "_uiStatusLbl";
            this._uiStatusLbl.Size = new System.Drawing.Size(496, 13);
            // 
            // _uiPublishBtn
            // 
            this._uiPublishBtn.Location = new System.Drawing.Point(350, 514);
            this._uiPublishBtn.Name = "_uiPublishBtn";
            this._uiPublishBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiPublishBtn.Size = new System.Drawing.Size(78, 32);
            this._uiPublishBtn.TabIndex = 11;
            this._uiPublishBtn.Text = "Publish";
            this._uiPublishBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiPublishBtn.UseVisualStyleBackColor = true;
            this._uiPublishBtn.Click += new System.EventHandler(this.OnPublishBtnClick);
            // 
            // _uiCloseBtn
            // 
            this._uiCloseBtn.Location = new System.Drawing.Point(430, 514);
            this._uiCloseBtn.Name = "_uiCloseBtn";
            this._uiCloseBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiCloseBtn.Size = new System.Drawing.Size(78, 32);
            this._uiCloseBtn.TabIndex = 12;
            this._uiCloseBtn.Text = "Close";
            this._uiCloseBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiCloseBtn.UseVisualStyleBackColor = true;
            this._uiCloseBtn.Click += new System.EventHandler(this.OnCloseBtnClick);
            // 
            // PublishForm
            // 
            this.AcceptButton = this._uiPublishBtn;
            this.CancelButton = this._uiCloseBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(520, 556);
            this.Controls.Add(this._uiCloseBtn);
            this.Controls.Add(this._uiPublishBtn);
            this.Controls.Add(this._uiStatusLbl);
            this.Controls.Add(this._uiConnectionControl);
            this.Controls.Add(this._uiLaunchRemoteCheck);
            this.Controls.Add(this._uiRemoveConnectionBtn);
            this.Controls.Add(this._uiAddConnectionBtn);
            this.Controls.Add(this._uiConnectionCombo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this._uiAnalyticsBtn);
            this.Controls.Add(this._uiBrowserCombo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this._uiLaunchLocalCheck);
            this.Controls.Add(this._uiSkipImagesCheck);
            this.Controls.Add(this._uiFittedCheck);
            this.Controls.Add(this._uiWebpQualityNum);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._uiJpgQualityNum);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._uiFormatCombo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._uiTemplateCombo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._uiViewNameEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._uiPublishPathBtn);
            this.Controls.Add(this._uiPublishPathEdit);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PublishForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Publish";
            this._uiJpgQualityNum.EndInit();
            this._uiWebpQualityNum.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
