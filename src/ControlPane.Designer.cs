namespace Spotter
{
    internal partial class ControlPane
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
        /// Builds the rotation, mouse, inertia, zoom, full screen and page scroll groups, one control for each setting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._uiRotateCombo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this._uiRotateLabelCombo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this._uiDirectionCombo = new System.Windows.Forms.ComboBox();
            this._uiForceDirectionCheck = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this._uiRotatePeriodEdit = new CustomNumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this._uiFirstImageLbl = new System.Windows.Forms.Label();
            this._uiFirstImageBtn = new LabelButton(true);
            this._uiBounceCheck = new System.Windows.Forms.CheckBox();
            this._uiBounceRowsCheck = new System.Windows.Forms.CheckBox();
            this._uiAutoPlayOnReleaseCheck = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._uiDisableMouseCheck = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this._uiDragSpeedEdit = new CustomNumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this._uiDragAccelerationEdit = new CustomNumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this._uiDragSensitivityEdit = new CustomNumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this._uiRowSensitivityEdit = new CustomNumericUpDown();
            this._uiMouseHoverDragCheck = new System.Windows.Forms.CheckBox();
            this._uiMouseWheelDragCheck = new System.Windows.Forms.CheckBox();
            this._uiWheelDragZoomOnlyCheck = new System.Windows.Forms.CheckBox();
            this._uiFlipHorizontalCheck = new System.Windows.Forms.CheckBox();
            this._uiFlipVerticalCheck = new System.Windows.Forms.CheckBox();
            this._uiFlipAxisCheck = new System.Windows.Forms.CheckBox();
            this._uiRowsOnSingleIndexCheck = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._uiUseInertiaCheck = new System.Windows.Forms.CheckBox();
            this._uiInertiaRelCheck = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this._uiInertiaTimeEdit = new CustomNumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this._uiInertiaMaxIntervalEdit = new CustomNumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this._uiZoomStepsEdit = new CustomNumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this._uiZoomSpeedEdit = new CustomNumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this._uiMaxZoomEdit = new CustomNumericUpDown();
            this._uiDoubleClickZoomsCheck = new System.Windows.Forms.CheckBox();
            this._uiSingleClickZoomsCheck = new System.Windows.Forms.CheckBox();
            this._uiCenterZoomCheck = new System.Windows.Forms.CheckBox();
            this._uiAllowPanXCheck = new System.Windows.Forms.CheckBox();
            this._uiAllowPanYCheck = new System.Windows.Forms.CheckBox();
            this._uiRotateInZoomCheck = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._uiInBrowserFullScreenCheck = new System.Windows.Forms.CheckBox();
            this._uiDoubleClickFullscreenCheck = new System.Windows.Forms.CheckBox();
            this._uiHighresOnFullScreenCheck = new System.Windows.Forms.CheckBox();
            this._uiHideSpotsOnLoadCheck = new System.Windows.Forms.CheckBox();
            this._uiHideSpotsOnZoomCheck = new System.Windows.Forms.CheckBox();
            this._uiPauseOnPreloadCheck = new System.Windows.Forms.CheckBox();
            this._uiResumeOnHoverCheck = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this._uiSpinOnScrollCheck = new System.Windows.Forms.CheckBox();
            this._uiScrollFollowCheck = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this._uiScrollDelayEdit = new CustomNumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this._uiScrollPeriodEdit = new CustomNumericUpDown();
            this._uiTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiRotatePeriodEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiDragSpeedEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiDragAccelerationEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiDragSensitivityEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiRowSensitivityEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiInertiaTimeEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiInertiaMaxIntervalEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiZoomStepsEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiZoomSpeedEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMaxZoomEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiScrollDelayEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiScrollPeriodEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._uiRotateCombo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this._uiRotateLabelCombo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this._uiDirectionCombo);
            this.groupBox1.Controls.Add(this._uiForceDirectionCheck);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this._uiRotatePeriodEdit);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this._uiFirstImageLbl);
            this.groupBox1.Controls.Add(this._uiFirstImageBtn);
            this.groupBox1.Controls.Add(this._uiBounceCheck);
            this.groupBox1.Controls.Add(this._uiBounceRowsCheck);
            this.groupBox1.Controls.Add(this._uiAutoPlayOnReleaseCheck);
            this.groupBox1.Location = new System.Drawing.Point(0, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 229);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rotation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Auto-rotate";
            // 
            // _uiRotateCombo
            // 
            this._uiRotateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiRotateCombo.Items.AddRange(new object[] {
            "No",
            "Yes",
            "Once",
            "To label"});
            this._uiRotateCombo.Location = new System.Drawing.Point(100, 18);
            this._uiRotateCombo.Name = "_uiRotateCombo";
            this._uiRotateCombo.Size = new System.Drawing.Size(102, 21);
            this._uiRotateCombo.TabIndex = 1;
            this._uiTooltip.SetToolTip(this._uiRotateCombo, "Rotate on load: not at all, continuously, one turn, or until the image with the label below.");
            this._uiRotateCombo.SelectedIndexChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Label";
            // 
            // _uiRotateLabelCombo
            // 
            this._uiRotateLabelCombo.Location = new System.Drawing.Point(100, 43);
            this._uiRotateLabelCombo.Name = "_uiRotateLabelCombo";
            this._uiRotateLabelCombo.Size = new System.Drawing.Size(102, 21);
            this._uiRotateLabelCombo.TabIndex = 3;
            this._uiTooltip.SetToolTip(this._uiRotateLabelCombo, "Image label where the rotation stops.");
            this._uiRotateLabelCombo.TextChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Direction";
            // 
            // _uiDirectionCombo
            // 
            this._uiDirectionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiDirectionCombo.Items.AddRange(new object[] {
            "Right",
            "Left"});
            this._uiDirectionCombo.Location = new System.Drawing.Point(100, 68);
            this._uiDirectionCombo.Name = "_uiDirectionCombo";
            this._uiDirectionCombo.Size = new System.Drawing.Size(102, 21);
            this._uiDirectionCombo.TabIndex = 5;
            this._uiTooltip.SetToolTip(this._uiDirectionCombo, "Direction of the rotation and of the preview playback.");
            this._uiDirectionCombo.SelectedIndexChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiForceDirectionCheck
            // 
            this._uiForceDirectionCheck.AutoSize = true;
            this._uiForceDirectionCheck.Location = new System.Drawing.Point(8, 93);
            this._uiForceDirectionCheck.Name = "_uiForceDirectionCheck";
            this._uiForceDirectionCheck.Size = new System.Drawing.Size(110, 17);
            this._uiForceDirectionCheck.TabIndex = 6;
            this._uiForceDirectionCheck.Text = "Force direction";
            this._uiTooltip.SetToolTip(this._uiForceDirectionCheck, "Drag rotates in the set direction only.");
            this._uiForceDirectionCheck.UseVisualStyleBackColor = true;
            this._uiForceDirectionCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Period (s)";
            // 
            // _uiRotatePeriodEdit
            // 
            this._uiRotatePeriodEdit.Location = new System.Drawing.Point(142, 113);
            this._uiRotatePeriodEdit.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this._uiRotatePeriodEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._uiRotatePeriodEdit.Name = "_uiRotatePeriodEdit";
            this._uiRotatePeriodEdit.Size = new System.Drawing.Size(60, 20);
            this._uiRotatePeriodEdit.TabIndex = 8;
            this._uiTooltip.SetToolTip(this._uiRotatePeriodEdit, "Seconds per full turn; sets the preview playback speed.");
            this._uiRotatePeriodEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "First image";
            // 
            // _uiFirstImageLbl
            // 
            this._uiFirstImageLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiFirstImageLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiFirstImageLbl.Location = new System.Drawing.Point(100, 138);
            this._uiFirstImageLbl.Name = "_uiFirstImageLbl";
            this._uiFirstImageLbl.Size = new System.Drawing.Size(38, 20);
            this._uiFirstImageLbl.TabIndex = 10;
            this._uiFirstImageLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTooltip.SetToolTip(this._uiFirstImageLbl, "Image shown first.");
            // 
            // _uiFirstImageBtn
            // 
            this._uiFirstImageBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiFirstImageBtn.Location = new System.Drawing.Point(142, 138);
            this._uiFirstImageBtn.Name = "_uiFirstImageBtn";
            this._uiFirstImageBtn.Size = new System.Drawing.Size(60, 20);
            this._uiFirstImageBtn.TabIndex = 11;
            this._uiFirstImageBtn.Text = "Current";
            this._uiFirstImageBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTooltip.SetToolTip(this._uiFirstImageBtn, "Use the current preview image as the first image.");
            this._uiFirstImageBtn.Click += new System.EventHandler(this.OnFirstImageBtnClick);
            // 
            // _uiBounceCheck
            // 
            this._uiBounceCheck.AutoSize = true;
            this._uiBounceCheck.Location = new System.Drawing.Point(8, 163);
            this._uiBounceCheck.Name = "_uiBounceCheck";
            this._uiBounceCheck.Size = new System.Drawing.Size(56, 17);
            this._uiBounceCheck.TabIndex = 12;
            this._uiBounceCheck.Text = "Bounce";
            this._uiTooltip.SetToolTip(this._uiBounceCheck, "Reverse at the last image instead of wrapping around.");
            this._uiBounceCheck.UseVisualStyleBackColor = true;
            this._uiBounceCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiBounceRowsCheck
            // 
            this._uiBounceRowsCheck.AutoSize = true;
            this._uiBounceRowsCheck.Location = new System.Drawing.Point(8, 183);
            this._uiBounceRowsCheck.Name = "_uiBounceRowsCheck";
            this._uiBounceRowsCheck.Size = new System.Drawing.Size(86, 17);
            this._uiBounceRowsCheck.TabIndex = 13;
            this._uiBounceRowsCheck.Text = "Bounce rows";
            this._uiBounceRowsCheck.UseVisualStyleBackColor = true;
            this._uiBounceRowsCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiAutoPlayOnReleaseCheck
            // 
            this._uiAutoPlayOnReleaseCheck.AutoSize = true;
            this._uiAutoPlayOnReleaseCheck.Location = new System.Drawing.Point(8, 203);
            this._uiAutoPlayOnReleaseCheck.Name = "_uiAutoPlayOnReleaseCheck";
            this._uiAutoPlayOnReleaseCheck.Size = new System.Drawing.Size(140, 17);
            this._uiAutoPlayOnReleaseCheck.TabIndex = 14;
            this._uiAutoPlayOnReleaseCheck.Text = "Play on drag release";
            this._uiAutoPlayOnReleaseCheck.UseVisualStyleBackColor = true;
            this._uiAutoPlayOnReleaseCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._uiDisableMouseCheck);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this._uiDragSpeedEdit);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this._uiDragAccelerationEdit);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this._uiDragSensitivityEdit);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this._uiRowSensitivityEdit);
            this.groupBox2.Controls.Add(this._uiMouseHoverDragCheck);
            this.groupBox2.Controls.Add(this._uiMouseWheelDragCheck);
            this.groupBox2.Controls.Add(this._uiWheelDragZoomOnlyCheck);
            this.groupBox2.Controls.Add(this._uiFlipHorizontalCheck);
            this.groupBox2.Controls.Add(this._uiFlipVerticalCheck);
            this.groupBox2.Controls.Add(this._uiFlipAxisCheck);
            this.groupBox2.Controls.Add(this._uiRowsOnSingleIndexCheck);
            this.groupBox2.Location = new System.Drawing.Point(0, 243);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(210, 284);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mouse";
            // 
            // _uiDisableMouseCheck
            // 
            this._uiDisableMouseCheck.AutoSize = true;
            this._uiDisableMouseCheck.Location = new System.Drawing.Point(8, 18);
            this._uiDisableMouseCheck.Name = "_uiDisableMouseCheck";
            this._uiDisableMouseCheck.Size = new System.Drawing.Size(146, 17);
            this._uiDisableMouseCheck.TabIndex = 0;
            this._uiDisableMouseCheck.Text = "Disable mouse control";
            this._uiDisableMouseCheck.UseVisualStyleBackColor = true;
            this._uiDisableMouseCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Drag speed";
            // 
            // _uiDragSpeedEdit
            // 
            this._uiDragSpeedEdit.DecimalPlaces = 2;
            this._uiDragSpeedEdit.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this._uiDragSpeedEdit.Location = new System.Drawing.Point(142, 38);
            this._uiDragSpeedEdit.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this._uiDragSpeedEdit.Name = "_uiDragSpeedEdit";
            this._uiDragSpeedEdit.Size = new System.Drawing.Size(60, 20);
            this._uiDragSpeedEdit.TabIndex = 2;
            this._uiTooltip.SetToolTip(this._uiDragSpeedEdit, "Scales the preview drag and spin button speed.");
            this._uiDragSpeedEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Drag acceleration";
            // 
            // _uiDragAccelerationEdit
            // 
            this._uiDragAccelerationEdit.DecimalPlaces = 2;
            this._uiDragAccelerationEdit.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this._uiDragAccelerationEdit.Location = new System.Drawing.Point(142, 63);
            this._uiDragAccelerationEdit.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this._uiDragAccelerationEdit.Name = "_uiDragAccelerationEdit";
            this._uiDragAccelerationEdit.Size = new System.Drawing.Size(60, 20);
            this._uiDragAccelerationEdit.TabIndex = 4;
            this._uiDragAccelerationEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 91);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Drag sensitivity";
            // 
            // _uiDragSensitivityEdit
            // 
            this._uiDragSensitivityEdit.Location = new System.Drawing.Point(142, 88);
            this._uiDragSensitivityEdit.Name = "_uiDragSensitivityEdit";
            this._uiDragSensitivityEdit.Size = new System.Drawing.Size(60, 20);
            this._uiDragSensitivityEdit.TabIndex = 6;
            this._uiDragSensitivityEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Row sensitivity";
            // 
            // _uiRowSensitivityEdit
            // 
            this._uiRowSensitivityEdit.Location = new System.Drawing.Point(142, 113);
            this._uiRowSensitivityEdit.Name = "_uiRowSensitivityEdit";
            this._uiRowSensitivityEdit.Size = new System.Drawing.Size(60, 20);
            this._uiRowSensitivityEdit.TabIndex = 8;
            this._uiRowSensitivityEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiMouseHoverDragCheck
            // 
            this._uiMouseHoverDragCheck.AutoSize = true;
            this._uiMouseHoverDragCheck.Location = new System.Drawing.Point(8, 138);
            this._uiMouseHoverDragCheck.Name = "_uiMouseHoverDragCheck";
            this._uiMouseHoverDragCheck.Size = new System.Drawing.Size(146, 17);
            this._uiMouseHoverDragCheck.TabIndex = 9;
            this._uiMouseHoverDragCheck.Text = "Rotate on mouse hover";
            this._uiMouseHoverDragCheck.UseVisualStyleBackColor = true;
            this._uiMouseHoverDragCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiMouseWheelDragCheck
            // 
            this._uiMouseWheelDragCheck.AutoSize = true;
            this._uiMouseWheelDragCheck.Location = new System.Drawing.Point(8, 158);
            this._uiMouseWheelDragCheck.Name = "_uiMouseWheelDragCheck";
            this._uiMouseWheelDragCheck.Size = new System.Drawing.Size(158, 17);
            this._uiMouseWheelDragCheck.TabIndex = 10;
            this._uiMouseWheelDragCheck.Text = "Rotate with mouse wheel";
            this._uiMouseWheelDragCheck.UseVisualStyleBackColor = true;
            this._uiMouseWheelDragCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiWheelDragZoomOnlyCheck
            // 
            this._uiWheelDragZoomOnlyCheck.AutoSize = true;
            this._uiWheelDragZoomOnlyCheck.Location = new System.Drawing.Point(8, 178);
            this._uiWheelDragZoomOnlyCheck.Name = "_uiWheelDragZoomOnlyCheck";
            this._uiWheelDragZoomOnlyCheck.Size = new System.Drawing.Size(152, 17);
            this._uiWheelDragZoomOnlyCheck.TabIndex = 11;
            this._uiWheelDragZoomOnlyCheck.Text = "Wheel only when zoomed";
            this._uiWheelDragZoomOnlyCheck.UseVisualStyleBackColor = true;
            this._uiWheelDragZoomOnlyCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiFlipHorizontalCheck
            // 
            this._uiFlipHorizontalCheck.AutoSize = true;
            this._uiFlipHorizontalCheck.Location = new System.Drawing.Point(8, 198);
            this._uiFlipHorizontalCheck.Name = "_uiFlipHorizontalCheck";
            this._uiFlipHorizontalCheck.Size = new System.Drawing.Size(146, 17);
            this._uiFlipHorizontalCheck.TabIndex = 12;
            this._uiFlipHorizontalCheck.Text = "Flip horizontal input";
            this._uiFlipHorizontalCheck.UseVisualStyleBackColor = true;
            this._uiFlipHorizontalCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiFlipVerticalCheck
            // 
            this._uiFlipVerticalCheck.AutoSize = true;
            this._uiFlipVerticalCheck.Location = new System.Drawing.Point(8, 218);
            this._uiFlipVerticalCheck.Name = "_uiFlipVerticalCheck";
            this._uiFlipVerticalCheck.Size = new System.Drawing.Size(134, 17);
            this._uiFlipVerticalCheck.TabIndex = 13;
            this._uiFlipVerticalCheck.Text = "Flip vertical input";
            this._uiFlipVerticalCheck.UseVisualStyleBackColor = true;
            this._uiFlipVerticalCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiFlipAxisCheck
            // 
            this._uiFlipAxisCheck.AutoSize = true;
            this._uiFlipAxisCheck.Location = new System.Drawing.Point(8, 238);
            this._uiFlipAxisCheck.Name = "_uiFlipAxisCheck";
            this._uiFlipAxisCheck.Size = new System.Drawing.Size(110, 17);
            this._uiFlipAxisCheck.TabIndex = 14;
            this._uiFlipAxisCheck.Text = "Swap input axes";
            this._uiFlipAxisCheck.UseVisualStyleBackColor = true;
            this._uiFlipAxisCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiRowsOnSingleIndexCheck
            // 
            this._uiRowsOnSingleIndexCheck.AutoSize = true;
            this._uiRowsOnSingleIndexCheck.Location = new System.Drawing.Point(8, 258);
            this._uiRowsOnSingleIndexCheck.Name = "_uiRowsOnSingleIndexCheck";
            this._uiRowsOnSingleIndexCheck.Size = new System.Drawing.Size(140, 17);
            this._uiRowsOnSingleIndexCheck.TabIndex = 15;
            this._uiRowsOnSingleIndexCheck.Text = "Rows on single index";
            this._uiRowsOnSingleIndexCheck.UseVisualStyleBackColor = true;
            this._uiRowsOnSingleIndexCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._uiUseInertiaCheck);
            this.groupBox3.Controls.Add(this._uiInertiaRelCheck);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this._uiInertiaTimeEdit);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this._uiInertiaMaxIntervalEdit);
            this.groupBox3.Location = new System.Drawing.Point(0, 533);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(210, 114);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Inertia";
            // 
            // _uiUseInertiaCheck
            // 
            this._uiUseInertiaCheck.AutoSize = true;
            this._uiUseInertiaCheck.Location = new System.Drawing.Point(8, 18);
            this._uiUseInertiaCheck.Name = "_uiUseInertiaCheck";
            this._uiUseInertiaCheck.Size = new System.Drawing.Size(86, 17);
            this._uiUseInertiaCheck.TabIndex = 0;
            this._uiUseInertiaCheck.Text = "Use inertia";
            this._uiUseInertiaCheck.UseVisualStyleBackColor = true;
            this._uiUseInertiaCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiInertiaRelCheck
            // 
            this._uiInertiaRelCheck.AutoSize = true;
            this._uiInertiaRelCheck.Location = new System.Drawing.Point(8, 38);
            this._uiInertiaRelCheck.Name = "_uiInertiaRelCheck";
            this._uiInertiaRelCheck.Size = new System.Drawing.Size(152, 17);
            this._uiInertiaRelCheck.TabIndex = 1;
            this._uiInertiaRelCheck.Text = "Relative to drag speed";
            this._uiInertiaRelCheck.UseVisualStyleBackColor = true;
            this._uiInertiaRelCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 61);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(102, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Time to stop (ms)";
            // 
            // _uiInertiaTimeEdit
            // 
            this._uiInertiaTimeEdit.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this._uiInertiaTimeEdit.Location = new System.Drawing.Point(142, 58);
            this._uiInertiaTimeEdit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._uiInertiaTimeEdit.Name = "_uiInertiaTimeEdit";
            this._uiInertiaTimeEdit.Size = new System.Drawing.Size(60, 20);
            this._uiInertiaTimeEdit.TabIndex = 3;
            this._uiInertiaTimeEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 86);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(102, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Max interval (ms)";
            // 
            // _uiInertiaMaxIntervalEdit
            // 
            this._uiInertiaMaxIntervalEdit.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this._uiInertiaMaxIntervalEdit.Location = new System.Drawing.Point(142, 83);
            this._uiInertiaMaxIntervalEdit.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this._uiInertiaMaxIntervalEdit.Name = "_uiInertiaMaxIntervalEdit";
            this._uiInertiaMaxIntervalEdit.Size = new System.Drawing.Size(60, 20);
            this._uiInertiaMaxIntervalEdit.TabIndex = 5;
            this._uiInertiaMaxIntervalEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this._uiZoomStepsEdit);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this._uiZoomSpeedEdit);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this._uiMaxZoomEdit);
            this.groupBox4.Controls.Add(this._uiDoubleClickZoomsCheck);
            this.groupBox4.Controls.Add(this._uiSingleClickZoomsCheck);
            this.groupBox4.Controls.Add(this._uiCenterZoomCheck);
            this.groupBox4.Controls.Add(this._uiAllowPanXCheck);
            this.groupBox4.Controls.Add(this._uiAllowPanYCheck);
            this.groupBox4.Controls.Add(this._uiRotateInZoomCheck);
            this.groupBox4.Location = new System.Drawing.Point(0, 653);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(210, 219);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Zoom";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Steps";
            // 
            // _uiZoomStepsEdit
            // 
            this._uiZoomStepsEdit.Location = new System.Drawing.Point(142, 18);
            this._uiZoomStepsEdit.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this._uiZoomStepsEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._uiZoomStepsEdit.Name = "_uiZoomStepsEdit";
            this._uiZoomStepsEdit.Size = new System.Drawing.Size(60, 20);
            this._uiZoomStepsEdit.TabIndex = 1;
            this._uiZoomStepsEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Speed (ms)";
            // 
            // _uiZoomSpeedEdit
            // 
            this._uiZoomSpeedEdit.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this._uiZoomSpeedEdit.Location = new System.Drawing.Point(142, 43);
            this._uiZoomSpeedEdit.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this._uiZoomSpeedEdit.Name = "_uiZoomSpeedEdit";
            this._uiZoomSpeedEdit.Size = new System.Drawing.Size(60, 20);
            this._uiZoomSpeedEdit.TabIndex = 3;
            this._uiZoomSpeedEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Max zoom (%)";
            // 
            // _uiMaxZoomEdit
            // 
            this._uiMaxZoomEdit.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this._uiMaxZoomEdit.Location = new System.Drawing.Point(142, 68);
            this._uiMaxZoomEdit.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this._uiMaxZoomEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._uiMaxZoomEdit.Name = "_uiMaxZoomEdit";
            this._uiMaxZoomEdit.Size = new System.Drawing.Size(60, 20);
            this._uiMaxZoomEdit.TabIndex = 5;
            this._uiMaxZoomEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiDoubleClickZoomsCheck
            // 
            this._uiDoubleClickZoomsCheck.AutoSize = true;
            this._uiDoubleClickZoomsCheck.Location = new System.Drawing.Point(8, 93);
            this._uiDoubleClickZoomsCheck.Name = "_uiDoubleClickZoomsCheck";
            this._uiDoubleClickZoomsCheck.Size = new System.Drawing.Size(128, 17);
            this._uiDoubleClickZoomsCheck.TabIndex = 6;
            this._uiDoubleClickZoomsCheck.Text = "Double click zooms";
            this._uiDoubleClickZoomsCheck.UseVisualStyleBackColor = true;
            this._uiDoubleClickZoomsCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiSingleClickZoomsCheck
            // 
            this._uiSingleClickZoomsCheck.AutoSize = true;
            this._uiSingleClickZoomsCheck.Location = new System.Drawing.Point(8, 113);
            this._uiSingleClickZoomsCheck.Name = "_uiSingleClickZoomsCheck";
            this._uiSingleClickZoomsCheck.Size = new System.Drawing.Size(128, 17);
            this._uiSingleClickZoomsCheck.TabIndex = 7;
            this._uiSingleClickZoomsCheck.Text = "Single click zooms";
            this._uiSingleClickZoomsCheck.UseVisualStyleBackColor = true;
            this._uiSingleClickZoomsCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiCenterZoomCheck
            // 
            this._uiCenterZoomCheck.AutoSize = true;
            this._uiCenterZoomCheck.Location = new System.Drawing.Point(8, 133);
            this._uiCenterZoomCheck.Name = "_uiCenterZoomCheck";
            this._uiCenterZoomCheck.Size = new System.Drawing.Size(104, 17);
            this._uiCenterZoomCheck.TabIndex = 8;
            this._uiCenterZoomCheck.Text = "Zoom to center";
            this._uiCenterZoomCheck.UseVisualStyleBackColor = true;
            this._uiCenterZoomCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiAllowPanXCheck
            // 
            this._uiAllowPanXCheck.AutoSize = true;
            this._uiAllowPanXCheck.Location = new System.Drawing.Point(8, 153);
            this._uiAllowPanXCheck.Name = "_uiAllowPanXCheck";
            this._uiAllowPanXCheck.Size = new System.Drawing.Size(116, 17);
            this._uiAllowPanXCheck.TabIndex = 9;
            this._uiAllowPanXCheck.Text = "Pan horizontally";
            this._uiAllowPanXCheck.UseVisualStyleBackColor = true;
            this._uiAllowPanXCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiAllowPanYCheck
            // 
            this._uiAllowPanYCheck.AutoSize = true;
            this._uiAllowPanYCheck.Location = new System.Drawing.Point(8, 173);
            this._uiAllowPanYCheck.Name = "_uiAllowPanYCheck";
            this._uiAllowPanYCheck.Size = new System.Drawing.Size(104, 17);
            this._uiAllowPanYCheck.TabIndex = 10;
            this._uiAllowPanYCheck.Text = "Pan vertically";
            this._uiAllowPanYCheck.UseVisualStyleBackColor = true;
            this._uiAllowPanYCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiRotateInZoomCheck
            // 
            this._uiRotateInZoomCheck.AutoSize = true;
            this._uiRotateInZoomCheck.Location = new System.Drawing.Point(8, 193);
            this._uiRotateInZoomCheck.Name = "_uiRotateInZoomCheck";
            this._uiRotateInZoomCheck.Size = new System.Drawing.Size(134, 17);
            this._uiRotateInZoomCheck.TabIndex = 11;
            this._uiRotateInZoomCheck.Text = "Rotate while zoomed";
            this._uiRotateInZoomCheck.UseVisualStyleBackColor = true;
            this._uiRotateInZoomCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this._uiInBrowserFullScreenCheck);
            this.groupBox5.Controls.Add(this._uiDoubleClickFullscreenCheck);
            this.groupBox5.Controls.Add(this._uiHighresOnFullScreenCheck);
            this.groupBox5.Controls.Add(this._uiHideSpotsOnLoadCheck);
            this.groupBox5.Controls.Add(this._uiHideSpotsOnZoomCheck);
            this.groupBox5.Controls.Add(this._uiPauseOnPreloadCheck);
            this.groupBox5.Controls.Add(this._uiResumeOnHoverCheck);
            this.groupBox5.Location = new System.Drawing.Point(0, 878);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(210, 164);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Full screen and loading";
            // 
            // _uiInBrowserFullScreenCheck
            // 
            this._uiInBrowserFullScreenCheck.AutoSize = true;
            this._uiInBrowserFullScreenCheck.Location = new System.Drawing.Point(8, 18);
            this._uiInBrowserFullScreenCheck.Name = "_uiInBrowserFullScreenCheck";
            this._uiInBrowserFullScreenCheck.Size = new System.Drawing.Size(194, 17);
            this._uiInBrowserFullScreenCheck.TabIndex = 0;
            this._uiInBrowserFullScreenCheck.Text = "Full screen in browser window";
            this._uiInBrowserFullScreenCheck.UseVisualStyleBackColor = true;
            this._uiInBrowserFullScreenCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiDoubleClickFullscreenCheck
            // 
            this._uiDoubleClickFullscreenCheck.AutoSize = true;
            this._uiDoubleClickFullscreenCheck.Location = new System.Drawing.Point(8, 38);
            this._uiDoubleClickFullscreenCheck.Name = "_uiDoubleClickFullscreenCheck";
            this._uiDoubleClickFullscreenCheck.Size = new System.Drawing.Size(164, 17);
            this._uiDoubleClickFullscreenCheck.TabIndex = 1;
            this._uiDoubleClickFullscreenCheck.Text = "Double click full screen";
            this._uiDoubleClickFullscreenCheck.UseVisualStyleBackColor = true;
            this._uiDoubleClickFullscreenCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiHighresOnFullScreenCheck
            // 
            this._uiHighresOnFullScreenCheck.AutoSize = true;
            this._uiHighresOnFullScreenCheck.Location = new System.Drawing.Point(8, 58);
            this._uiHighresOnFullScreenCheck.Name = "_uiHighresOnFullScreenCheck";
            this._uiHighresOnFullScreenCheck.Size = new System.Drawing.Size(158, 17);
            this._uiHighresOnFullScreenCheck.TabIndex = 2;
            this._uiHighresOnFullScreenCheck.Text = "High-res in full screen";
            this._uiHighresOnFullScreenCheck.UseVisualStyleBackColor = true;
            this._uiHighresOnFullScreenCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiHideSpotsOnLoadCheck
            // 
            this._uiHideSpotsOnLoadCheck.AutoSize = true;
            this._uiHideSpotsOnLoadCheck.Location = new System.Drawing.Point(8, 78);
            this._uiHideSpotsOnLoadCheck.Name = "_uiHideSpotsOnLoadCheck";
            this._uiHideSpotsOnLoadCheck.Size = new System.Drawing.Size(146, 17);
            this._uiHideSpotsOnLoadCheck.TabIndex = 3;
            this._uiHideSpotsOnLoadCheck.Text = "Hide hotspots on load";
            this._uiHideSpotsOnLoadCheck.UseVisualStyleBackColor = true;
            this._uiHideSpotsOnLoadCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiHideSpotsOnZoomCheck
            // 
            this._uiHideSpotsOnZoomCheck.AutoSize = true;
            this._uiHideSpotsOnZoomCheck.Location = new System.Drawing.Point(8, 98);
            this._uiHideSpotsOnZoomCheck.Name = "_uiHideSpotsOnZoomCheck";
            this._uiHideSpotsOnZoomCheck.Size = new System.Drawing.Size(146, 17);
            this._uiHideSpotsOnZoomCheck.TabIndex = 4;
            this._uiHideSpotsOnZoomCheck.Text = "Hide hotspots on zoom";
            this._uiHideSpotsOnZoomCheck.UseVisualStyleBackColor = true;
            this._uiHideSpotsOnZoomCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiPauseOnPreloadCheck
            // 
            this._uiPauseOnPreloadCheck.AutoSize = true;
            this._uiPauseOnPreloadCheck.Location = new System.Drawing.Point(8, 118);
            this._uiPauseOnPreloadCheck.Name = "_uiPauseOnPreloadCheck";
            this._uiPauseOnPreloadCheck.Size = new System.Drawing.Size(116, 17);
            this._uiPauseOnPreloadCheck.TabIndex = 5;
            this._uiPauseOnPreloadCheck.Text = "Pause on preload";
            this._uiPauseOnPreloadCheck.UseVisualStyleBackColor = true;
            this._uiPauseOnPreloadCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiResumeOnHoverCheck
            // 
            this._uiResumeOnHoverCheck.AutoSize = true;
            this._uiResumeOnHoverCheck.Location = new System.Drawing.Point(8, 138);
            this._uiResumeOnHoverCheck.Name = "_uiResumeOnHoverCheck";
            this._uiResumeOnHoverCheck.Size = new System.Drawing.Size(158, 17);
            this._uiResumeOnHoverCheck.TabIndex = 6;
            this._uiResumeOnHoverCheck.Text = "Resume preload on hover";
            this._uiResumeOnHoverCheck.UseVisualStyleBackColor = true;
            this._uiResumeOnHoverCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this._uiSpinOnScrollCheck);
            this.groupBox6.Controls.Add(this._uiScrollFollowCheck);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this._uiScrollDelayEdit);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this._uiScrollPeriodEdit);
            this.groupBox6.Location = new System.Drawing.Point(0, 1048);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(210, 114);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Page scroll";
            // 
            // _uiSpinOnScrollCheck
            // 
            this._uiSpinOnScrollCheck.AutoSize = true;
            this._uiSpinOnScrollCheck.Location = new System.Drawing.Point(8, 18);
            this._uiSpinOnScrollCheck.Name = "_uiSpinOnScrollCheck";
            this._uiSpinOnScrollCheck.Size = new System.Drawing.Size(134, 17);
            this._uiSpinOnScrollCheck.TabIndex = 0;
            this._uiSpinOnScrollCheck.Text = "Spin on page scroll";
            this._uiSpinOnScrollCheck.UseVisualStyleBackColor = true;
            this._uiSpinOnScrollCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiScrollFollowCheck
            // 
            this._uiScrollFollowCheck.AutoSize = true;
            this._uiScrollFollowCheck.Location = new System.Drawing.Point(8, 38);
            this._uiScrollFollowCheck.Name = "_uiScrollFollowCheck";
            this._uiScrollFollowCheck.Size = new System.Drawing.Size(128, 17);
            this._uiScrollFollowCheck.TabIndex = 1;
            this._uiScrollFollowCheck.Text = "Follow page scroll";
            this._uiScrollFollowCheck.UseVisualStyleBackColor = true;
            this._uiScrollFollowCheck.CheckedChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 61);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "Delay (ms)";
            // 
            // _uiScrollDelayEdit
            // 
            this._uiScrollDelayEdit.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this._uiScrollDelayEdit.Location = new System.Drawing.Point(142, 58);
            this._uiScrollDelayEdit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._uiScrollDelayEdit.Name = "_uiScrollDelayEdit";
            this._uiScrollDelayEdit.Size = new System.Drawing.Size(60, 20);
            this._uiScrollDelayEdit.TabIndex = 3;
            this._uiScrollDelayEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 86);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "Period (s)";
            // 
            // _uiScrollPeriodEdit
            // 
            this._uiScrollPeriodEdit.Location = new System.Drawing.Point(142, 83);
            this._uiScrollPeriodEdit.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this._uiScrollPeriodEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._uiScrollPeriodEdit.Name = "_uiScrollPeriodEdit";
            this._uiScrollPeriodEdit.Size = new System.Drawing.Size(60, 20);
            this._uiScrollPeriodEdit.TabIndex = 5;
            this._uiScrollPeriodEdit.ValueChanged += new System.EventHandler(this.OnSettingChanged);
            // 
            // _uiTooltip
            // 
            this._uiTooltip.AutoPopDelay = 10000;
            this._uiTooltip.InitialDelay = 1500;
            this._uiTooltip.ReshowDelay = 1500;
            // 
            // ControlPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox6);
            this.Name = "ControlPane";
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
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiRotatePeriodEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiDragSpeedEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiDragAccelerationEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiDragSensitivityEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiRowSensitivityEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiInertiaTimeEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiInertiaMaxIntervalEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiZoomStepsEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiZoomSpeedEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMaxZoomEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiScrollDelayEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiScrollPeriodEdit)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox _uiRotateCombo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox _uiRotateLabelCombo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox _uiDirectionCombo;
        private System.Windows.Forms.CheckBox _uiForceDirectionCheck;
        private System.Windows.Forms.Label label4;
        private CustomNumericUpDown _uiRotatePeriodEdit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label _uiFirstImageLbl;
        private LabelButton _uiFirstImageBtn;
        private System.Windows.Forms.CheckBox _uiBounceCheck;
        private System.Windows.Forms.CheckBox _uiBounceRowsCheck;
        private System.Windows.Forms.CheckBox _uiAutoPlayOnReleaseCheck;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox _uiDisableMouseCheck;
        private System.Windows.Forms.Label label6;
        private CustomNumericUpDown _uiDragSpeedEdit;
        private System.Windows.Forms.Label label7;
        private CustomNumericUpDown _uiDragAccelerationEdit;
        private System.Windows.Forms.Label label8;
        private CustomNumericUpDown _uiDragSensitivityEdit;
        private System.Windows.Forms.Label label9;
        private CustomNumericUpDown _uiRowSensitivityEdit;
        private System.Windows.Forms.CheckBox _uiMouseHoverDragCheck;
        private System.Windows.Forms.CheckBox _uiMouseWheelDragCheck;
        private System.Windows.Forms.CheckBox _uiWheelDragZoomOnlyCheck;
        private System.Windows.Forms.CheckBox _uiFlipHorizontalCheck;
        private System.Windows.Forms.CheckBox _uiFlipVerticalCheck;
        private System.Windows.Forms.CheckBox _uiFlipAxisCheck;
        private System.Windows.Forms.CheckBox _uiRowsOnSingleIndexCheck;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox _uiUseInertiaCheck;
        private System.Windows.Forms.CheckBox _uiInertiaRelCheck;
        private System.Windows.Forms.Label label10;
        private CustomNumericUpDown _uiInertiaTimeEdit;
        private System.Windows.Forms.Label label11;
        private CustomNumericUpDown _uiInertiaMaxIntervalEdit;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label12;
        private CustomNumericUpDown _uiZoomStepsEdit;
        private System.Windows.Forms.Label label13;
        private CustomNumericUpDown _uiZoomSpeedEdit;
        private System.Windows.Forms.Label label14;
        private CustomNumericUpDown _uiMaxZoomEdit;
        private System.Windows.Forms.CheckBox _uiDoubleClickZoomsCheck;
        private System.Windows.Forms.CheckBox _uiSingleClickZoomsCheck;
        private System.Windows.Forms.CheckBox _uiCenterZoomCheck;
        private System.Windows.Forms.CheckBox _uiAllowPanXCheck;
        private System.Windows.Forms.CheckBox _uiAllowPanYCheck;
        private System.Windows.Forms.CheckBox _uiRotateInZoomCheck;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox _uiInBrowserFullScreenCheck;
        private System.Windows.Forms.CheckBox _uiDoubleClickFullscreenCheck;
        private System.Windows.Forms.CheckBox _uiHighresOnFullScreenCheck;
        private System.Windows.Forms.CheckBox _uiHideSpotsOnLoadCheck;
        private System.Windows.Forms.CheckBox _uiHideSpotsOnZoomCheck;
        private System.Windows.Forms.CheckBox _uiPauseOnPreloadCheck;
        private System.Windows.Forms.CheckBox _uiResumeOnHoverCheck;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox _uiSpinOnScrollCheck;
        private System.Windows.Forms.CheckBox _uiScrollFollowCheck;
        private System.Windows.Forms.Label label15;
        private CustomNumericUpDown _uiScrollDelayEdit;
        private System.Windows.Forms.Label label16;
        private CustomNumericUpDown _uiScrollPeriodEdit;
        private System.Windows.Forms.ToolTip _uiTooltip;
    }
}
