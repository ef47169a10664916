namespace Spotter
{
    internal partial class UserInterfacePane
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

        /// <summary>
        /// Builds the viewer, toolbar, button and progress groups, one control for each setting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._uiViewerWidthEdit = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._uiViewerHeightEdit = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._uiSkinCombo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this._uiViewerBackColorLbl = new MonoColorLabel();
            this.label5 = new System.Windows.Forms.Label();
            this._uiPreloaderCombo = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this._uiCursorClassEdit = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._uiViewerHintEdit = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this._uiToolbarAlignCombo = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this._uiToolbarPositionEdit = new CustomNumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this._uiToolbarBackColorLbl = new MonoColorLabel();
            this.label11 = new System.Windows.Forms.Label();
            this._uiToolbarBackAlphaEdit = new CustomNumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this._uiToolbarAlphaEdit = new CustomNumericUpDown();
            this._uiToolbarAutohideCheck = new System.Windows.Forms.CheckBox();
            this._uiToolbarOnLoadCheck = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._uiShowArrowsCheck = new System.Windows.Forms.CheckBox();
            this._uiShowPlayCheck = new System.Windows.Forms.CheckBox();
            this._uiShowZoomCheck = new System.Windows.Forms.CheckBox();
            this._uiShowFullScreenCheck = new System.Windows.Forms.CheckBox();
            this._uiShowHotspotsCheck = new System.Windows.Forms.CheckBox();
            this._uiShowToolTipsCheck = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._uiFullScreenToolbarCheck = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this._uiFullScreenBackColorLbl = new MonoColorLabel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._uiProgressPulseCheck = new System.Windows.Forms.CheckBox();
            this._uiProgressNumbersCheck = new System.Windows.Forms.CheckBox();
            this._uiProgressBarCheck = new System.Windows.Forms.CheckBox();
            this._uiTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolbarPositionEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolbarBackAlphaEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolbarAlphaEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._uiViewerWidthEdit);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this._uiViewerHeightEdit);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this._uiSkinCombo);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this._uiViewerBackColorLbl);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this._uiPreloaderCombo);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this._uiCursorClassEdit);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this._uiViewerHintEdit);
            this.groupBox1.Location = new System.Drawing.Point(0, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 174);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Viewer";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Size";
            // 
            // _uiViewerWidthEdit
            // 
            this._uiViewerWidthEdit.Location = new System.Drawing.Point(100, 18);
            this._uiViewerWidthEdit.Name = "_uiViewerWidthEdit";
            this._uiViewerWidthEdit.Size = new System.Drawing.Size(44, 20);
            this._uiViewerWidthEdit.TabIndex = 1;
            this._uiTooltip.SetToolTip(this._uiViewerWidthEdit, "Width and height of the viewer in pixels.");
            this._uiViewerWidthEdit.TextChanged += new System.EventHandler(this.OnViewerSizeEditTextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(146, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "x";
            // 
            // _uiViewerHeightEdit
            // 
            this._uiViewerHeightEdit.Location = new System.Drawing.Point(158, 18);
            this._uiViewerHeightEdit.Name = "_uiViewerHeightEdit";
            this._uiViewerHeightEdit.Size = new System.Drawing.Size(44, 20);
            this._uiViewerHeightEdit.TabIndex = 3;
            this._uiTooltip.SetToolTip(this._uiViewerHeightEdit, "Width and height of the viewer in pixels.");
            this._uiViewerHeightEdit.TextChanged += new System.EventHandler(this.OnViewerSizeEditTextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Skin";
            // 
            // _uiSkinCombo
            // 
            this._uiSkinCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiSkinCombo.Items.AddRange(new object[] {
            "basic",
            "thin",
            "round",
            "empty",
            "retina",
            "zoom_dark",
            "zoom_light"});
            this._uiSkinCombo.Location = new System.Drawing.Point(100, 43);
            this._uiSkinCombo.Name = "_uiSkinCombo";
            this._uiSkinCombo.Size = new System.Drawing.Size(102, 21);
            this._uiSkinCombo.TabIndex = 5;
            this._uiTooltip.SetToolTip(this._uiSkinCombo, "Viewer skin. The red toolbar guide in the preview shows the height of its toolbar.");
            this._uiSkinCombo.SelectedIndexChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Back color";
            // 
            // _uiViewerBackColorLbl
            // 
            this._uiViewerBackColorLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiViewerBackColorLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiViewerBackColorLbl.Location = new System.Drawing.Point(164, 68);
            this._uiViewerBackColorLbl.Name = "_uiViewerBackColorLbl";
            this._uiViewerBackColorLbl.Size = new System.Drawing.Size(38, 20);
            this._uiViewerBackColorLbl.TabIndex = 7;
            this._uiTooltip.SetToolTip(this._uiViewerBackColorLbl, "Viewer background color, shown around the images in the viewer box preview.");
            this._uiViewerBackColorLbl.Click += new System.EventHandler(this.OnColorLblClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Preloader image";
            // 
            // _uiPreloaderCombo
            // 
            this._uiPreloaderCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiPreloaderCombo.Location = new System.Drawing.Point(100, 93);
            this._uiPreloaderCombo.Name = "_uiPreloaderCombo";
            this._uiPreloaderCombo.Size = new System.Drawing.Size(102, 21);
            this._uiPreloaderCombo.TabIndex = 9;
            this._uiTooltip.SetToolTip(this._uiPreloaderCombo, "Image shown while the viewer loads.");
            this._uiPreloaderCombo.SelectedIndexChanged += new System.EventHandler(this.OnPreloaderComboSelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Cursor class";
            // 
            // _uiCursorClassEdit
            // 
            this._uiCursorClassEdit.Location = new System.Drawing.Point(100, 118);
            this._uiCursorClassEdit.Name = "_uiCursorClassEdit";
            this._uiCursorClassEdit.Size = new System.Drawing.Size(102, 20);
            this._uiCursorClassEdit.TabIndex = 11;
            this._uiTooltip.SetToolTip(this._uiCursorClassEdit, "CSS class of the mouse cursor over the viewer.");
            this._uiCursorClassEdit.TextChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 146);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Viewer hint";
            // 
            // _uiViewerHintEdit
            // 
            this._uiViewerHintEdit.Location = new System.Drawing.Point(100, 143);
            this._uiViewerHintEdit.Name = "_uiViewerHintEdit";
            this._uiViewerHintEdit.Size = new System.Drawing.Size(102, 20);
            this._uiViewerHintEdit.TabIndex = 13;
            this._uiTooltip.SetToolTip(this._uiViewerHintEdit, "Hint shown on the viewer.");
            this._uiViewerHintEdit.TextChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this._uiToolbarAlignCombo);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this._uiToolbarPositionEdit);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this._uiToolbarBackColorLbl);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this._uiToolbarBackAlphaEdit);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this._uiToolbarAlphaEdit);
            this.groupBox2.Controls.Add(this._uiToolbarAutohideCheck);
            this.groupBox2.Controls.Add(this._uiToolbarOnLoadCheck);
            this.groupBox2.Location = new System.Drawing.Point(0, 188);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(210, 189);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Toolbar";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Align";
            // 
            // _uiToolbarAlignCombo
            // 
            this._uiToolbarAlignCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiToolbarAlignCombo.Items.AddRange(new object[] {
            "left",
            "center",
            "right"});
            this._uiToolbarAlignCombo.Location = new System.Drawing.Point(100, 18);
            this._uiToolbarAlignCombo.Name = "_uiToolbarAlignCombo";
            this._uiToolbarAlignCombo.Size = new System.Drawing.Size(102, 21);
            this._uiToolbarAlignCombo.TabIndex = 1;
            this._uiToolbarAlignCombo.SelectedIndexChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Position";
            // 
            // _uiToolbarPositionEdit
            // 
            this._uiToolbarPositionEdit.Location = new System.Drawing.Point(142, 43);
            this._uiToolbarPositionEdit.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this._uiToolbarPositionEdit.Minimum = new decimal(new int[] { 999, 0, 0, -2147483648 });
            this._uiToolbarPositionEdit.Name = "_uiToolbarPositionEdit";
            this._uiToolbarPositionEdit.Size = new System.Drawing.Size(60, 20);
            this._uiToolbarPositionEdit.TabIndex = 3;
            this._uiToolbarPositionEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Back color";
            // 
            // _uiToolbarBackColorLbl
            // 
            this._uiToolbarBackColorLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiToolbarBackColorLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiToolbarBackColorLbl.Location = new System.Drawing.Point(164, 68);
            this._uiToolbarBackColorLbl.Name = "_uiToolbarBackColorLbl";
            this._uiToolbarBackColorLbl.Size = new System.Drawing.Size(38, 20);
            this._uiToolbarBackColorLbl.TabIndex = 5;
            this._uiToolbarBackColorLbl.Click += new System.EventHandler(this.OnColorLblClick);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 96);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Back opacity";
            // 
            // _uiToolbarBackAlphaEdit
            // 
            this._uiToolbarBackAlphaEdit.DecimalPlaces = 2;
            this._uiToolbarBackAlphaEdit.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this._uiToolbarBackAlphaEdit.Location = new System.Drawing.Point(142, 93);
            this._uiToolbarBackAlphaEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this._uiToolbarBackAlphaEdit.Name = "_uiToolbarBackAlphaEdit";
            this._uiToolbarBackAlphaEdit.Size = new System.Drawing.Size(60, 20);
            this._uiToolbarBackAlphaEdit.TabIndex = 7;
            this._uiToolbarBackAlphaEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 121);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "Opacity";
            // 
            // _uiToolbarAlphaEdit
            // 
            this._uiToolbarAlphaEdit.DecimalPlaces = 2;
            this._uiToolbarAlphaEdit.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this._uiToolbarAlphaEdit.Location = new System.Drawing.Point(142, 118);
            this._uiToolbarAlphaEdit.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this._uiToolbarAlphaEdit.Name = "_uiToolbarAlphaEdit";
            this._uiToolbarAlphaEdit.Size = new System.Drawing.Size(60, 20);
            this._uiToolbarAlphaEdit.TabIndex = 9;
            this._uiToolbarAlphaEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiToolbarAutohideCheck
            // 
            this._uiToolbarAutohideCheck.AutoSize = true;
            this._uiToolbarAutohideCheck.Location = new System.Drawing.Point(8, 143);
            this._uiToolbarAutohideCheck.Name = "_uiToolbarAutohideCheck";
            this._uiToolbarAutohideCheck.Size = new System.Drawing.Size(128, 17);
            this._uiToolbarAutohideCheck.TabIndex = 10;
            this._uiToolbarAutohideCheck.Text = "Hide automatically";
            this._uiToolbarAutohideCheck.UseVisualStyleBackColor = true;
            this._uiToolbarAutohideCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiToolbarOnLoadCheck
            // 
            this._uiToolbarOnLoadCheck.AutoSize = true;
            this._uiToolbarOnLoadCheck.Location = new System.Drawing.Point(8, 163);
            this._uiToolbarOnLoadCheck.Name = "_uiToolbarOnLoadCheck";
            this._uiToolbarOnLoadCheck.Size = new System.Drawing.Size(128, 17);
            this._uiToolbarOnLoadCheck.TabIndex = 11;
            this._uiToolbarOnLoadCheck.Text = "Show while loading";
            this._uiToolbarOnLoadCheck.UseVisualStyleBackColor = true;
            this._uiToolbarOnLoadCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._uiShowArrowsCheck);
            this.groupBox3.Controls.Add(this._uiShowPlayCheck);
            this.groupBox3.Controls.Add(this._uiShowZoomCheck);
            this.groupBox3.Controls.Add(this._uiShowFullScreenCheck);
            this.groupBox3.Controls.Add(this._uiShowHotspotsCheck);
            this.groupBox3.Controls.Add(this._uiShowToolTipsCheck);
            this.groupBox3.Location = new System.Drawing.Point(0, 383);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(210, 144);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Buttons";
            // 
            // _uiShowArrowsCheck
            // 
            this._uiShowArrowsCheck.AutoSize = true;
            this._uiShowArrowsCheck.Location = new System.Drawing.Point(8, 18);
            this._uiShowArrowsCheck.Name = "_uiShowArrowsCheck";
            this._uiShowArrowsCheck.Size = new System.Drawing.Size(56, 17);
            this._uiShowArrowsCheck.TabIndex = 0;
            this._uiShowArrowsCheck.Text = "Arrows";
            this._uiShowArrowsCheck.UseVisualStyleBackColor = true;
            this._uiShowArrowsCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiShowPlayCheck
            // 
            this._uiShowPlayCheck.AutoSize = true;
            this._uiShowPlayCheck.Location = new System.Drawing.Point(8, 38);
            this._uiShowPlayCheck.Name = "_uiShowPlayCheck";
            this._uiShowPlayCheck.Size = new System.Drawing.Size(104, 17);
            this._uiShowPlayCheck.TabIndex = 1;
            this._uiShowPlayCheck.Text = "Play and pause";
            this._uiShowPlayCheck.UseVisualStyleBackColor = true;
            this._uiShowPlayCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiShowZoomCheck
            // 
            this._uiShowZoomCheck.AutoSize = true;
            this._uiShowZoomCheck.Location = new System.Drawing.Point(8, 58);
            this._uiShowZoomCheck.Name = "_uiShowZoomCheck";
            this._uiShowZoomCheck.Size = new System.Drawing.Size(44, 17);
            this._uiShowZoomCheck.TabIndex = 2;
            this._uiShowZoomCheck.Text = "Zoom";
            this._uiShowZoomCheck.UseVisualStyleBackColor = true;
            this._uiShowZoomCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiShowFullScreenCheck
            // 
            this._uiShowFullScreenCheck.AutoSize = true;
            this._uiShowFullScreenCheck.Location = new System.Drawing.Point(8, 78);
            this._uiShowFullScreenCheck.Name = "_uiShowFullScreenCheck";
            this._uiShowFullScreenCheck.Size = new System.Drawing.Size(86, 17);
            this._uiShowFullScreenCheck.TabIndex = 3;
            this._uiShowFullScreenCheck.Text = "Full screen";
            this._uiShowFullScreenCheck.UseVisualStyleBackColor = true;
            this._uiShowFullScreenCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiShowHotspotsCheck
            // 
            this._uiShowHotspotsCheck.AutoSize = true;
            this._uiShowHotspotsCheck.Location = new System.Drawing.Point(8, 98);
            this._uiShowHotspotsCheck.Name = "_uiShowHotspotsCheck";
            this._uiShowHotspotsCheck.Size = new System.Drawing.Size(68, 17);
            this._uiShowHotspotsCheck.TabIndex = 4;
            this._uiShowHotspotsCheck.Text = "Hotspots";
            this._uiShowHotspotsCheck.UseVisualStyleBackColor = true;
            this._uiShowHotspotsCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiShowToolTipsCheck
            // 
            this._uiShowToolTipsCheck.AutoSize = true;
            this._uiShowToolTipsCheck.Location = new System.Drawing.Point(8, 118);
            this._uiShowToolTipsCheck.Name = "_uiShowToolTipsCheck";
            this._uiShowToolTipsCheck.Size = new System.Drawing.Size(68, 17);
            this._uiShowToolTipsCheck.TabIndex = 5;
            this._uiShowToolTipsCheck.Text = "Tooltips";
            this._uiShowToolTipsCheck.UseVisualStyleBackColor = true;
            this._uiShowToolTipsCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._uiFullScreenToolbarCheck);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this._uiFullScreenBackColorLbl);
            this.groupBox4.Location = new System.Drawing.Point(0, 533);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(210, 69);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Full screen";
            // 
            // _uiFullScreenToolbarCheck
            // 
            this._uiFullScreenToolbarCheck.AutoSize = true;
            this._uiFullScreenToolbarCheck.Location = new System.Drawing.Point(8, 18);
            this._uiFullScreenToolbarCheck.Name = "_uiFullScreenToolbarCheck";
            this._uiFullScreenToolbarCheck.Size = new System.Drawing.Size(92, 17);
            this._uiFullScreenToolbarCheck.TabIndex = 0;
            this._uiFullScreenToolbarCheck.Text = "Show toolbar";
            this._uiFullScreenToolbarCheck.UseVisualStyleBackColor = true;
            this._uiFullScreenToolbarCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 41);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "Back color";
            // 
            // _uiFullScreenBackColorLbl
            // 
            this._uiFullScreenBackColorLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiFullScreenBackColorLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiFullScreenBackColorLbl.Location = new System.Drawing.Point(164, 38);
            this._uiFullScreenBackColorLbl.Name = "_uiFullScreenBackColorLbl";
            this._uiFullScreenBackColorLbl.Size = new System.Drawing.Size(38, 20);
            this._uiFullScreenBackColorLbl.TabIndex = 2;
            this._uiFullScreenBackColorLbl.Click += new System.EventHandler(this.OnColorLblClick);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this._uiProgressPulseCheck);
            this.groupBox5.Controls.Add(this._uiProgressNumbersCheck);
            this.groupBox5.Controls.Add(this._uiProgressBarCheck);
            this.groupBox5.Location = new System.Drawing.Point(0, 608);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(210, 84);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Progress";
            // 
            // _uiProgressPulseCheck
            // 
            this._uiProgressPulseCheck.AutoSize = true;
            this._uiProgressPulseCheck.Location = new System.Drawing.Point(8, 18);
            this._uiProgressPulseCheck.Name = "_uiProgressPulseCheck";
            this._uiProgressPulseCheck.Size = new System.Drawing.Size(50, 17);
            this._uiProgressPulseCheck.TabIndex = 0;
            this._uiProgressPulseCheck.Text = "Pulse";
            this._uiProgressPulseCheck.UseVisualStyleBackColor = true;
            this._uiProgressPulseCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiProgressNumbersCheck
            // 
            this._uiProgressNumbersCheck.AutoSize = true;
            this._uiProgressNumbersCheck.Location = new System.Drawing.Point(8, 38);
            this._uiProgressNumbersCheck.Name = "_uiProgressNumbersCheck";
            this._uiProgressNumbersCheck.Size = new System.Drawing.Size(62, 17);
            this._uiProgressNumbersCheck.TabIndex = 1;
            this._uiProgressNumbersCheck.Text = "Numbers";
            this._uiProgressNumbersCheck.UseVisualStyleBackColor = true;
            this._uiProgressNumbersCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiProgressBarCheck
            // 
            this._uiProgressBarCheck.AutoSize = true;
            this._uiProgressBarCheck.Location = new System.Drawing.Point(8, 58);
            this._uiProgressBarCheck.Name = "_uiProgressBarCheck";
            this._uiProgressBarCheck.Size = new System.Drawing.Size(38, 17);
            this._uiProgressBarCheck.TabIndex = 2;
            this._uiProgressBarCheck.Text = "Bar";
            this._uiProgressBarCheck.UseVisualStyleBackColor = true;
            this._uiProgressBarCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiTooltip
            // 
            this._uiTooltip.AutoPopDelay = 10000;
            this._uiTooltip.InitialDelay = 1500;
            this._uiTooltip.ReshowDelay = 1500;
            // 
            // UserInterfacePane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Name = "UserInterfacePane";
            this.Size = new System.Drawing.Size(229, 795);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolbarPositionEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolbarBackAlphaEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiToolbarAlphaEdit)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _uiViewerWidthEdit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _uiViewerHeightEdit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox _uiSkinCombo;
        private System.Windows.Forms.Label label4;
        private MonoColorLabel _uiViewerBackColorLbl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox _uiPreloaderCombo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox _uiCursorClassEdit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox _uiViewerHintEdit;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox _uiToolbarAlignCombo;
        private System.Windows.Forms.Label label9;
        private CustomNumericUpDown _uiToolbarPositionEdit;
        private System.Windows.Forms.Label label10;
        private MonoColorLabel _uiToolbarBackColorLbl;
        private System.Windows.Forms.Label label11;
        private CustomNumericUpDown _uiToolbarBackAlphaEdit;
        private System.Windows.Forms.Label label12;
        private CustomNumericUpDown _uiToolbarAlphaEdit;
        private System.Windows.Forms.CheckBox _uiToolbarAutohideCheck;
        private System.Windows.Forms.CheckBox _uiToolbarOnLoadCheck;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox _uiShowArrowsCheck;
        private System.Windows.Forms.CheckBox _uiShowPlayCheck;
        private System.Windows.Forms.CheckBox _uiShowZoomCheck;
        private System.Windows.Forms.CheckBox _uiShowFullScreenCheck;
        private System.Windows.Forms.CheckBox _uiShowHotspotsCheck;
        private System.Windows.Forms.CheckBox _uiShowToolTipsCheck;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox _uiFullScreenToolbarCheck;
        private System.Windows.Forms.Label label13;
        private MonoColorLabel _uiFullScreenBackColorLbl;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox _uiProgressPulseCheck;
        private System.Windows.Forms.CheckBox _uiProgressNumbersCheck;
        private System.Windows.Forms.CheckBox _uiProgressBarCheck;
        private System.Windows.Forms.ToolTip _uiTooltip;
    }
}
