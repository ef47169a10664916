namespace Spotter
{
    internal partial class SpotEditForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this._uiTabControl = new System.Windows.Forms.TabControl();
            this._uiSpotTab = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this._uiNameEdit = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._uiRenderMode0 = new System.Windows.Forms.RadioButton();
            this._uiRenderMode1 = new System.Windows.Forms.RadioButton();
            this._uiRenderMode2 = new System.Windows.Forms.RadioButton();
            this._uiRenderMode3 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this._uiIndicatorLbl = new System.Windows.Forms.Label();
            this._uiIndicatorBtn = new System.Windows.Forms.Button();
            this._uiIndicatorStylesBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this._uiCopyCombo = new System.Windows.Forms.ComboBox();
            this._uiTextTab = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this._uiTxtFontCombo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this._uiTxtFontHeightCombo = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this._uiTxtColorBtn = new MonoColorLabel();
            this._uiTxtBoldBtn = new LabelButton(false);
            this._uiTxtItalicBtn = new LabelButton(false);
            this._uiTxtLeftAlignBtn = new LabelButton(false);
            this._uiTxtCenterAlignBtn = new LabelButton(false);
            this._uiTxtRightAlignBtn = new LabelButton(false);
            this._uiTxtLineHeightBtn = new LabelButton(false);
            this._uiTxtUrlBtn = new LabelButton(false);
            this._uiTxtIFrameBtn = new LabelButton(false);
            this._uiTxtPreviewBtn = new LabelButton(false);
            this._uiSpotDescrTxt = new System.Windows.Forms.TextBox();
            this._uiTxtCustomCSSCheck = new System.Windows.Forms.CheckBox();
            this._uiAdditionalStylesGroup = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this._uiTxtBackColorBtn = new MonoColorLabel();
            this.label8 = new System.Windows.Forms.Label();
            this._uiTxtOpacityEdit = new CustomNumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this._uiTxtCloseColorBtn = new MonoColorLabel();
            this.label10 = new System.Windows.Forms.Label();
            this._uiTxtWidthEdit = new CustomNumericUpDown();
            this._uiExtraTextLayoutBtn = new System.Windows.Forms.Button();
            this._uiImageTab = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this._uiImagePathEdit = new System.Windows.Forms.TextBox();
            this._uiSetImageBtn = new System.Windows.Forms.Button();
            this._uiClearImageBtn = new System.Windows.Forms.Button();
            this._uiActionTab = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this._uiActionTypeCombo = new System.Windows.Forms.ComboBox();
            this._uiHyperlinkActionGroup = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this._uiURLEdit = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this._uiURLTarget = new System.Windows.Forms.ComboBox();
            this._uiToolbarActionGroup = new System.Windows.Forms.GroupBox();
            this._uiToolActStartPlayCheck = new System.Windows.Forms.RadioButton();
            this._uiToolActStopPlayCheck = new System.Windows.Forms.RadioButton();
            this._uiToolActPlayToggleCheck = new System.Windows.Forms.RadioButton();
            this._uiToolActMoveFwdCheck = new System.Windows.Forms.RadioButton();
            this._uiToolActMoveBwdCheck = new System.Windows.Forms.RadioButton();
            this._uiToolActZoomToggleCheck = new System.Windows.Forms.RadioButton();
            this._uiToolActZoomHotspotCheck = new System.Windows.Forms.RadioButton();
            this._uiToolActFullscreenCheck = new System.Windows.Forms.RadioButton();
            this._uiToolActSpotToggleCheck = new System.Windows.Forms.RadioButton();
            this._uiToolActHotspotCheck = new System.Windows.Forms.RadioButton();
            this._uiToolActHotspotCombo = new System.Windows.Forms.ComboBox();
            this._uiImageLabelActionGroup = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this._uiImagesLablesCombo = new System.Windows.Forms.ComboBox();
            this._uiLabelSettingsGroup = new System.Windows.Forms.GroupBox();
            this._uiJumpToLabelCheck = new System.Windows.Forms.CheckBox();
            this._uiPlayToLabelBtn = new System.Windows.Forms.Button();
            this._uiJavaScriptActionGroup = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this._uiJSCallbackEdit = new System.Windows.Forms.TextBox();
            this._uiOkBtn = new System.Windows.Forms.Button();
            this._uiCancelBtn = new System.Windows.Forms.Button();
            this._uiOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._uiTabControl.SuspendLayout();
            this._uiSpotTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this._uiTextTab.SuspendLayout();
            this._uiAdditionalStylesGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiTxtOpacityEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiTxtWidthEdit)).BeginInit();
            this._uiImageTab.SuspendLayout();
            this._uiActionTab.SuspendLayout();
            this._uiHyperlinkActionGroup.SuspendLayout();
            this._uiToolbarActionGroup.SuspendLayout();
            this._uiImageLabelActionGroup.SuspendLayout();
            this._uiLabelSettingsGroup.SuspendLayout();
            this._uiJavaScriptActionGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _uiTabControl
            // 
            this._uiTabControl.Controls.Add(this._uiSpotTab);
            this._uiTabControl.Controls.Add(this._uiTextTab);
            this._uiTabControl.Controls.Add(this._uiImageTab);
            this._uiTabControl.Controls.Add(this._uiActionTab);
            this._uiTabControl.Location = new System.Drawing.Point(12, 12);
            this._uiTabControl.Name = "_uiTabControl";
            this._uiTabControl.SelectedIndex = 0;
            this._uiTabControl.Size = new System.Drawing.Size(496, 430);
            this._uiTabControl.TabIndex = 0;
            // 
            // _uiSpotTab
            // 
            this._uiSpotTab.Controls.Add(this.label1);
            this._uiSpotTab.Controls.Add(this._uiNameEdit);
            this._uiSpotTab.Controls.Add(this.groupBox1);
            this._uiSpotTab.Controls.Add(this.groupBox2);
            this._uiSpotTab.Controls.Add(this.label3);
            this._uiSpotTab.Controls.Add(this._uiCopyCombo);
            this._uiSpotTab.Location = new System.Drawing.Point(4, 22);
            this._uiSpotTab.Name = "_uiSpotTab";
            this._uiSpotTab.Size = new System.Drawing.Size(488, 404);
            this._uiSpotTab.TabIndex = 0;
            this._uiSpotTab.Text = "Spot";
            this._uiSpotTab.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // _uiNameEdit
            // 
            this._uiNameEdit.Location = new System.Drawing.Point(130, 20);
            this._uiNameEdit.Name = "_uiNameEdit";
            this._uiNameEdit.Size = new System.Drawing.Size(200, 20);
            this._uiNameEdit.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._uiRenderMode0);
            this.groupBox1.Controls.Add(this._uiRenderMode1);
            this.groupBox1.Controls.Add(this._uiRenderMode2);
            this.groupBox1.Controls.Add(this._uiRenderMode3);
            this.groupBox1.Location = new System.Drawing.Point(20, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(448, 130);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Render mode";
            // 
            // _uiRenderMode0
            // 
            this._uiRenderMode0.AutoSize = true;
            this._uiRenderMode0.Location = new System.Drawing.Point(20, 24);
            this._uiRenderMode0.Name = "_uiRenderMode0";
            this._uiRenderMode0.Size = new System.Drawing.Size(180, 17);
            this._uiRenderMode0.TabIndex = 0;
            this._uiRenderMode0.Text = "Rotating with content";
            this._uiRenderMode0.UseVisualStyleBackColor = true;
            // 
            // _uiRenderMode1
            // 
            this._uiRenderMode1.AutoSize = true;
            this._uiRenderMode1.Location = new System.Drawing.Point(20, 48);
            this._uiRenderMode1.Name = "_uiRenderMode1";
            this._uiRenderMode1.Size = new System.Drawing.Size(180, 17);
            this._uiRenderMode1.TabIndex = 1;
            this._uiRenderMode1.Text = "Rotating with fixed content";
            this._uiRenderMode1.UseVisualStyleBackColor = true;
            // 
            // _uiRenderMode2
            // 
            this._uiRenderMode2.AutoSize = true;
            this._uiRenderMode2.Location = new System.Drawing.Point(20, 72);
            this._uiRenderMode2.Name = "_uiRenderMode2";
            this._uiRenderMode2.Size = new System.Drawing.Size(180, 17);
            this._uiRenderMode2.TabIndex = 2;
            this._uiRenderMode2.Text = "Fixed, no rotation";
            this._uiRenderMode2.UseVisualStyleBackColor = true;
            // 
            // _uiRenderMode3
            // 
            this._uiRenderMode3.AutoSize = true;
            this._uiRenderMode3.Location = new System.Drawing.Point(20, 96);
            this._uiRenderMode3.Name = "_uiRenderMode3";
            this._uiRenderMode3.Size = new System.Drawing.Size(180, 17);
            this._uiRenderMode3.TabIndex = 3;
            this._uiRenderMode3.Text = "Rotating with lightbox content";
            this._uiRenderMode3.UseVisualStyleBackColor = true;
            this._uiRenderMode3.CheckedChanged += new System.EventHandler(this.OnRenderMode3CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this._uiIndicatorLbl);
            this.groupBox2.Controls.Add(this._uiIndicatorBtn);
            this.groupBox2.Controls.Add(this._uiIndicatorStylesBtn);
            this.groupBox2.Location = new System.Drawing.Point(20, 200);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(448, 90);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Indicator";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Image:";
            // 
            // _uiIndicatorLbl
            // 
            this._uiIndicatorLbl.AutoEllipsis = true;
            this._uiIndicatorLbl.Location = new System.Drawing.Point(110, 28);
            this._uiIndicatorLbl.Name = "_uiIndicatorLbl";
            this._uiIndicatorLbl.Size = new System.Drawing.Size(190, 13);
            this._uiIndicatorLbl.TabIndex = 1;
            // 
            // _uiIndicatorBtn
            // 
            this._uiIndicatorBtn.Location = new System.Drawing.Point(320, 22);
            this._uiIndicatorBtn.Name = "_uiIndicatorBtn";
            this._uiIndicatorBtn.Size = new System.Drawing.Size(108, 24);
            this._uiIndicatorBtn.TabIndex = 2;
            this._uiIndicatorBtn.Text = "Select...";
            this._uiIndicatorBtn.UseVisualStyleBackColor = true;
            this._uiIndicatorBtn.Click += new System.EventHandler(this.OnIndicatorBtnClick);
            // 
            // _uiIndicatorStylesBtn
            // 
            this._uiIndicatorStylesBtn.Location = new System.Drawing.Point(320, 52);
            this._uiIndicatorStylesBtn.Name = "_uiIndicatorStylesBtn";
            this._uiIndicatorStylesBtn.Size = new System.Drawing.Size(108, 24);
            this._uiIndicatorStylesBtn.TabIndex = 3;
            this._uiIndicatorStylesBtn.Text = "Other styles...";
            this._uiIndicatorStylesBtn.UseVisualStyleBackColor = true;
            this._uiIndicatorStylesBtn.Click += new System.EventHandler(this.OnIndicatorStylesBtnClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 313);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Copy styles from:";
            // 
            // _uiCopyCombo
            // 
            this._uiCopyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiCopyCombo.FormattingEnabled = true;
            this._uiCopyCombo.Location = new System.Drawing.Point(130, 310);
            this._uiCopyCombo.Name = "_uiCopyCombo";
            this._uiCopyCombo.Size = new System.Drawing.Size(200, 21);
            this._uiCopyCombo.TabIndex = 5;
            this._uiCopyCombo.SelectedIndexChanged += new System.EventHandler(this.OnCopyComboSelectedIndexChanged);
            // 
            // _uiTextTab
            // 
            this._uiTextTab.Controls.Add(this.label4);
            this._uiTextTab.Controls.Add(this._uiTxtFontCombo);
            this._uiTextTab.Controls.Add(this.label5);
            this._uiTextTab.Controls.Add(this._uiTxtFontHeightCombo);
            this._uiTextTab.Controls.Add(this.label6);
            this._uiTextTab.Controls.Add(this._uiTxtColorBtn);
            this._uiTextTab.Controls.Add(this._uiTxtBoldBtn);
            this._uiTextTab.Controls.Add(this._uiTxtItalicBtn);
            this._uiTextTab.Controls.Add(this._uiTxtLeftAlignBtn);
            this._uiTextTab.Controls.Add(this._uiTxtCenterAlignBtn);
            this._uiTextTab.Controls.Add(this._uiTxtRightAlignBtn);
            this._uiTextTab.Controls.Add(this._uiTxtLineHeightBtn);
            this._uiTextTab.Controls.Add(this._uiTxtUrlBtn);
            this._uiTextTab.Controls.Add(this._uiTxtIFrameBtn);
            this._uiTextTab.Controls.Add(this._uiTxtPreviewBtn);
            this._uiTextTab.Controls.Add(this._uiSpotDescrTxt);
            this._uiTextTab.Controls.Add(this._uiTxtCustomCSSCheck);
            this._uiTextTab.Controls.Add(this._uiAdditionalStylesGroup);
            this._uiTextTab.Location = new System.Drawing.Point(4, 22);
            this._uiTextTab.Name = "_uiTextTab";
            this._uiTextTab.Size = new System.Drawing.Size(488, 404);
            this._uiTextTab.TabIndex = 1;
            this._uiTextTab.Text = "Text";
            this._uiTextTab.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Font:";
            // 
            // _uiTxtFontCombo
            // 
            this._uiTxtFontCombo.FormattingEnabled = true;
            this._uiTxtFontCombo.Items.AddRange(new object[] {
            "Default",
            "Arial",
            "Helvetica",
            "Verdana",
            "Tahoma",
            "Georgia",
            "Times New Roman",
            "Courier New"});
            this._uiTxtFontCombo.Location = new System.Drawing.Point(50, 14);
            this._uiTxtFontCombo.Name = "_uiTxtFontCombo";
            this._uiTxtFontCombo.Size = new System.Drawing.Size(150, 21);
            this._uiTxtFontCombo.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(215, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Size (px):";
            // 
            // _uiTxtFontHeightCombo
            // 
            this._uiTxtFontHeightCombo.FormattingEnabled = true;
            this._uiTxtFontHeightCombo.Items.AddRange(new object[] {
            "Default",
            "10",
            "11",
            "12",
            "13",
            "14",
            "16",
            "18",
            "20",
            "24",
            "28",
            "32"});
            this._uiTxtFontHeightCombo.Location = new System.Drawing.Point(272, 14);
            this._uiTxtFontHeightCombo.Name = "_uiTxtFontHeightCombo";
            this._uiTxtFontHeightCombo.Size = new System.Drawing.Size(70, 21);
            this._uiTxtFontHeightCombo.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(370, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Color:";
            // 
            // _uiTxtColorBtn
            // 
            this._uiTxtColorBtn.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiTxtColorBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiTxtColorBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiTxtColorBtn.Location = new System.Drawing.Point(413, 15);
            this._uiTxtColorBtn.Name = "_uiTxtColorBtn";
            this._uiTxtColorBtn.Size = new System.Drawing.Size(45, 20);
            this._uiTxtColorBtn.TabIndex = 5;
            this._uiTxtColorBtn.Click += new System.EventHandler(this.OnTxtColorBtnClick);
            // 
            // _uiTxtBoldBtn
            // 
            this._uiTxtBoldBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiTxtBoldBtn.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._uiTxtBoldBtn.Location = new System.Drawing.Point(12, 46);
            this._uiTxtBoldBtn.Name = "_uiTxtBoldBtn";
            this._uiTxtBoldBtn.Size = new System.Drawing.Size(26, 21);
            this._uiTxtBoldBtn.TabIndex = 6;
            this._uiTxtBoldBtn.Tag = "<b>|</b>";
            this._uiTxtBoldBtn.Text = "B";
            this._uiTxtBoldBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTxtBoldBtn.Click += new System.EventHandler(this.OnTxtTagBtnClick);
            // 
            // _uiTxtItalicBtn
            // 
            this._uiTxtItalicBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiTxtItalicBtn.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._uiTxtItalicBtn.Location = new System.Drawing.Point(42, 46);
            this._uiTxtItalicBtn.Name = "_uiTxtItalicBtn";
            this._uiTxtItalicBtn.Size = new System.Drawing.Size(26, 21);
            this._uiTxtItalicBtn.TabIndex = 7;
            this._uiTxtItalicBtn.Tag = "<i>|</i>";
            this._uiTxtItalicBtn.Text = "I";
            this._uiTxtItalicBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTxtItalicBtn.Click += new System.EventHandler(this.OnTxtTagBtnClick);
            // 
            // _uiTxtLeftAlignBtn
            // 
            this._uiTxtLeftAlignBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiTxtLeftAlignBtn.Location = new System.Drawing.Point(78, 46);
            this._uiTxtLeftAlignBtn.Name = "_uiTxtLeftAlignBtn";
            this._uiTxtLeftAlignBtn.Size = new System.Drawing.Size(40, 21);
            this._uiTxtLeftAlignBtn.TabIndex = 8;
            this._uiTxtLeftAlignBtn.Text = "Left";
            this._uiTxtLeftAlignBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTxtLeftAlignBtn.Click += new System.EventHandler(this.OnTxtAlignBtnClick);
            // 
            // _uiTxtCenterAlignBtn
            // 
            this._uiTxtCenterAlignBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiTxtCenterAlignBtn.Location = new System.Drawing.Point(122, 46);
            this._uiTxtCenterAlignBtn.Name = "_uiTxtCenterAlignBtn";
            this._uiTxtCenterAlignBtn.Size = new System.Drawing.Size(46, 21);
            this._uiTxtCenterAlignBtn.TabIndex = 9;
            this._uiTxtCenterAlignBtn.Text = "Center";
            this._uiTxtCenterAlignBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTxtCenterAlignBtn.Click += new System.EventHandler(this.OnTxtAlignBtnClick);
            // 
            // _uiTxtRightAlignBtn
            // 
            this._uiTxtRightAlignBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiTxtRightAlignBtn.Location = new System.Drawing.Point(172, 46);
            this._uiTxtRightAlignBtn.Name = "_uiTxtRightAlignBtn";
            this._uiTxtRightAlignBtn.Size = new System.Drawing.Size(40, 21);
            this._uiTxtRightAlignBtn.TabIndex = 10;
            this._uiTxtRightAlignBtn.Text = "Right";
            this._uiTxtRightAlignBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTxtRightAlignBtn.Click += new System.EventHandler(this.OnTxtAlignBtnClick);
            // 
            // _uiTxtLineHeightBtn
            // 
            this._uiTxtLineHeightBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiTxtLineHeightBtn.Location = new System.Drawing.Point(216, 46);
            this._uiTxtLineHeightBtn.Name = "_uiTxtLineHeightBtn";
            this._uiTxtLineHeightBtn.Size = new System.Drawing.Size(68, 21);
            this._uiTxtLineHeightBtn.TabIndex = 11;
            this._uiTxtLineHeightBtn.Text = "Line height";
            this._uiTxtLineHeightBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTxtLineHeightBtn.Click += new System.EventHandler(this.OnTxtLineHeightBtnClick);
            // 
            // _uiTxtUrlBtn
            // 
            this._uiTxtUrlBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiTxtUrlBtn.Location = new System.Drawing.Point(294, 46);
            this._uiTxtUrlBtn.Name = "_uiTxtUrlBtn";
            this._uiTxtUrlBtn.Size = new System.Drawing.Size(36, 21);
            this._uiTxtUrlBtn.TabIndex = 12;
            this._uiTxtUrlBtn.Tag = "<a href=\"http://\" target=\"_blank\">|</a>";
            this._uiTxtUrlBtn.Text = "Link";
            this._uiTxtUrlBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTxtUrlBtn.Click += new System.EventHandler(this.OnTxtTagBtnClick);
            // 
            // _uiTxtIFrameBtn
            // 
            this._uiTxtIFrameBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiTxtIFrameBtn.Location = new System.Drawing.Point(334, 46);
            this._uiTxtIFrameBtn.Name = "_uiTxtIFrameBtn";
            this._uiTxtIFrameBtn.Size = new System.Drawing.Size(64, 21);
            this._uiTxtIFrameBtn.TabIndex = 13;
            this._uiTxtIFrameBtn.Text = "Embed URL";
            this._uiTxtIFrameBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTxtIFrameBtn.Click += new System.EventHandler(this.OnTxtIFrameBtnClick);
            // 
            // _uiTxtPreviewBtn
            // 
            this._uiTxtPreviewBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiTxtPreviewBtn.Location = new System.Drawing.Point(408, 46);
            this._uiTxtPreviewBtn.Name = "_uiTxtPreviewBtn";
            this._uiTxtPreviewBtn.Size = new System.Drawing.Size(50, 21);
            this._uiTxtPreviewBtn.TabIndex = 14;
            this._uiTxtPreviewBtn.Text = "Preview";
            this._uiTxtPreviewBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTxtPreviewBtn.Click += new System.EventHandler(this.OnTxtPreviewBtnClick);
            // 
            // _uiSpotDescrTxt
            // 
            this._uiSpotDescrTxt.AcceptsReturn = true;
            this._uiSpotDescrTxt.Location = new System.Drawing.Point(12, 76);
            this._uiSpotDescrTxt.Multiline = true;
            this._uiSpotDescrTxt.Name = "_uiSpotDescrTxt";
            this._uiSpotDescrTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._uiSpotDescrTxt.Size = new System.Drawing.Size(446, 150);
            this._uiSpotDescrTxt.TabIndex = 15;
            // 
            // _uiTxtCustomCSSCheck
            // 
            this._uiTxtCustomCSSCheck.AutoSize = true;
            this._uiTxtCustomCSSCheck.Location = new System.Drawing.Point(12, 236);
            this._uiTxtCustomCSSCheck.Name = "_uiTxtCustomCSSCheck";
            this._uiTxtCustomCSSCheck.Size = new System.Drawing.Size(300, 17);
            this._uiTxtCustomCSSCheck.TabIndex = 16;
            this._uiTxtCustomCSSCheck.Text = "Custom CSS (the text is HTML styled by your own page)";
            this._uiTxtCustomCSSCheck.UseVisualStyleBackColor = true;
            this._uiTxtCustomCSSCheck.CheckedChanged += new System.EventHandler(this.OnCustomCSSCheckCheckedChanged);
            // 
            // _uiAdditionalStylesGroup
            // 
            this._uiAdditionalStylesGroup.Controls.Add(this.label7);
            this._uiAdditionalStylesGroup.Controls.Add(this._uiTxtBackColorBtn);
            this._uiAdditionalStylesGroup.Controls.Add(this.label8);
            this._uiAdditionalStylesGroup.Controls.Add(this._uiTxtOpacityEdit);
            this._uiAdditionalStylesGroup.Controls.Add(this.label9);
            this._uiAdditionalStylesGroup.Controls.Add(this._uiTxtCloseColorBtn);
            this._uiAdditionalStylesGroup.Controls.Add(this.label10);
            this._uiAdditionalStylesGroup.Controls.Add(this._uiTxtWidthEdit);
            this._uiAdditionalStylesGroup.Controls.Add(this._uiExtraTextLayoutBtn);
            this._uiAdditionalStylesGroup.Location = new System.Drawing.Point(12, 264);
            this._uiAdditionalStylesGroup.Name = "_uiAdditionalStylesGroup";
            this._uiAdditionalStylesGroup.Size = new System.Drawing.Size(446, 100);
            this._uiAdditionalStylesGroup.TabIndex = 17;
            this._uiAdditionalStylesGroup.TabStop = false;
            this._uiAdditionalStylesGroup.Text = "Additional styles";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Background:";
            // 
            // _uiTxtBackColorBtn
            // 
            this._uiTxtBackColorBtn.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiTxtBackColorBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiTxtBackColorBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiTxtBackColorBtn.Location = new System.Drawing.Point(90, 27);
            this._uiTxtBackColorBtn.Name = "_uiTxtBackColorBtn";
            this._uiTxtBackColorBtn.Size = new System.Drawing.Size(45, 20);
            this._uiTxtBackColorBtn.TabIndex = 1;
            this._uiTxtBackColorBtn.Click += new System.EventHandler(this.OnTxtColorBtnClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(150, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Opacity (%):";
            // 
            // _uiTxtOpacityEdit
            // 
            this._uiTxtOpacityEdit.Location = new System.Drawing.Point(220, 27);
            this._uiTxtOpacityEdit.Name = "_uiTxtOpacityEdit";
            this._uiTxtOpacityEdit.Size = new System.Drawing.Size(50, 20);
            this._uiTxtOpacityEdit.TabIndex = 3;
            this._uiTxtOpacityEdit.ValueChanged += new System.EventHandler(this.OnTxtOpacityEditValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(290, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Close button:";
            // 
            // _uiTxtCloseColorBtn
            // 
            this._uiTxtCloseColorBtn.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiTxtCloseColorBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiTxtCloseColorBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiTxtCloseColorBtn.Location = new System.Drawing.Point(370, 27);
            this._uiTxtCloseColorBtn.Name = "_uiTxtCloseColorBtn";
            this._uiTxtCloseColorBtn.Size = new System.Drawing.Size(45, 20);
            this._uiTxtCloseColorBtn.TabIndex = 5;
            this._uiTxtCloseColorBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTxtCloseColorBtn.Click += new System.EventHandler(this.OnTxtCloseColorBtnClick);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Width (px):";
            // 
            // _uiTxtWidthEdit
            // 
            this._uiTxtWidthEdit.Location = new System.Drawing.Point(90, 61);
            this._uiTxtWidthEdit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._uiTxtWidthEdit.Name = "_uiTxtWidthEdit";
            this._uiTxtWidthEdit.Size = new System.Drawing.Size(60, 20);
            this._uiTxtWidthEdit.TabIndex = 7;
            // 
            // _uiExtraTextLayoutBtn
            // 
            this._uiExtraTextLayoutBtn.Location = new System.Drawing.Point(160, 59);
            this._uiExtraTextLayoutBtn.Name = "_uiExtraTextLayoutBtn";
            this._uiExtraTextLayoutBtn.Size = new System.Drawing.Size(78, 24);
            this._uiExtraTextLayoutBtn.TabIndex = 8;
            this._uiExtraTextLayoutBtn.Text = "Layout...";
            this._uiExtraTextLayoutBtn.UseVisualStyleBackColor = true;
            this._uiExtraTextLayoutBtn.Click += new System.EventHandler(this.OnExtraTextLayoutBtnClick);
            // 
            // _uiImageTab
            // 
            this._uiImageTab.Controls.Add(this.label11);
            this._uiImageTab.Controls.Add(this._uiImagePathEdit);
            this._uiImageTab.Controls.Add(this._uiSetImageBtn);
            this._uiImageTab.Controls.Add(this._uiClearImageBtn);
            this._uiImageTab.Location = new System.Drawing.Point(4, 22);
            this._uiImageTab.Name = "_uiImageTab";
            this._uiImageTab.Size = new System.Drawing.Size(488, 404);
            this._uiImageTab.TabIndex = 2;
            this._uiImageTab.Text = "Image";
            this._uiImageTab.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Rollover image:";
            // 
            // _uiImagePathEdit
            // 
            this._uiImagePathEdit.Location = new System.Drawing.Point(12, 36);
            this._uiImagePathEdit.Name = "_uiImagePathEdit";
            this._uiImagePathEdit.ReadOnly = true;
            this._uiImagePathEdit.Size = new System.Drawing.Size(446, 20);
            this._uiImagePathEdit.TabIndex = 1;
            // 
            // _uiSetImageBtn
            // 
            this._uiSetImageBtn.Location = new System.Drawing.Point(298, 66);
            this._uiSetImageBtn.Name = "_uiSetImageBtn";
            this._uiSetImageBtn.Size = new System.Drawing.Size(78, 24);
            this._uiSetImageBtn.TabIndex = 2;
            this._uiSetImageBtn.Text = "Browse...";
            this._uiSetImageBtn.UseVisualStyleBackColor = true;
            this._uiSetImageBtn.Click += new System.EventHandler(this.OnSetImageBtnClick);
            // 
            // _uiClearImageBtn
            // 
            this._uiClearImageBtn.Location = new System.Drawing.Point(380, 66);
            this._uiClearImageBtn.Name = "_uiClearImageBtn";
            this._uiClearImageBtn.Size = new System.Drawing.Size(78, 24);
            this._uiClearImageBtn.TabIndex = 3;
            this._uiClearImageBtn.Text = "Clear";
            this._uiClearImageBtn.UseVisualStyleBackColor = true;
            this._uiClearImageBtn.Click += new System.EventHandler(this.OnClearImageBtnClick);
            // 
            // _uiActionTab
            // 
            this._uiActionTab.Controls.Add(this.label12);
            this._uiActionTab.Controls.Add(this._uiActionTypeCombo);
            this._uiActionTab.Controls.Add(this._uiHyperlinkActionGroup);
            this._uiActionTab.Controls.Add(this._uiToolbarActionGroup);
            this._uiActionTab.Controls.Add(this._uiImageLabelActionGroup);
            this._uiActionTab.Controls.Add(this._uiJavaScriptActionGroup);
            this._uiActionTab.Location = new System.Drawing.Point(4, 22);
            this._uiActionTab.Name = "_uiActionTab";
            this._uiActionTab.Size = new System.Drawing.Size(488, 404);
            this._uiActionTab.TabIndex = 3;
            this._uiActionTab.Text = "Action";
            this._uiActionTab.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "On click:";
            // 
            // _uiActionTypeCombo
            // 
            this._uiActionTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiActionTypeCombo.FormattingEnabled = true;
            this._uiActionTypeCombo.Items.AddRange(new object[] {
            "No action",
            "Open URL",
            "Toolbar action",
            "Go to image label",
            "JavaScript callback"});
            this._uiActionTypeCombo.Location = new System.Drawing.Point(80, 14);
            this._uiActionTypeCombo.Name = "_uiActionTypeCombo";
            this._uiActionTypeCombo.Size = new System.Drawing.Size(200, 21);
            this._uiActionTypeCombo.TabIndex = 1;
            this._uiActionTypeCombo.SelectedIndexChanged += new System.EventHandler(this.OnActionTypeComboSelectedIndexChanged);
            // 
            // _uiHyperlinkActionGroup
            // 
            this._uiHyperlinkActionGroup.Controls.Add(this.label13);
            this._uiHyperlinkActionGroup.Controls.Add(this._uiURLEdit);
            this._uiHyperlinkActionGroup.Controls.Add(this.label14);
            this._uiHyperlinkActionGroup.Controls.Add(this._uiURLTarget);
            this._uiHyperlinkActionGroup.Location = new System.Drawing.Point(12, 48);
            this._uiHyperlinkActionGroup.Name = "_uiHyperlinkActionGroup";
            this._uiHyperlinkActionGroup.Size = new System.Drawing.Size(456, 100);
            this._uiHyperlinkActionGroup.TabIndex = 2;
            this._uiHyperlinkActionGroup.TabStop = false;
            this._uiHyperlinkActionGroup.Text = "Hyperlink";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 30);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "URL:";
            // 
            // _uiURLEdit
            // 
            this._uiURLEdit.Location = new System.Drawing.Point(70, 27);
            this._uiURLEdit.Name = "_uiURLEdit";
            this._uiURLEdit.Size = new System.Drawing.Size(366, 20);
            this._uiURLEdit.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Target:";
            // 
            // _uiURLTarget
            // 
            this._uiURLTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiURLTarget.FormattingEnabled = true;
            this._uiURLTarget.Items.AddRange(new object[] {
            "_blank",
            "_self"});
            this._uiURLTarget.Location = new System.Drawing.Point(70, 59);
            this._uiURLTarget.Name = "_uiURLTarget";
            this._uiURLTarget.Size = new System.Drawing.Size(100, 21);
            this._uiURLTarget.TabIndex = 3;
            // 
            // _uiToolbarActionGroup
            // 
            this._uiToolbarActionGroup.Controls.Add(this._uiToolActStartPlayCheck);
            this._uiToolbarActionGroup.Controls.Add(this._uiToolActStopPlayCheck);
            this._uiToolbarActionGroup.Controls.Add(this._uiToolActPlayToggleCheck);
            this._uiToolbarActionGroup.Controls.Add(this._uiToolActMoveFwdCheck);
            this._uiToolbarActionGroup.Controls.Add(this._uiToolActMoveBwdCheck);
            this._uiToolbarActionGroup.Controls.Add(this._uiToolActZoomToggleCheck);
            this._uiToolbarActionGroup.Controls.Add(this._uiToolActZoomHotspotCheck);
            this._uiToolbarActionGroup.Controls.Add(this._uiToolActFullscreenCheck);
            this._uiToolbarActionGroup.Controls.Add(this._uiToolActSpotToggleCheck);
            this._uiToolbarActionGroup.Controls.Add(this._uiToolActHotspotCheck);
            this._uiToolbarActionGroup.Controls.Add(this._uiToolActHotspotCombo);
            this._uiToolbarActionGroup.Location = new System.Drawing.Point(12, 48);
            this._uiToolbarActionGroup.Name = "_uiToolbarActionGroup";
            this._uiToolbarActionGroup.Size = new System.Drawing.Size(456, 180);
            this._uiToolbarActionGroup.TabIndex = 3;
            this._uiToolbarActionGroup.TabStop = false;
            this._uiToolbarActionGroup.Text = "Toolbar action";
            // 
            // _uiToolActStartPlayCheck
            // 
            this._uiToolActStartPlayCheck.AutoSize = true;
            this._uiToolActStartPlayCheck.Checked = true;
            this._uiToolActStartPlayCheck.Location = new System.Drawing.Point(16, 26);
            this._uiToolActStartPlayCheck.Name = "_uiToolActStartPlayCheck";
            this._uiToolActStartPlayCheck.Size = new System.Drawing.Size(95, 17);
            this._uiToolActStartPlayCheck.TabIndex = 0;
            this._uiToolActStartPlayCheck.TabStop = true;
            this._uiToolActStartPlayCheck.Text = "Start playback";
            this._uiToolActStartPlayCheck.UseVisualStyleBackColor = true;
            // 
            // _uiToolActStopPlayCheck
            // 
            this._uiToolActStopPlayCheck.AutoSize = true;
            this._uiToolActStopPlayCheck.Location = new System.Drawing.Point(16, 50);
            this._uiToolActStopPlayCheck.Name = "_uiToolActStopPlayCheck";
            this._uiToolActStopPlayCheck.Size = new System.Drawing.Size(95, 17);
            this._uiToolActStopPlayCheck.TabIndex = 1;
            this._uiToolActStopPlayCheck.Text = "Stop playback";
            this._uiToolActStopPlayCheck.UseVisualStyleBackColor = true;
            // 
            // _uiToolActPlayToggleCheck
            // 
            this._uiToolActPlayToggleCheck.AutoSize = true;
            this._uiToolActPlayToggleCheck.Location = new System.Drawing.Point(16, 74);
            this._uiToolActPlayToggleCheck.Name = "_uiToolActPlayToggleCheck";
            this._uiToolActPlayToggleCheck.Size = new System.Drawing.Size(100, 17);
            this._uiToolActPlayToggleCheck.TabIndex = 2;
            this._uiToolActPlayToggleCheck.Text = "Toggle playback";
            this._uiToolActPlayToggleCheck.UseVisualStyleBackColor = true;
            // 
            // _uiToolActMoveFwdCheck
            // 
            this._uiToolActMoveFwdCheck.AutoSize = true;
            this._uiToolActMoveFwdCheck.Location = new System.Drawing.Point(16, 98);
            this._uiToolActMoveFwdCheck.Name = "_uiToolActMoveFwdCheck";
            this._uiToolActMoveFwdCheck.Size = new System.Drawing.Size(85, 17);
            this._uiToolActMoveFwdCheck.TabIndex = 3;
            this._uiToolActMoveFwdCheck.Text = "Step forward";
            this._uiToolActMoveFwdCheck.UseVisualStyleBackColor = true;
            // 
            // _uiToolActMoveBwdCheck
            // 
            this._uiToolActMoveBwdCheck.AutoSize = true;
            this._uiToolActMoveBwdCheck.Location = new System.Drawing.Point(16, 122);
            this._uiToolActMoveBwdCheck.Name = "_uiToolActMoveBwdCheck";
            this._uiToolActMoveBwdCheck.Size = new System.Drawing.Size(75, 17);
            this._uiToolActMoveBwdCheck.TabIndex = 4;
            this._uiToolActMoveBwdCheck.Text = "Step back";
            this._uiToolActMoveBwdCheck.UseVisualStyleBackColor = true;
            // 
            // _uiToolActZoomToggleCheck
            // 
            this._uiToolActZoomToggleCheck.AutoSize = true;
            this._uiToolActZoomToggleCheck.Location = new System.Drawing.Point(230, 26);
            this._uiToolActZoomToggleCheck.Name = "_uiToolActZoomToggleCheck";
            this._uiToolActZoomToggleCheck.Size = new System.Drawing.Size(85, 17);
            this._uiToolActZoomToggleCheck.TabIndex = 5;
            this._uiToolActZoomToggleCheck.Text = "Toggle zoom";
            this._uiToolActZoomToggleCheck.UseVisualStyleBackColor = true;
            // 
            // _uiToolActZoomHotspotCheck
            // 
            this._uiToolActZoomHotspotCheck.AutoSize = true;
            this._uiToolActZoomHotspotCheck.Location = new System.Drawing.Point(230, 50);
            this._uiToolActZoomHotspotCheck.Name = "_uiToolActZoomHotspotCheck";
            this._uiToolActZoomHotspotCheck.Size = new System.Drawing.Size(120, 17);
            this._uiToolActZoomHotspotCheck.TabIndex = 6;
            this._uiToolActZoomHotspotCheck.Text = "Zoom to this hotspot";
            this._uiToolActZoomHotspotCheck.UseVisualStyleBackColor = true;
            // 
            // _uiToolActFullscreenCheck
            // 
            this._uiToolActFullscreenCheck.AutoSize = true;
            this._uiToolActFullscreenCheck.Location = new System.Drawing.Point(230, 74);
            this._uiToolActFullscreenCheck.Name = "_uiToolActFullscreenCheck";
            this._uiToolActFullscreenCheck.Size = new System.Drawing.Size(80, 17);
            this._uiToolActFullscreenCheck.TabIndex = 7;
            this._uiToolActFullscreenCheck.Text = "Full screen";
            this._uiToolActFullscreenCheck.UseVisualStyleBackColor = true;
            // 
            // _uiToolActSpotToggleCheck
            // 
            this._uiToolActSpotToggleCheck.AutoSize = true;
            this._uiToolActSpotToggleCheck.Location = new System.Drawing.Point(230, 98);
            this._uiToolActSpotToggleCheck.Name = "_uiToolActSpotToggleCheck";
            this._uiToolActSpotToggleCheck.Size = new System.Drawing.Size(100, 17);
            this._uiToolActSpotToggleCheck.TabIndex = 8;
            this._uiToolActSpotToggleCheck.Text = "Toggle hotspots";
            this._uiToolActSpotToggleCheck.UseVisualStyleBackColor = true;
            // 
            // _uiToolActHotspotCheck
            // 
            this._uiToolActHotspotCheck.AutoSize = true;
            this._uiToolActHotspotCheck.Location = new System.Drawing.Point(230, 122);
            this._uiToolActHotspotCheck.Name = "_uiToolActHotspotCheck";
            this._uiToolActHotspotCheck.Size = new System.Drawing.Size(105, 17);
            this._uiToolActHotspotCheck.TabIndex = 9;
            this._uiToolActHotspotCheck.Text = "Activate hotspot:";
            this._uiToolActHotspotCheck.UseVisualStyleBackColor = true;
            this._uiToolActHotspotCheck.CheckedChanged += new System.EventHandler(this.OnToolActHotspotCheckChanged);
            // 
            // _uiToolActHotspotCombo
            // 
            this._uiToolActHotspotCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiToolActHotspotCombo.Enabled = false;
            this._uiToolActHotspotCombo.FormattingEnabled = true;
            this._uiToolActHotspotCombo.Location = new System.Drawing.Point(248, 144);
            this._uiToolActHotspotCombo.Name = "_uiToolActHotspotCombo";
            this._uiToolActHotspotCombo.Size = new System.Drawing.Size(188, 21);
            this._uiToolActHotspotCombo.TabIndex = 10;
            // 
            // _uiImageLabelActionGroup
            // 
            this._uiImageLabelActionGroup.Controls.Add(this.label15);
            this._uiImageLabelActionGroup.Controls.Add(this._uiImagesLablesCombo);
            this._uiImageLabelActionGroup.Controls.Add(this._uiLabelSettingsGroup);
            this._uiImageLabelActionGroup.Location = new System.Drawing.Point(12, 48);
            this._uiImageLabelActionGroup.Name = "_uiImageLabelActionGroup";
            this._uiImageLabelActionGroup.Size = new System.Drawing.Size(456, 150);
            this._uiImageLabelActionGroup.TabIndex = 4;
            this._uiImageLabelActionGroup.TabStop = false;
            this._uiImageLabelActionGroup.Text = "Image label";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(36, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Label:";
            // 
            // _uiImagesLablesCombo
            // 
            this._uiImagesLablesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiImagesLablesCombo.FormattingEnabled = true;
            this._uiImagesLablesCombo.Location = new System.Drawing.Point(70, 27);
            this._uiImagesLablesCombo.Name = "_uiImagesLablesCombo";
            this._uiImagesLablesCombo.Size = new System.Drawing.Size(200, 21);
            this._uiImagesLablesCombo.TabIndex = 1;
            this._uiImagesLablesCombo.SelectedIndexChanged += new System.EventHandler(this.OnImagesLablesComboSelectedIndexChanged);
            // 
            // _uiLabelSettingsGroup
            // 
            this._uiLabelSettingsGroup.Controls.Add(this._uiJumpToLabelCheck);
            this._uiLabelSettingsGroup.Controls.Add(this._uiPlayToLabelBtn);
            this._uiLabelSettingsGroup.Enabled = false;
            this._uiLabelSettingsGroup.Location = new System.Drawing.Point(16, 62);
            this._uiLabelSettingsGroup.Name = "_uiLabelSettingsGroup";
            this._uiLabelSettingsGroup.Size = new System.Drawing.Size(424, 70);
            this._uiLabelSettingsGroup.TabIndex = 2;
            this._uiLabelSettingsGroup.TabStop = false;
            this._uiLabelSettingsGroup.Text = "Label settings";
            // 
            // _uiJumpToLabelCheck
            // 
            this._uiJumpToLabelCheck.AutoSize = true;
            this._uiJumpToLabelCheck.Location = new System.Drawing.Point(16, 30);
            this._uiJumpToLabelCheck.Name = "_uiJumpToLabelCheck";
            this._uiJumpToLabelCheck.Size = new System.Drawing.Size(190, 17);
            this._uiJumpToLabelCheck.TabIndex = 0;
            this._uiJumpToLabelCheck.Text = "Jump to the label without playing";
            this._uiJumpToLabelCheck.UseVisualStyleBackColor = true;
            this._uiJumpToLabelCheck.CheckedChanged += new System.EventHandler(this.OnJumpToLabelCheckCheckedChanged);
            // 
            // _uiPlayToLabelBtn
            // 
            this._uiPlayToLabelBtn.Enabled = false;
            this._uiPlayToLabelBtn.Location = new System.Drawing.Point(300, 25);
            this._uiPlayToLabelBtn.Name = "_uiPlayToLabelBtn";
            this._uiPlayToLabelBtn.Size = new System.Drawing.Size(108, 24);
            this._uiPlayToLabelBtn.TabIndex = 1;
            this._uiPlayToLabelBtn.Text = "Play settings...";
            this._uiPlayToLabelBtn.UseVisualStyleBackColor = true;
            this._uiPlayToLabelBtn.Click += new System.EventHandler(this.OnPlayToLabelBtnClick);
            // 
            // _uiJavaScriptActionGroup
            // 
            this._uiJavaScriptActionGroup.Controls.Add(this.label16);
            this._uiJavaScriptActionGroup.Controls.Add(this._uiJSCallbackEdit);
            this._uiJavaScriptActionGroup.Location = new System.Drawing.Point(12, 48);
            this._uiJavaScriptActionGroup.Name = "_uiJavaScriptActionGroup";
            this._uiJavaScriptActionGroup.Size = new System.Drawing.Size(456, 70);
            this._uiJavaScriptActionGroup.TabIndex = 5;
            this._uiJavaScriptActionGroup.TabStop = false;
            this._uiJavaScriptActionGroup.Text = "JavaScript callback";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(16, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Function name:";
            // 
            // _uiJSCallbackEdit
            // 
            this._uiJSCallbackEdit.Location = new System.Drawing.Point(110, 27);
            this._uiJSCallbackEdit.Name = "_uiJSCallbackEdit";
            this._uiJSCallbackEdit.Size = new System.Drawing.Size(326, 20);
            this._uiJSCallbackEdit.TabIndex = 1;
            // 
            // _uiOkBtn
            // 
            this._uiOkBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._uiOkBtn.Location = new System.Drawing.Point(181, 456);
            this._uiOkBtn.Name = "_uiOkBtn";
            this._uiOkBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiOkBtn.Size = new System.Drawing.Size(78, 32);
            this._uiOkBtn.TabIndex = 1;
            this._uiOkBtn.Text = "Ok";
            this._uiOkBtn.UseVisualStyleBackColor = true;
            this._uiOkBtn.Click += new System.EventHandler(this.OnOkBtnClick);
            // 
            // _uiCancelBtn
            // 
            this._uiCancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._uiCancelBtn.Location = new System.Drawing.Point(261, 456);
            this._uiCancelBtn.Name = "_uiCancelBtn";
            this._uiCancelBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiCancelBtn.Size = new System.Drawing.Size(78, 32);
            this._uiCancelBtn.TabIndex = 2;
            this._uiCancelBtn.Text = "Cancel";
            this._uiCancelBtn.UseVisualStyleBackColor = true;
            this._uiCancelBtn.Click += new System.EventHandler(this.OnCancelBtnClick);
            // 
            // _uiOpenFileDialog
            // 
            this._uiOpenFileDialog.Filter = "Image Files(*.jpg; *.png; *.gif)|*.jpg; *.png; *.gif";
            this._uiOpenFileDialog.Title = "Select Image file";
            // 
            // SpotEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(520, 506);
            this.Controls.Add(this._uiTabControl);
            this.Controls.Add(this._uiOkBtn);
            this.Controls.Add(this._uiCancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpotEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hotspot Settings";
            this._uiTabControl.ResumeLayout(false);
            this._uiSpotTab.ResumeLayout(false);
            this._uiSpotTab.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this._uiTextTab.ResumeLayout(false);
            this._uiTextTab.PerformLayout();
            this._uiAdditionalStylesGroup.ResumeLayout(false);
            this._uiAdditionalStylesGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiTxtOpacityEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiTxtWidthEdit)).EndInit();
            this._uiImageTab.ResumeLayout(false);
            this._uiImageTab.PerformLayout();
            this._uiActionTab.ResumeLayout(false);
            this._uiActionTab.PerformLayout();
            this._uiHyperlinkActionGroup.ResumeLayout(false);
            this._uiHyperlinkActionGroup.PerformLayout();
            this._uiToolbarActionGroup.ResumeLayout(false);
            this._uiToolbarActionGroup.PerformLayout();
            this._uiImageLabelActionGroup.ResumeLayout(false);
            this._uiImageLabelActionGroup.PerformLayout();
            this._uiLabelSettingsGroup.ResumeLayout(false);
            this._uiLabelSettingsGroup.PerformLayout();
            this._uiJavaScriptActionGroup.ResumeLayout(false);
            this._uiJavaScriptActionGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl _uiTabControl;
        private System.Windows.Forms.TabPage _uiSpotTab;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _uiNameEdit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton _uiRenderMode0;
        private System.Windows.Forms.RadioButton _uiRenderMode1;
        private System.Windows.Forms.RadioButton _uiRenderMode2;
        private System.Windows.Forms.RadioButton _uiRenderMode3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label _uiIndicatorLbl;
        private System.Windows.Forms.Button _uiIndicatorBtn;
        private System.Windows.Forms.Button _uiIndicatorStylesBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox _uiCopyCombo;
        private System.Windows.Forms.TabPage _uiTextTab;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox _uiTxtFontCombo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox _uiTxtFontHeightCombo;
        private System.Windows.Forms.Label label6;
        private MonoColorLabel _uiTxtColorBtn;
        private LabelButton _uiTxtBoldBtn;
        private LabelButton _uiTxtItalicBtn;
        private LabelButton _uiTxtLeftAlignBtn;
        private LabelButton _uiTxtCenterAlignBtn;
        private LabelButton _uiTxtRightAlignBtn;
        private LabelButton _uiTxtLineHeightBtn;
        private LabelButton _uiTxtUrlBtn;
        private LabelButton _uiTxtIFrameBtn;
        private LabelButton _uiTxtPreviewBtn;
        private System.Windows.Forms.TextBox _uiSpotDescrTxt;
        private System.Windows.Forms.CheckBox _uiTxtCustomCSSCheck;
        private System.Windows.Forms.GroupBox _uiAdditionalStylesGroup;
        private System.Windows.Forms.Label label7;
        private MonoColorLabel _uiTxtBackColorBtn;
        private System.Windows.Forms.Label label8;
        private CustomNumericUpDown _uiTxtOpacityEdit;
        private System.Windows.Forms.Label label9;
        private MonoColorLabel _uiTxtCloseColorBtn;
        private System.Windows.Forms.Label label10;
        private CustomNumericUpDown _uiTxtWidthEdit;
        private System.Windows.Forms.Button _uiExtraTextLayoutBtn;
        private System.Windows.Forms.TabPage _uiImageTab;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox _uiImagePathEdit;
        private System.Windows.Forms.Button _uiSetImageBtn;
        private System.Windows.Forms.Button _uiClearImageBtn;
        private System.Windows.Forms.TabPage _uiActionTab;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox _uiActionTypeCombo;
        private System.Windows.Forms.GroupBox _uiHyperlinkActionGroup;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox _uiURLEdit;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox _uiURLTarget;
        private System.Windows.Forms.GroupBox _uiToolbarActionGroup;
        private System.Windows.Forms.RadioButton _uiToolActStartPlayCheck;
        private System.Windows.Forms.RadioButton _uiToolActStopPlayCheck;
        private System.Windows.Forms.RadioButton _uiToolActPlayToggleCheck;
        private System.Windows.Forms.RadioButton _uiToolActMoveFwdCheck;
        private System.Windows.Forms.RadioButton _uiToolActMoveBwdCheck;
        private System.Windows.Forms.RadioButton _uiToolActZoomToggleCheck;
        private System.Windows.Forms.RadioButton _uiToolActZoomHotspotCheck;
        private System.Windows.Forms.RadioButton _uiToolActFullscreenCheck;
        private System.Windows.Forms.RadioButton _uiToolActSpotToggleCheck;
        private System.Windows.Forms.RadioButton _uiToolActHotspotCheck;
        private System.Windows.Forms.ComboBox _uiToolActHotspotCombo;
        private System.Windows.Forms.GroupBox _uiImageLabelActionGroup;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox _uiImagesLablesCombo;
        private System.Windows.Forms.GroupBox _uiLabelSettingsGroup;
        private System.Windows.Forms.CheckBox _uiJumpToLabelCheck;
        private System.Windows.Forms.Button _uiPlayToLabelBtn;
        private System.Windows.Forms.GroupBox _uiJavaScriptActionGroup;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox _uiJSCallbackEdit;
        private System.Windows.Forms.Button _uiOkBtn;
        private System.Windows.Forms.Button _uiCancelBtn;
        private System.Windows.Forms.OpenFileDialog _uiOpenFileDialog;
    }
}
