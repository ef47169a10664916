namespace Spotter
{
    partial class IntegrationCOMForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _uiOkBtn;
        private System.Windows.Forms.Button _uiCancelBtn;
        private System.Windows.Forms.ComboBox _uiPortCombo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown _uiFrameNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown _uiSpeedNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown _uiDelayNum;
        private System.Windows.Forms.ComboBox _uiDegreesCombo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox _uiTestAnimation;
        private System.Windows.Forms.LinkLabel _uiTestLink;
        private System.Windows.Forms.Label _uiTestResultLbl;
        private System.Windows.Forms.LinkLabel _uiRefreshLink;
        private System.Windows.Forms.ToolTip _uiTooltip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (IntegrationCOMForm));
            this._uiCancelBtn = new System.Windows.Forms.Button();
            this._uiOkBtn = new System.Windows.Forms.Button();
            this._uiPortCombo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._uiFrameNum = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._uiSpeedNum = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this._uiDelayNum = new System.Windows.Forms.NumericUpDown();
            this._uiDegreesCombo = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this._uiTestAnimation = new System.Windows.Forms.PictureBox();
            this._uiTestLink = new System.Windows.Forms.LinkLabel();
            this._uiTestResultLbl = new System.Windows.Forms.Label();
            this._uiRefreshLink = new System.Windows.Forms.LinkLabel();
            this._uiTooltip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._uiFrameNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiSpeedNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiDelayNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiTestAnimation)).BeginInit();
            this.SuspendLayout();
            // 
            // _uiCancelBtn
            // 
            this._uiCancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._uiCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._uiCancelBtn.Location = new System.Drawing.Point(201, 267);
            this._uiCancelBtn.Name = "_uiCancelBtn";
            this._uiCancelBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiCancelBtn.Size = new System.Drawing.Size(78, 32);
            this._uiCancelBtn.TabIndex = 14;
            this._uiCancelBtn.Text = "Cancel";
            this._uiCancelBtn.UseVisualStyleBackColor = true;
            this._uiCancelBtn.Click += new System.EventHandler(this.OnCancelBtnClick);
            // 
            // _uiOkBtn
            // 
            this._uiOkBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._uiOkBtn.Location = new System.Drawing.Point(121, 267);
            this._uiOkBtn.Name = "_uiOkBtn";
            this._uiOkBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiOkBtn.Size = new System.Drawing.Size(78, 32);
            this._uiOkBtn.TabIndex = 13;
            this._uiOkBtn.Text = "Ok";
            this._uiOkBtn.UseVisualStyleBackColor = true;
            this._uiOkBtn.Click += new System.EventHandler(this.OnOkBtnClick);
            // 
            // _uiPortCombo
            // 
            this._uiPortCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiPortCombo.FormattingEnabled = true;
            this._uiPortCombo.Location = new System.Drawing.Point(122, 34);
            this._uiPortCombo.Name = "_uiPortCombo";
            this._uiPortCombo.Size = new System.Drawing.Size(157, 21);
            this._uiPortCombo.TabIndex = 1;
            this._uiPortCombo.SelectedIndexChanged += new System.EventHandler(this.OnPortComboSelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(87, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port:";
            this._uiTooltip.SetToolTip(this.label1, "COM port on which device is connected");
            // 
            // _uiFrameNum
            // 
            this._uiFrameNum.Location = new System.Drawing.Point(122, 137);
            this._uiFrameNum.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this._uiFrameNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._uiFrameNum.Name = "_uiFrameNum";
            this._uiFrameNum.Size = new System.Drawing.Size(77, 20);
            this._uiFrameNum.TabIndex = 8;
            this._uiFrameNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(72, 139);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Frames:";
            this._uiTooltip.SetToolTip(this.label3, "Number of intervals (frames) in the platform spin ");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(76, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Speed:";
            this._uiTooltip.SetToolTip(this.label4, "Speed of platform spin");
            // 
            // _uiSpeedNum
            // 
            this._uiSpeedNum.Location = new System.Drawing.Point(122, 173);
            this._uiSpeedNum.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._uiSpeedNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._uiSpeedNum.Name = "_uiSpeedNum";
            this._uiSpeedNum.Size = new System.Drawing.Size(77, 20);
            this._uiSpeedNum.TabIndex = 10;
            this._uiSpeedNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(80, 211);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Delay:";
            this._uiTooltip.SetToolTip(this.label5, "Delay between intervals in milliseconds");
            // 
            // _uiDelayNum
            // 
            this._uiDelayNum.Location = new System.Drawing.Point(122, 209);
            this._uiDelayNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._uiDelayNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._uiDelayNum.Name = "_uiDelayNum";
            this._uiDelayNum.Size = new System.Drawing.Size(77, 20);
            this._uiDelayNum.TabIndex = 12;
            this._uiDelayNum.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // _uiDegreesCombo
            // 
            this._uiDegreesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiDegreesCombo.FormattingEnabled = true;
            this._uiDegreesCombo.Items.AddRange(new object[] {
            "360",
            "180",
            "90"});
            this._uiDegreesCombo.Location = new System.Drawing.Point(122, 100);
            this._uiDegreesCombo.Name = "_uiDegreesCombo";
            this._uiDegreesCombo.Size = new System.Drawing.Size(77, 21);
            this._uiDegreesCombo.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(67, 103);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Degrees:";
            this._uiTooltip.SetToolTip(this.label6, "Total platform spin in degrees");
            // 
            // _uiTestAnimation
            // 
            this._uiTestAnimation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._uiTestAnimation.Image = global::Spotter.Properties.Resources.ajax_loader;
            this._uiTestAnimation.InitialImage = null;
            this._uiTestAnimation.Location = new System.Drawing.Point(192, 62);
            this._uiTestAnimation.Name = "_uiTestAnimation";
            this._uiTestAnimation.Size = new System.Drawing.Size(16, 16);
            this._uiTestAnimation.TabIndex = 18;
            this._uiTestAnimation.TabStop = false;
            this._uiTestAnimation.Visible = false;
            // 
            // _uiTestLink
            // 
            this._uiTestLink.AutoSize = true;
            this._uiTestLink.LinkColor = System.Drawing.SystemColors.ControlText;
            this._uiTestLink.Location = new System.Drawing.Point(167, 63);
            this._uiTestLink.Name = "_uiTestLink";
            this._uiTestLink.Size = new System.Drawing.Size(28, 13);
            this._uiTestLink.TabIndex = 4;
            this._uiTestLink.TabStop = true;
            this._uiTestLink.Text = "Test";
            this._uiTestLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnTestLinkClicked);
            // 
            // _uiTestResultLbl
            // 
            this._uiTestResultLbl.Location = new System.Drawing.Point(287, 38);
            this._uiTestResultLbl.Name = "_uiTestResultLbl";
            this._uiTestResultLbl.Size = new System.Drawing.Size(102, 16);
            this._uiTestResultLbl.TabIndex = 2;
            this._uiTestResultLbl.Text = "OK";
            this._uiTestResultLbl.Visible = false;
            // 
            // _uiRefreshLink
            // 
            this._uiRefreshLink.AutoSize = true;
            this._uiRefreshLink.LinkColor = System.Drawing.SystemColors.ControlText;
            this._uiRefreshLink.Location = new System.Drawing.Point(123, 63);
            this._uiRefreshLink.Name = "_uiRefreshLink";
            this._uiRefreshLink.Size = new System.Drawing.Size(44, 13);
            this._uiRefreshLink.TabIndex = 3;
            this._uiRefreshLink.TabStop = true;
            this._uiRefreshLink.Text = "Refresh";
            this._uiRefreshLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnRefreshLinkClicked);
            // 
            // IntegrationCOMForm
            // 
            this.AcceptButton = this._uiOkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton = this._uiCancelBtn;
            this.ClientSize = new System.Drawing.Size(401, 320);
            this.Controls.Add(this._uiRefreshLink);
            this.Controls.Add(this._uiTestResultLbl);
            this.Controls.Add(this._uiTestAnimation);
            this.Controls.Add(this._uiTestLink);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._uiDelayNum);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._uiSpeedNum);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._uiFrameNum);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._uiDegreesCombo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._uiPortCombo);
            this.Controls.Add(this._uiCancelBtn);
            this.Controls.Add(this._uiOkBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IntegrationCOMForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Integration Settings";
            ((System.ComponentModel.ISupportInitialize)(this._uiFrameNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiSpeedNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiDelayNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiTestAnimation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
