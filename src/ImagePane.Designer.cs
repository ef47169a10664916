using System.Windows.Forms;

namespace Spotter
{
    internal partial class ImagePane : UserControl, IConfigPane, IParentNotify
    {
        /// <summary>
        /// Builds every control with most disabled, layout suspended until all are placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePane));
            this._uiImageList = new System.Windows.Forms.ImageList(this.components);
            this._uiTabControl = new System.Windows.Forms.TabControl();
            this._uiToolsTab = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this._uiLockPathBtn = new LabelButton(false);
            this._uiPropPathToCurentBtn = new LabelButton(false);
            this._uiPropPathToAllBtn = new LabelButton(false);
            this._uiInversePathBtn = new LabelButton(false);
            this._uiDeletePathBtn = new LabelButton(false);
            this._uiPathList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this._uiPathIconList = new System.Windows.Forms.ImageList(this.components);
            this._uiSimplePathBtn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._uiCropScaleLabel = new LabelButton(false);
            this._uiPlusCropMaxBtn = new LabelButton(false);
            this._uiCropReset = new System.Windows.Forms.Button();
            this._uiCropFillColorLbl = new System.Windows.Forms.Label();
            this._uiLockSlidersCheck = new System.Windows.Forms.CheckBox();
            this._uiBottomCropTrack = new System.Windows.Forms.TrackBar();
            this._uiTopCropTrack = new System.Windows.Forms.TrackBar();
            this._uiRightCropTrack = new System.Windows.Forms.TrackBar();
            this._uiLeftCropTrack = new System.Windows.Forms.TrackBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._uiResizePercentLbl = new System.Windows.Forms.Label();
            this._uiScaleTrack = new System.Windows.Forms.TrackBar();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this._uiPreviewEditsCheck = new System.Windows.Forms.CheckBox();
            this._uiApplyAllEditsCheck = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this._uiBackColorWhiteLbl = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this._uiLevelsWhitesLbl = new System.Windows.Forms.Label();
            this._uiLevelsWhitesTrack = new System.Windows.Forms.TrackBar();
            this._uiLevelsMidLbl = new System.Windows.Forms.Label();
            this._uiLevelsMidTrack = new System.Windows.Forms.TrackBar();
            this._uiLevelsBlacksLbl = new System.Windows.Forms.Label();
            this._uiLevelsBlacksTrack = new System.Windows.Forms.TrackBar();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this._uiColorBlueLbl = new System.Windows.Forms.Label();
            this._uiColorBlueTrack = new System.Windows.Forms.TrackBar();
            this._uiColorGreenLbl = new System.Windows.Forms.Label();
            this._uiColorGreenTrack = new System.Windows.Forms.TrackBar();
            this._uiColorRedLbl = new System.Windows.Forms.Label();
            this._uiColorRedTrack = new System.Windows.Forms.TrackBar();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this._uiSharpnessPreviewCheck = new System.Windows.Forms.CheckBox();
            this._uiSharpnessLbl = new System.Windows.Forms.Label();
            this._uiSharpnessTrack = new System.Windows.Forms.TrackBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._uiContrastLbl = new System.Windows.Forms.Label();
            this._uiContrastTrack = new System.Windows.Forms.TrackBar();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._uiBrighnessLbl = new System.Windows.Forms.Label();
            this._uiBrightnessTrack = new System.Windows.Forms.TrackBar();
            this._uiDiscardBtn = new System.Windows.Forms.Button();
            this._uiApplyBtn = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this._uiMarkImageNewBtn = new System.Windows.Forms.Button();
            this._uiImageMarkPicBox = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._uiMarkAngleLbl = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this._uiMarkRotateTrack = new System.Windows.Forms.TrackBar();
            this._uiMarkTextNewBtn = new System.Windows.Forms.Button();
            this._uiMarkFontBtn = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this._uiMarkBlurLbl = new System.Windows.Forms.Label();
            this._uiMarkBrdLbl = new System.Windows.Forms.Label();
            this._uiMarkSizeLbl = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this._uiMarkBlurTrack = new System.Windows.Forms.TrackBar();
            this._uiMarkBrdColorLbl = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._uiMarkBrdFillTrack = new System.Windows.Forms.TrackBar();
            this.label8 = new System.Windows.Forms.Label();
            this._uiMarkBrdTrack = new System.Windows.Forms.TrackBar();
            this._uiMarkColorLbl = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._uiMarkFillTrack = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this._uiMarkSizeTrack = new System.Windows.Forms.TrackBar();
            this._uiMarkEdit = new System.Windows.Forms.TextBox();
            this._uiHideMarksCheck = new System.Windows.Forms.CheckBox();
            this._uiDisableMarkCheck = new System.Windows.Forms.CheckBox();
            this._uiTabPageRow = new System.Windows.Forms.TabPage();
            this._uiRowAddExtBtn = new LabelButton(false);
            this._uiImgMoveDownBtn = new LabelButton(false);
            this._uiImgSelectAllBtn = new LabelButton(false);
            this._uiImgReplaceBtn = new LabelButton(false);
            this._uiImgDeleteBtn = new LabelButton(false);
            this._uiImgAddBtn = new LabelButton(false);
            this._uiImgMoveUpBtn = new LabelButton(false);
            this._uiRowSelectionGroup2 = new System.Windows.Forms.Panel();
            this._uiStartStopMonBtn = new LabelButton(false);
            this._uiMonFolderBtn = new LabelButton(false);
            this._uiRowDeleteBtn = new LabelButton(false);
            this._uiCurrRowCombo = new System.Windows.Forms.ComboBox();
            this._uiListView = new System.Windows.Forms.ListView();
            this._uiFontDlg = new System.Windows.Forms.FontDialog();
            this._uiTooltip = new System.Windows.Forms.ToolTip(this.components);
            this._uiTabControl.SuspendLayout();
            this._uiToolsTab.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiBottomCropTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiTopCropTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiRightCropTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiLeftCropTrack)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiScaleTrack)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiLevelsWhitesTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiLevelsMidTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiLevelsBlacksTrack)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiColorBlueTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiColorGreenTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiColorRedTrack)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiSharpnessTrack)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiContrastTrack)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiBrightnessTrack)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiImageMarkPicBox)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiMarkRotateTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMarkBlurTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMarkBrdFillTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMarkBrdTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMarkFillTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMarkSizeTrack)).BeginInit();
            this._uiTabPageRow.SuspendLayout();
            this._uiRowSelectionGroup2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _uiImageList
            // 
            this._uiImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this._uiImageList.ImageSize = new System.Drawing.Size(IMAGE_THUMB_BOXSIZE, IMAGE_THUMB_BOXSIZE);
            this._uiImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _uiTabControl
            // 
            this._uiTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this._uiTabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this._uiTabControl.Controls.Add(this._uiToolsTab);
            this._uiTabControl.Controls.Add(this.tabPage3);
            this._uiTabControl.Controls.Add(this.tabPage2);
            this._uiTabControl.Controls.Add(this._uiTabPageRow);
            this._uiTabControl.Location = new System.Drawing.Point(0, 3);
            this._uiTabControl.Name = "_uiTabControl";
            this._uiTabControl.SelectedIndex = 0;
            this._uiTabControl.Size = new System.Drawing.Size(229, 716);
            this._uiTabControl.TabIndex = 41;
            this._uiTabControl.BackColor = ThemeHelpers.THEME.Color_MainWindowBack;
            // 
            // _uiToolsTab
            // 
            this._uiToolsTab.Controls.Add(this.groupBox10);
            this._uiToolsTab.Controls.Add(this.groupBox2);
            this._uiToolsTab.Controls.Add(this.groupBox1);
            this._uiToolsTab.Location = new System.Drawing.Point(0, 25);
            this._uiToolsTab.Name = "_uiToolsTab";
            this._uiToolsTab.Size = new System.Drawing.Size(229, 687);
            this._uiToolsTab.TabIndex = 2;
            this._uiToolsTab.Text = "Tools";
            this._uiToolsTab.BackColor = ThemeHelpers.THEME.Color_MainWindowBack;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this._uiLockPathBtn);
            this.groupBox10.Controls.Add(this._uiPropPathToCurentBtn);
            this.groupBox10.Controls.Add(this._uiPropPathToAllBtn);
            this.groupBox10.Controls.Add(this._uiInversePathBtn);
            this.groupBox10.Controls.Add(this._uiDeletePathBtn);
            this.groupBox10.Controls.Add(this._uiPathList);
            this.groupBox10.Controls.Add(this._uiSimplePathBtn);
            this.groupBox10.Location = new System.Drawing.Point(0, 359);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(229, 287);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Path tools";
            this._uiTooltip.SetToolTip(this.groupBox10, "Use path tools to remove image background \r\nor certain artifacts from your images (i.e turntable, \r\nfishing lines, etc). Crop fill color is used to fill path\r\nselection which you can change above.");
            // 
            // _uiLockPathBtn
            // 
            this._uiLockPathBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiLockPathBtn.Image = resources.GetObject("_uiLockPathBtn.Image") as System.Drawing.Image;
            this._uiLockPathBtn.Location = new System.Drawing.Point(90, 245);
            this._uiLockPathBtn.Name = "_uiLockPathBtn";
            this._uiLockPathBtn.Size = new System.Drawing.Size(26, 21);
            this._uiLockPathBtn.TabIndex = 4;
            this._uiLockPathBtn.Enabled = false;
            this._uiTooltip.SetToolTip(this._uiLockPathBtn, "Lock selected path to prevent from moving it\r\naccidentally with your mouse.");
            this._uiLockPathBtn.Click += new System.EventHandler(this.OnLockPathBtnClick);
            // 
            // _uiPropPathToCurentBtn
            // 
            this._uiPropPathToCurentBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiPropPathToCurentBtn.Image = resources.GetObject("_uiPropPathToCurentBtn.Image") as System.Drawing.Image;
            this._uiPropPathToCurentBtn.Location = new System.Drawing.Point(36, 245);
            this._uiPropPathToCurentBtn.Name = "_uiPropPathToCurentBtn";
            this._uiPropPathToCurentBtn.Size = new System.Drawing.Size(26, 21);
            this._uiPropPathToCurentBtn.TabIndex = 3;
            this._uiPropPathToCurentBtn.Enabled = false;
            this._uiTooltip.SetToolTip(this._uiPropPathToCurentBtn, "Apply selected path to the current image. This can help if \r\nyou need to remove a certain artifact from several images\r\nusing the same path.");
            this._uiPropPathToCurentBtn.Click += new System.EventHandler(this.OnPropagatePathToCurrentBtnClick);
            // 
            // _uiPropPathToAllBtn
            // 
            this._uiPropPathToAllBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiPropPathToAllBtn.Image = resources.GetObject("_uiPropPathToAllBtn.Image") as System.Drawing.Image;
            this._uiPropPathToAllBtn.Location = new System.Drawing.Point(64, 245);
            this._uiPropPathToAllBtn.Name = "_uiPropPathToAllBtn";
            this._uiPropPathToAllBtn.Size = new System.Drawing.Size(24, 21);
            this._uiPropPathToAllBtn.TabIndex = 33;
            this._uiPropPathToAllBtn.Enabled = false;
            this._uiTooltip.SetToolTip(this._uiPropPathToAllBtn, "Apply selected path to all images.");
            this._uiPropPathToAllBtn.Click += new System.EventHandler(this.OnPropagatePathToAllBtnClick);
            // 
            // _uiInversePathBtn
            // 
            this._uiInversePathBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiInversePathBtn.Image = resources.GetObject("_uiInversePathBtn.Image") as System.Drawing.Image;
            this._uiInversePathBtn.Location = new System.Drawing.Point(8, 245);
            this._uiInversePathBtn.Name = "_uiInversePathBtn";
            this._uiInversePathBtn.Size = new System.Drawing.Size(26, 21);
            this._uiInversePathBtn.TabIndex = 2;
            this._uiTooltip.SetToolTip(this._uiInversePathBtn, "Inverse selected path.");
            this._uiInversePathBtn.Enabled = false;
            this._uiInversePathBtn.Click += new System.EventHandler(this.OnInversePathBtnClick);
            // 
            // _uiDeletePathBtn
            // 
            this._uiDeletePathBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiDeletePathBtn.Image = Spotter.Properties.Resources.cross_script;
            this._uiDeletePathBtn.Location = new System.Drawing.Point(118, 245);
            this._uiDeletePathBtn.Name = "_uiDeletePathBtn";
            this._uiDeletePathBtn.Size = new System.Drawing.Size(26, 21);
            this._uiDeletePathBtn.TabIndex = 5;
            this._uiDeletePathBtn.Enabled = false;
            this._uiTooltip.SetToolTip(this._uiDeletePathBtn, "Delete selected path.");
            this._uiDeletePathBtn.Click += new System.EventHandler(this.OnDeletePathBtnClick);
            // 
            // _uiPathList
            // 
            this._uiPathList.AutoArrange = false;
            this._uiPathList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiPathList.BackColor = ThemeHelpers.THEME.Color_ListViewBack;
            this._uiPathList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this._uiPathList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._uiPathList.HideSelection = false;
            this._uiPathList.LabelEdit = true;
            this._uiPathList.LabelWrap = false;
            this._uiPathList.LargeImageList = this._uiPathIconList;
            this._uiPathList.Location = new System.Drawing.Point(9, 55);
            this._uiPathList.MultiSelect = false;
            this._uiPathList.Name = "_uiPathList";
            this._uiPathList.Size = new System.Drawing.Size(211, 182);
            this._uiPathList.SmallImageList = this._uiPathIconList;
            this._uiPathList.TabIndex = 1;
            this._uiTooltip.SetToolTip(this._uiPathList, "Each path can consist of multiple selections that you complete by\r\nconnecting your selection start and end points. ");
            this._uiPathList.UseCompatibleStateImageBehavior = false;
            this._uiPathList.View = System.Windows.Forms.View.Details;
            this._uiPathList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.OnPathListItemNameChanged);
            this._uiPathList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnPathListItemSelectionChanged);
            this._uiPathList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnPathListMouseClick);
            this._uiPathList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnPathListDoubleMouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 190;
            // 
            // _uiPathIconList
            // 
            this._uiPathIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this._uiPathIconList.ImageSize = new System.Drawing.Size(16, 16);
            this._uiPathIconList.Images.Add(Spotter.Properties.Resources.layer_shape_polygon);
            this._uiPathIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _uiSimplePathBtn
            // 
            this._uiSimplePathBtn.Location = new System.Drawing.Point(9, 20);
            this._uiSimplePathBtn.Name = "_uiSimplePathBtn";
            this._uiSimplePathBtn.Size = new System.Drawing.Size(211, 29);
            this._uiSimplePathBtn.TabIndex = 0;
            this._uiSimplePathBtn.Enabled = false;
            this._uiSimplePathBtn.Text = "Start path";
            this._uiSimplePathBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTooltip.SetToolTip(this._uiSimplePathBtn, resources.GetString("_uiSimplePathBtn.ToolTip"));
            this._uiSimplePathBtn.UseVisualStyleBackColor = true;
            this._uiSimplePathBtn.Click += new System.EventHandler(this.OnSimplePathBtnClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._uiCropScaleLabel);
            this.groupBox2.Controls.Add(this._uiPlusCropMaxBtn);
            this.groupBox2.Controls.Add(this._uiCropReset);
            this.groupBox2.Controls.Add(this._uiCropFillColorLbl);
            this.groupBox2.Controls.Add(this._uiLockSlidersCheck);
            this.groupBox2.Controls.Add(this._uiBottomCropTrack);
            this.groupBox2.Controls.Add(this._uiTopCropTrack);
            this.groupBox2.Controls.Add(this._uiRightCropTrack);
            this.groupBox2.Controls.Add(this._uiLeftCropTrack);
            this.groupBox2.Location = new System.Drawing.Point(0, 99);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(229, 248);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Set crop and fill color";
            this._uiTooltip.SetToolTip(this.groupBox2, "Crop unwanted areas of your images or add more space to\r\nyour images for more balanced presentation. Crop is not \r\npermanently applied and can be adjusted further at any time.");
            // 
            // _uiCropScaleLabel
            // 
            this._uiCropScaleLabel.AutoSize = true;
            this._uiCropScaleLabel.Location = new System.Drawing.Point(167, 224);
            this._uiCropScaleLabel.Name = "_uiCropScaleLabel";
            this._uiCropScaleLabel.Size = new System.Drawing.Size(24, 18);
            this._uiCropScaleLabel.TabIndex = 7;
            this._uiCropScaleLabel.Text = "0.25";
            this._uiTooltip.SetToolTip(this._uiCropScaleLabel, "Available crop scale. Use the arrow button on the right\r\nto add available space for your crop. ");
            // 
            // _uiPlusCropMaxBtn
            // 
            this._uiPlusCropMaxBtn.Image = resources.GetObject("_uiPlusCropMaxBtn.Image") as System.Drawing.Image;
            this._uiPlusCropMaxBtn.Location = new System.Drawing.Point(198, 223);
            this._uiPlusCropMaxBtn.Margin = new System.Windows.Forms.Padding(0);
            this._uiPlusCropMaxBtn.Name = "_uiPlusCropMaxBtn";
            this._uiPlusCropMaxBtn.Size = new System.Drawing.Size(15, 15);
            this._uiPlusCropMaxBtn.TabIndex = 22;
            this._uiTooltip.SetToolTip(this._uiPlusCropMaxBtn, "Increase available cropping area.");
            this._uiPlusCropMaxBtn.Click += new System.EventHandler(this.OnPlusCropMaxBtnClick);
            // 
            // _uiCropReset
            // 
            this._uiCropReset.FlatAppearance.BorderSize = 0;
            this._uiCropReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiCropReset.Image = Spotter.Properties.Resources.border_outside;
            this._uiCropReset.Location = new System.Drawing.Point(102, 110);
            this._uiCropReset.Name = "_uiCropReset";
            this._uiCropReset.Size = new System.Drawing.Size(25, 23);
            this._uiCropReset.TabIndex = 5;
            this._uiTooltip.SetToolTip(this._uiCropReset, "Reset crop sliders and available crop scale.");
            this._uiCropReset.UseVisualStyleBackColor = true;
            this._uiCropReset.Click += new System.EventHandler(this.OnCropResetClick);
            // 
            // _uiCropFillColorLbl
            // 
            this._uiCropFillColorLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiCropFillColorLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiCropFillColorLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiCropFillColorLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiCropFillColorLbl.Enabled = false;
            this._uiCropFillColorLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiCropFillColorLbl.Location = new System.Drawing.Point(175, 17);
            this._uiCropFillColorLbl.Name = "_uiCropFillColorLbl";
            this._uiCropFillColorLbl.Size = new System.Drawing.Size(38, 22);
            this._uiCropFillColorLbl.TabIndex = 0;
            this._uiCropFillColorLbl.Text = "No Fill";
            this._uiCropFillColorLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTooltip.SetToolTip(this._uiCropFillColorLbl, "This color is used to fill empty spaces when crop is extended\r\nbeyond image area. It's also used to fill path selections that \r\nyou can create below.");
            this._uiCropFillColorLbl.Click += new System.EventHandler(this.OnCropFillLblClick);
            // 
            // _uiLockSlidersCheck
            // 
            this._uiLockSlidersCheck.AutoSize = true;
            this._uiLockSlidersCheck.Checked = true;
            this._uiLockSlidersCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._uiLockSlidersCheck.Enabled = false;
            this._uiLockSlidersCheck.Location = new System.Drawing.Point(8, 223);
            this._uiLockSlidersCheck.Name = "_uiLockSlidersCheck";
            this._uiLockSlidersCheck.Size = new System.Drawing.Size(82, 17);
            this._uiLockSlidersCheck.TabIndex = 6;
            this._uiLockSlidersCheck.Text = "Lock sliders";
            this._uiTooltip.SetToolTip(this._uiLockSlidersCheck, "Check here to move left-right or top-bottom sliders simultaneously.\r\nYou can press ALT on the keyboard to expand or contract\r\nboth sliders at the same time.");
            this._uiLockSlidersCheck.UseVisualStyleBackColor = true;
            // 
            // _uiBottomCropTrack
            // 
            this._uiBottomCropTrack.AutoSize = false;
            this._uiBottomCropTrack.Enabled = false;
            this._uiBottomCropTrack.Location = new System.Drawing.Point(104, 134);
            this._uiBottomCropTrack.Maximum = 100;
            this._uiBottomCropTrack.Minimum = -100;
            this._uiBottomCropTrack.Name = "_uiBottomCropTrack";
            this._uiBottomCropTrack.Orientation = System.Windows.Forms.Orientation.Vertical;
            this._uiBottomCropTrack.Size = new System.Drawing.Size(34, 85);
            this._uiBottomCropTrack.TabIndex = 4;
            this._uiBottomCropTrack.TickFrequency = 50;
            this._uiBottomCropTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiBottomCropTrack.Scroll += new System.EventHandler(this.OnBottomCropTrackScroll);
            // 
            // _uiTopCropTrack
            // 
            this._uiTopCropTrack.AutoSize = false;
            this._uiTopCropTrack.Enabled = false;
            this._uiTopCropTrack.Location = new System.Drawing.Point(104, 24);
            this._uiTopCropTrack.Maximum = 100;
            this._uiTopCropTrack.Minimum = -100;
            this._uiTopCropTrack.Name = "_uiTopCropTrack";
            this._uiTopCropTrack.Orientation = System.Windows.Forms.Orientation.Vertical;
            this._uiTopCropTrack.Size = new System.Drawing.Size(34, 85);
            this._uiTopCropTrack.TabIndex = 1;
            this._uiTopCropTrack.TickFrequency = 50;
            this._uiTopCropTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiTopCropTrack.Scroll += new System.EventHandler(this.OnTopCropTrackScroll);
            // 
            // _uiRightCropTrack
            // 
            this._uiRightCropTrack.AutoSize = false;
            this._uiRightCropTrack.Enabled = false;
            this._uiRightCropTrack.Location = new System.Drawing.Point(128, 112);
            this._uiRightCropTrack.Maximum = 100;
            this._uiRightCropTrack.Minimum = -100;
            this._uiRightCropTrack.Name = "_uiRightCropTrack";
            this._uiRightCropTrack.Size = new System.Drawing.Size(85, 26);
            this._uiRightCropTrack.TabIndex = 3;
            this._uiRightCropTrack.TickFrequency = 50;
            this._uiRightCropTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiRightCropTrack.Scroll += new System.EventHandler(this.OnRightCropTrackScroll);
            // 
            // _uiLeftCropTrack
            // 
            this._uiLeftCropTrack.AutoSize = false;
            this._uiLeftCropTrack.Enabled = false;
            this._uiLeftCropTrack.Location = new System.Drawing.Point(15, 112);
            this._uiLeftCropTrack.Maximum = 100;
            this._uiLeftCropTrack.Minimum = -100;
            this._uiLeftCropTrack.Name = "_uiLeftCropTrack";
            this._uiLeftCropTrack.Size = new System.Drawing.Size(85, 26);
            this._uiLeftCropTrack.TabIndex = 2;
            this._uiLeftCropTrack.TickFrequency = 50;
            this._uiLeftCropTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiLeftCropTrack.Scroll += new System.EventHandler(this.OnLeftCropTrackScroll);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._uiResizePercentLbl);
            this.groupBox1.Controls.Add(this._uiScaleTrack);
            this.groupBox1.Location = new System.Drawing.Point(0, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 79);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Resize images";
            this._uiTooltip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // _uiResizePercentLbl
            // 
            this._uiResizePercentLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiResizePercentLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiResizePercentLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiResizePercentLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiResizePercentLbl.Location = new System.Drawing.Point(175, 33);
            this._uiResizePercentLbl.Name = "_uiResizePercentLbl";
            this._uiResizePercentLbl.Size = new System.Drawing.Size(38, 22);
            this._uiResizePercentLbl.TabIndex = 0;
            this._uiResizePercentLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiScaleTrack
            // 
            this._uiScaleTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiScaleTrack.AutoSize = false;
            this._uiScaleTrack.Enabled = false;
            this._uiScaleTrack.Location = new System.Drawing.Point(8, 33);
            this._uiScaleTrack.Maximum = 100;
            this._uiScaleTrack.Minimum = 1;
            this._uiScaleTrack.Name = "_uiScaleTrack";
            this._uiScaleTrack.Size = new System.Drawing.Size(163, 28);
            this._uiScaleTrack.TabIndex = 1;
            this._uiScaleTrack.TickFrequency = 10;
            this._uiScaleTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiTooltip.SetToolTip(this._uiScaleTrack, "Percent of the original image size.");
            this._uiScaleTrack.Value = 100;
            this._uiScaleTrack.Scroll += new System.EventHandler(this.OnScaleTrackScroll);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this._uiPreviewEditsCheck);
            this.tabPage3.Controls.Add(this._uiApplyAllEditsCheck);
            this.tabPage3.Controls.Add(this.groupBox8);
            this.tabPage3.Controls.Add(this.groupBox7);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this._uiDiscardBtn);
            this.tabPage3.Controls.Add(this._uiApplyBtn);
            this.tabPage3.Location = new System.Drawing.Point(0, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(229, 687);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Filters";
            this.tabPage3.BackColor = ThemeHelpers.THEME.Color_MainWindowBack;
            // 
            // _uiPreviewEditsCheck
            // 
            this._uiPreviewEditsCheck.AutoSize = true;
            this._uiPreviewEditsCheck.Checked = true;
            this._uiPreviewEditsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._uiPreviewEditsCheck.Enabled = false;
            this._uiPreviewEditsCheck.Location = new System.Drawing.Point(16, 547);
            this._uiPreviewEditsCheck.Name = "_uiPreviewEditsCheck";
            this._uiPreviewEditsCheck.Size = new System.Drawing.Size(64, 17);
            this._uiPreviewEditsCheck.TabIndex = 5;
            this._uiPreviewEditsCheck.Text = "Preview";
            this._uiTooltip.SetToolTip(this._uiPreviewEditsCheck, "Turn real-time preview of all image filter effects on or off.");
            this._uiPreviewEditsCheck.UseVisualStyleBackColor = true;
            this._uiPreviewEditsCheck.CheckedChanged += new System.EventHandler(this.OnPreviewEditsCheckedChanged);
            // 
            // _uiApplyAllEditsCheck
            // 
            this._uiApplyAllEditsCheck.AutoSize = true;
            this._uiApplyAllEditsCheck.Checked = true;
            this._uiApplyAllEditsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._uiApplyAllEditsCheck.Enabled = false;
            this._uiApplyAllEditsCheck.Location = new System.Drawing.Point(16, 570);
            this._uiApplyAllEditsCheck.Name = "_uiApplyAllEditsCheck";
            this._uiApplyAllEditsCheck.Size = new System.Drawing.Size(148, 17);
            this._uiApplyAllEditsCheck.TabIndex = 6;
            this._uiApplyAllEditsCheck.Text = "Apply to all source images";
            this._uiTooltip.SetToolTip(this._uiApplyAllEditsCheck, "If not checked, the Apply to source image(s) button \r\nbelow will trigger an update to the current image only.");
            this._uiApplyAllEditsCheck.UseVisualStyleBackColor = true;
            this._uiApplyAllEditsCheck.CheckedChanged += new System.EventHandler(this.OnApplyAllEditsCheckChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this._uiBackColorWhiteLbl);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.label21);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this._uiLevelsWhitesLbl);
            this.groupBox8.Controls.Add(this._uiLevelsWhitesTrack);
            this.groupBox8.Controls.Add(this._uiLevelsMidLbl);
            this.groupBox8.Controls.Add(this._uiLevelsMidTrack);
            this.groupBox8.Controls.Add(this._uiLevelsBlacksLbl);
            this.groupBox8.Controls.Add(this._uiLevelsBlacksTrack);
            this.groupBox8.Location = new System.Drawing.Point(0, 289);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(229, 140);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Input levels";
            this._uiTooltip.SetToolTip(this.groupBox8, "Image input levels. Filters are not permanently applied to original images \r\nunless Apply to source image(s) is selected below. They will still apply \r\nto the output images on publish.\r\n");
            // 
            // _uiBackColorWhiteLbl
            // 
            this._uiBackColorWhiteLbl.BackColor = System.Drawing.Color.White;
            this._uiBackColorWhiteLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiBackColorWhiteLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiBackColorWhiteLbl.Location = new System.Drawing.Point(8, 121);
            this._uiBackColorWhiteLbl.Name = "_uiBackColorWhiteLbl";
            this._uiBackColorWhiteLbl.Size = new System.Drawing.Size(12, 12);
            this._uiBackColorWhiteLbl.TabIndex = 0;
            this._uiTooltip.SetToolTip(this._uiBackColorWhiteLbl, "Check to either highlight all image areas that are non-white or \r\ncheck one more time to highlight all image areas that are white.");
            this._uiBackColorWhiteLbl.Click += new System.EventHandler(this.OnBackColorWhiteLblClick);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(7, 96);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(43, 13);
            this.label22.TabIndex = 7;
            this.label22.Text = "Whites:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(13, 62);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 13);
            this.label21.TabIndex = 4;
            this.label21.Text = "Greys:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(9, 30);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 13);
            this.label20.TabIndex = 1;
            this.label20.Text = "Blacks:";
            // 
            // _uiLevelsWhitesLbl
            // 
            this._uiLevelsWhitesLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiLevelsWhitesLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiLevelsWhitesLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiLevelsWhitesLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiLevelsWhitesLbl.Location = new System.Drawing.Point(167, 96);
            this._uiLevelsWhitesLbl.Name = "_uiLevelsWhitesLbl";
            this._uiLevelsWhitesLbl.Size = new System.Drawing.Size(38, 22);
            this._uiLevelsWhitesLbl.TabIndex = 9;
            this._uiLevelsWhitesLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiLevelsWhitesTrack
            // 
            this._uiLevelsWhitesTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiLevelsWhitesTrack.AutoSize = false;
            this._uiLevelsWhitesTrack.Enabled = false;
            this._uiLevelsWhitesTrack.Location = new System.Drawing.Point(50, 96);
            this._uiLevelsWhitesTrack.Maximum = 255;
            this._uiLevelsWhitesTrack.Minimum = 2;
            this._uiLevelsWhitesTrack.Name = "_uiLevelsWhitesTrack";
            this._uiLevelsWhitesTrack.Size = new System.Drawing.Size(113, 28);
            this._uiLevelsWhitesTrack.TabIndex = 8;
            this._uiLevelsWhitesTrack.TickFrequency = 17;
            this._uiLevelsWhitesTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiTooltip.SetToolTip(this._uiLevelsWhitesTrack, "Move slider to the left for more pronounced light-colored areas (highlights).");
            this._uiLevelsWhitesTrack.Value = 255;
            this._uiLevelsWhitesTrack.Scroll += new System.EventHandler(this.OnLevelsWhitesTrackScroll);
            // 
            // _uiLevelsMidLbl
            // 
            this._uiLevelsMidLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiLevelsMidLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiLevelsMidLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiLevelsMidLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiLevelsMidLbl.Location = new System.Drawing.Point(167, 62);
            this._uiLevelsMidLbl.Name = "_uiLevelsMidLbl";
            this._uiLevelsMidLbl.Size = new System.Drawing.Size(38, 22);
            this._uiLevelsMidLbl.TabIndex = 6;
            this._uiLevelsMidLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiLevelsMidTrack
            // 
            this._uiLevelsMidTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiLevelsMidTrack.AutoSize = false;
            this._uiLevelsMidTrack.Enabled = false;
            this._uiLevelsMidTrack.Location = new System.Drawing.Point(50, 62);
            this._uiLevelsMidTrack.Maximum = 255;
            this._uiLevelsMidTrack.Minimum = 2;
            this._uiLevelsMidTrack.Name = "_uiLevelsMidTrack";
            this._uiLevelsMidTrack.Size = new System.Drawing.Size(113, 28);
            this._uiLevelsMidTrack.TabIndex = 5;
            this._uiLevelsMidTrack.TickFrequency = 17;
            this._uiLevelsMidTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiTooltip.SetToolTip(this._uiLevelsMidTrack, "Move slider left or right to darken or lightten image midtones.");
            this._uiLevelsMidTrack.Value = 129;
            this._uiLevelsMidTrack.Scroll += new System.EventHandler(this.OnLevelsMidTrackScroll);
            // 
            // _uiLevelsBlacksLbl
            // 
            this._uiLevelsBlacksLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiLevelsBlacksLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiLevelsBlacksLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiLevelsBlacksLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiLevelsBlacksLbl.Location = new System.Drawing.Point(167, 28);
            this._uiLevelsBlacksLbl.Name = "_uiLevelsBlacksLbl";
            this._uiLevelsBlacksLbl.Size = new System.Drawing.Size(38, 22);
            this._uiLevelsBlacksLbl.TabIndex = 3;
            this._uiLevelsBlacksLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiLevelsBlacksTrack
            // 
            this._uiLevelsBlacksTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiLevelsBlacksTrack.AutoSize = false;
            this._uiLevelsBlacksTrack.Enabled = false;
            this._uiLevelsBlacksTrack.Location = new System.Drawing.Point(50, 28);
            this._uiLevelsBlacksTrack.Maximum = 254;
            this._uiLevelsBlacksTrack.Minimum = 1;
            this._uiLevelsBlacksTrack.Name = "_uiLevelsBlacksTrack";
            this._uiLevelsBlacksTrack.Size = new System.Drawing.Size(113, 28);
            this._uiLevelsBlacksTrack.TabIndex = 2;
            this._uiLevelsBlacksTrack.TickFrequency = 17;
            this._uiLevelsBlacksTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiTooltip.SetToolTip(this._uiLevelsBlacksTrack, "Move slider to the right for more pronounced dark-colored areas (shadows).");
            this._uiLevelsBlacksTrack.Value = 1;
            this._uiLevelsBlacksTrack.Scroll += new System.EventHandler(this.OnLevelsBlacksTrackScroll);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this._uiColorBlueLbl);
            this.groupBox7.Controls.Add(this._uiColorBlueTrack);
            this.groupBox7.Controls.Add(this._uiColorGreenLbl);
            this.groupBox7.Controls.Add(this._uiColorGreenTrack);
            this.groupBox7.Controls.Add(this._uiColorRedLbl);
            this.groupBox7.Controls.Add(this._uiColorRedTrack);
            this.groupBox7.Location = new System.Drawing.Point(0, 140);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(229, 140);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Color";
            this._uiTooltip.SetToolTip(this.groupBox7, "Image color balance. Filters are not permanently applied to original images \r\nunless Apply to source image(s) is selected below. They will still apply \r\nto the output images on publish.\r\n");
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 97);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "Blue:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 63);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(39, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "Green:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(23, 29);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(30, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Red:";
            // 
            // _uiColorBlueLbl
            // 
            this._uiColorBlueLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiColorBlueLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiColorBlueLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiColorBlueLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiColorBlueLbl.ForeColor = System.Drawing.Color.Blue;
            this._uiColorBlueLbl.Location = new System.Drawing.Point(167, 96);
            this._uiColorBlueLbl.Name = "_uiColorBlueLbl";
            this._uiColorBlueLbl.Size = new System.Drawing.Size(38, 22);
            this._uiColorBlueLbl.TabIndex = 8;
            this._uiColorBlueLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiColorBlueTrack
            // 
            this._uiColorBlueTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiColorBlueTrack.AutoSize = false;
            this._uiColorBlueTrack.Enabled = false;
            this._uiColorBlueTrack.Location = new System.Drawing.Point(50, 96);
            this._uiColorBlueTrack.Maximum = 50;
            this._uiColorBlueTrack.Minimum = -50;
            this._uiColorBlueTrack.Name = "_uiColorBlueTrack";
            this._uiColorBlueTrack.Size = new System.Drawing.Size(113, 28);
            this._uiColorBlueTrack.TabIndex = 7;
            this._uiColorBlueTrack.TickFrequency = 10;
            this._uiColorBlueTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiColorBlueTrack.Scroll += new System.EventHandler(this.OnColorBlueTrackScroll);
            // 
            // _uiColorGreenLbl
            // 
            this._uiColorGreenLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiColorGreenLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiColorGreenLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiColorGreenLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiColorGreenLbl.ForeColor = System.Drawing.Color.Green;
            this._uiColorGreenLbl.Location = new System.Drawing.Point(167, 62);
            this._uiColorGreenLbl.Name = "_uiColorGreenLbl";
            this._uiColorGreenLbl.Size = new System.Drawing.Size(38, 22);
            this._uiColorGreenLbl.TabIndex = 5;
            this._uiColorGreenLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiColorGreenTrack
            // 
            this._uiColorGreenTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiColorGreenTrack.AutoSize = false;
            this._uiColorGreenTrack.Enabled = false;
            this._uiColorGreenTrack.Location = new System.Drawing.Point(50, 62);
            this._uiColorGreenTrack.Maximum = 50;
            this._uiColorGreenTrack.Minimum = -50;
            this._uiColorGreenTrack.Name = "_uiColorGreenTrack";
            this._uiColorGreenTrack.Size = new System.Drawing.Size(113, 28);
            this._uiColorGreenTrack.TabIndex = 4;
            this._uiColorGreenTrack.TickFrequency = 10;
            this._uiColorGreenTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiColorGreenTrack.Scroll += new System.EventHandler(this.OnColorGreenTrackScroll);
            // 
            // _uiColorRedLbl
            // 
            this._uiColorRedLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiColorRedLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiColorRedLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiColorRedLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiColorRedLbl.ForeColor = System.Drawing.Color.Red;
            this._uiColorRedLbl.Location = new System.Drawing.Point(167, 28);
            this._uiColorRedLbl.Name = "_uiColorRedLbl";
            this._uiColorRedLbl.Size = new System.Drawing.Size(38, 22);
            this._uiColorRedLbl.TabIndex = 2;
            this._uiColorRedLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiColorRedTrack
            // 
            this._uiColorRedTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiColorRedTrack.AutoSize = false;
            this._uiColorRedTrack.Enabled = false;
            this._uiColorRedTrack.Location = new System.Drawing.Point(50, 28);
            this._uiColorRedTrack.Maximum = 50;
            this._uiColorRedTrack.Minimum = -50;
            this._uiColorRedTrack.Name = "_uiColorRedTrack";
            this._uiColorRedTrack.Size = new System.Drawing.Size(113, 28);
            this._uiColorRedTrack.TabIndex = 1;
            this._uiColorRedTrack.TickFrequency = 10;
            this._uiColorRedTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiColorRedTrack.Scroll += new System.EventHandler(this.OnColorRedTrackScroll);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this._uiSharpnessPreviewCheck);
            this.groupBox6.Controls.Add(this._uiSharpnessLbl);
            this.groupBox6.Controls.Add(this._uiSharpnessTrack);
            this.groupBox6.Location = new System.Drawing.Point(0, 438);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(229, 86);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Sharpness";
            this._uiTooltip.SetToolTip(this.groupBox6, "Image sharpenss. Filters are not permanently applied to original images \r\nunless Apply to source image(s) is selected below. They will still apply \r\nto the output images on publish.");
            // 
            // _uiSharpnessPreviewCheck
            // 
            this._uiSharpnessPreviewCheck.AutoSize = true;
            this._uiSharpnessPreviewCheck.Checked = true;
            this._uiSharpnessPreviewCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._uiSharpnessPreviewCheck.Enabled = false;
            this._uiSharpnessPreviewCheck.Location = new System.Drawing.Point(16, 60);
            this._uiSharpnessPreviewCheck.Name = "_uiSharpnessPreviewCheck";
            this._uiSharpnessPreviewCheck.Size = new System.Drawing.Size(176, 17);
            this._uiSharpnessPreviewCheck.TabIndex = 2;
            this._uiSharpnessPreviewCheck.Text = "Real-time preview (can be slow)";
            this._uiTooltip.SetToolTip(this._uiSharpnessPreviewCheck, "Real-time preview of the sharpness filter effect can be very slow. \r\nUncheck here to disable the preview.");
            this._uiSharpnessPreviewCheck.UseVisualStyleBackColor = true;
            this._uiSharpnessPreviewCheck.CheckedChanged += new System.EventHandler(this.OnSharpnessPreviewCheckedChanged);
            // 
            // _uiSharpnessLbl
            // 
            this._uiSharpnessLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiSharpnessLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiSharpnessLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiSharpnessLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiSharpnessLbl.Location = new System.Drawing.Point(167, 22);
            this._uiSharpnessLbl.Name = "_uiSharpnessLbl";
            this._uiSharpnessLbl.Size = new System.Drawing.Size(38, 22);
            this._uiSharpnessLbl.TabIndex = 1;
            this._uiSharpnessLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiSharpnessTrack
            // 
            this._uiSharpnessTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiSharpnessTrack.AutoSize = false;
            this._uiSharpnessTrack.Enabled = false;
            this._uiSharpnessTrack.Location = new System.Drawing.Point(8, 22);
            this._uiSharpnessTrack.Maximum = 30;
            this._uiSharpnessTrack.Name = "_uiSharpnessTrack";
            this._uiSharpnessTrack.Size = new System.Drawing.Size(155, 28);
            this._uiSharpnessTrack.TabIndex = 0;
            this._uiSharpnessTrack.TickFrequency = 5;
            this._uiSharpnessTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiSharpnessTrack.Scroll += new System.EventHandler(this.OnSharpnessTrackScroll);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._uiContrastLbl);
            this.groupBox3.Controls.Add(this._uiContrastTrack);
            this.groupBox3.Location = new System.Drawing.Point(0, 74);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(229, 57);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Contrast";
            this._uiTooltip.SetToolTip(this.groupBox3, "Image contrast. Filters are not permanently applied to original images \r\nunless Apply to source image(s) is selected below. They will still apply \r\nto the output images on publish.");
            // 
            // _uiContrastLbl
            // 
            this._uiContrastLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiContrastLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiContrastLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiContrastLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiContrastLbl.Location = new System.Drawing.Point(167, 22);
            this._uiContrastLbl.Name = "_uiContrastLbl";
            this._uiContrastLbl.Size = new System.Drawing.Size(38, 22);
            this._uiContrastLbl.TabIndex = 1;
            this._uiContrastLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiContrastTrack
            // 
            this._uiContrastTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiContrastTrack.AutoSize = false;
            this._uiContrastTrack.Enabled = false;
            this._uiContrastTrack.Location = new System.Drawing.Point(8, 22);
            this._uiContrastTrack.Maximum = 50;
            this._uiContrastTrack.Minimum = -50;
            this._uiContrastTrack.Name = "_uiContrastTrack";
            this._uiContrastTrack.Size = new System.Drawing.Size(155, 28);
            this._uiContrastTrack.TabIndex = 0;
            this._uiContrastTrack.TickFrequency = 10;
            this._uiContrastTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiContrastTrack.Scroll += new System.EventHandler(this.OnContrastTrackScroll);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this._uiBrighnessLbl);
            this.groupBox5.Controls.Add(this._uiBrightnessTrack);
            this.groupBox5.Location = new System.Drawing.Point(0, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(229, 57);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Brightness";
            this._uiTooltip.SetToolTip(this.groupBox5, "Image brightness. Filters are not permanently applied to original images \r\nunless Apply to source image(s) is selected below. They will still apply \r\nto the output images on publish.");
            // 
            // _uiBrighnessLbl
            // 
            this._uiBrighnessLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiBrighnessLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiBrighnessLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiBrighnessLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiBrighnessLbl.Location = new System.Drawing.Point(167, 22);
            this._uiBrighnessLbl.Name = "_uiBrighnessLbl";
            this._uiBrighnessLbl.Size = new System.Drawing.Size(38, 22);
            this._uiBrighnessLbl.TabIndex = 1;
            this._uiBrighnessLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiBrightnessTrack
            // 
            this._uiBrightnessTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiBrightnessTrack.AutoSize = false;
            this._uiBrightnessTrack.Enabled = false;
            this._uiBrightnessTrack.Location = new System.Drawing.Point(8, 22);
            this._uiBrightnessTrack.Maximum = 50;
            this._uiBrightnessTrack.Minimum = -50;
            this._uiBrightnessTrack.Name = "_uiBrightnessTrack";
            this._uiBrightnessTrack.Size = new System.Drawing.Size(155, 28);
            this._uiBrightnessTrack.TabIndex = 0;
            this._uiBrightnessTrack.TickFrequency = 10;
            this._uiBrightnessTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiBrightnessTrack.Scroll += new System.EventHandler(this.OnBrightnessTrackScroll);
            // 
            // _uiDiscardBtn
            // 
            this._uiDiscardBtn.Enabled = false;
            this._uiDiscardBtn.Location = new System.Drawing.Point(14, 633);
            this._uiDiscardBtn.Name = "_uiDiscardBtn";
            this._uiDiscardBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiDiscardBtn.Size = new System.Drawing.Size(201, 29);
            this._uiDiscardBtn.TabIndex = 8;
            this._uiDiscardBtn.Text = "Discard all filters";
            this._uiDiscardBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTooltip.SetToolTip(this._uiDiscardBtn, "Discard any active filters.");
            this._uiDiscardBtn.UseVisualStyleBackColor = true;
            this._uiDiscardBtn.Click += new System.EventHandler(this.OnDiscardBtnClick);
            // 
            // _uiApplyBtn
            // 
            this._uiApplyBtn.Enabled = false;
            this._uiApplyBtn.Location = new System.Drawing.Point(14, 601);
            this._uiApplyBtn.Name = "_uiApplyBtn";
            this._uiApplyBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiApplyBtn.Size = new System.Drawing.Size(201, 29);
            this._uiApplyBtn.TabIndex = 7;
            this._uiApplyBtn.Text = "Apply to source image(s)";
            this._uiApplyBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTooltip.SetToolTip(this._uiApplyBtn, resources.GetString("_uiApplyBtn.ToolTip"));
            this._uiApplyBtn.UseVisualStyleBackColor = true;
            this._uiApplyBtn.Click += new System.EventHandler(this.OnApplyBtnClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this._uiHideMarksCheck);
            this.tabPage2.Controls.Add(this._uiDisableMarkCheck);
            this.tabPage2.Location = new System.Drawing.Point(0, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(229, 687);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Canvas";
            this.tabPage2.BackColor = ThemeHelpers.THEME.Color_MainWindowBack;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this._uiMarkImageNewBtn);
            this.groupBox9.Controls.Add(this._uiImageMarkPicBox);
            this.groupBox9.Location = new System.Drawing.Point(0, 417);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(229, 171);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Image watermarks";
            this._uiTooltip.SetToolTip(this.groupBox9, resources.GetString("groupBox9.ToolTip"));
            // 
            // _uiMarkImageNewBtn
            // 
            this._uiMarkImageNewBtn.Location = new System.Drawing.Point(9, 134);
            this._uiMarkImageNewBtn.Name = "_uiMarkImageNewBtn";
            this._uiMarkImageNewBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiMarkImageNewBtn.Size = new System.Drawing.Size(211, 29);
            this._uiMarkImageNewBtn.TabIndex = 0;
            this._uiMarkImageNewBtn.Text = "Add new image watermark";
            this._uiMarkImageNewBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTooltip.SetToolTip(this._uiMarkImageNewBtn, "Click \"Add new...\" to load an existing watermark \r\nimage from your hard-drive. \r\n\r\nTo edit an existing watermark, just select it with\r\nyour mouse on the left pane.");
            this._uiMarkImageNewBtn.UseVisualStyleBackColor = true;
            this._uiMarkImageNewBtn.Click += new System.EventHandler(this.OnAddNewImageMarkClick);
            // 
            // _uiImageMarkPicBox
            // 
            this._uiImageMarkPicBox.Location = new System.Drawing.Point(9, 25);
            this._uiImageMarkPicBox.Name = "_uiImageMarkPicBox";
            this._uiImageMarkPicBox.Size = new System.Drawing.Size(211, 103);
            this._uiImageMarkPicBox.TabIndex = 0;
            this._uiImageMarkPicBox.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._uiMarkAngleLbl);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this._uiMarkRotateTrack);
            this.groupBox4.Controls.Add(this._uiMarkTextNewBtn);
            this.groupBox4.Controls.Add(this._uiMarkFontBtn);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this._uiMarkBlurLbl);
            this.groupBox4.Controls.Add(this._uiMarkBrdLbl);
            this.groupBox4.Controls.Add(this._uiMarkSizeLbl);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this._uiMarkBlurTrack);
            this.groupBox4.Controls.Add(this._uiMarkBrdColorLbl);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this._uiMarkBrdFillTrack);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this._uiMarkBrdTrack);
            this.groupBox4.Controls.Add(this._uiMarkColorLbl);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this._uiMarkFillTrack);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this._uiMarkSizeTrack);
            this.groupBox4.Controls.Add(this._uiMarkEdit);
            this.groupBox4.Location = new System.Drawing.Point(0, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(229, 398);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Text watermarks";
            this._uiTooltip.SetToolTip(this.groupBox4, "Create one or more text watermarks to protect your images. \r\nWatermarks are permanently applied to the output (published) \r\nimages but can be always updated or removed\r\ninside your SpotEditor project.");
            // 
            // _uiMarkAngleLbl
            // 
            this._uiMarkAngleLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkAngleLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiMarkAngleLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiMarkAngleLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiMarkAngleLbl.Location = new System.Drawing.Point(164, 350);
            this._uiMarkAngleLbl.Name = "_uiMarkAngleLbl";
            this._uiMarkAngleLbl.Size = new System.Drawing.Size(38, 22);
            this._uiMarkAngleLbl.TabIndex = 21;
            this._uiMarkAngleLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(33, 353);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = "Rotate:";
            // 
            // _uiMarkRotateTrack
            // 
            this._uiMarkRotateTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkRotateTrack.AutoSize = false;
            this._uiMarkRotateTrack.Enabled = false;
            this._uiMarkRotateTrack.LargeChange = 1;
            this._uiMarkRotateTrack.Location = new System.Drawing.Point(79, 351);
            this._uiMarkRotateTrack.Maximum = 360;
            this._uiMarkRotateTrack.Name = "_uiMarkRotateTrack";
            this._uiMarkRotateTrack.Size = new System.Drawing.Size(84, 28);
            this._uiMarkRotateTrack.TabIndex = 20;
            this._uiMarkRotateTrack.TickFrequency = 72;
            this._uiMarkRotateTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiMarkRotateTrack.Scroll += new System.EventHandler(this.OnTextMarkRotateTrackScroll);
            // 
            // _uiMarkTextNewBtn
            // 
            this._uiMarkTextNewBtn.Location = new System.Drawing.Point(9, 118);
            this._uiMarkTextNewBtn.Name = "_uiMarkTextNewBtn";
            this._uiMarkTextNewBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiMarkTextNewBtn.Size = new System.Drawing.Size(211, 29);
            this._uiMarkTextNewBtn.TabIndex = 1;
            this._uiMarkTextNewBtn.Text = "Add new text watermark";
            this._uiMarkTextNewBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiTooltip.SetToolTip(this._uiMarkTextNewBtn, resources.GetString("_uiMarkTextNewBtn.ToolTip"));
            this._uiMarkTextNewBtn.UseVisualStyleBackColor = true;
            this._uiMarkTextNewBtn.Click += new System.EventHandler(this.OnAddNewTextMarkClick);
            // 
            // _uiMarkFontBtn
            // 
            this._uiMarkFontBtn.LinkColor = System.Drawing.SystemColors.ControlText;
            this._uiMarkFontBtn.Location = new System.Drawing.Point(84, 171);
            this._uiMarkFontBtn.Name = "_uiMarkFontBtn";
            this._uiMarkFontBtn.Size = new System.Drawing.Size(118, 20);
            this._uiMarkFontBtn.TabIndex = 3;
            this._uiMarkFontBtn.TabStop = true;
            this._uiMarkFontBtn.Text = "Select font";
            this._uiMarkFontBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnTextMarkFontBtnLinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 171);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Text Font:";
            // 
            // _uiMarkBlurLbl
            // 
            this._uiMarkBlurLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkBlurLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiMarkBlurLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiMarkBlurLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiMarkBlurLbl.Location = new System.Drawing.Point(164, 320);
            this._uiMarkBlurLbl.Name = "_uiMarkBlurLbl";
            this._uiMarkBlurLbl.Size = new System.Drawing.Size(38, 22);
            this._uiMarkBlurLbl.TabIndex = 18;
            this._uiMarkBlurLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiMarkBrdLbl
            // 
            this._uiMarkBrdLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkBrdLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiMarkBrdLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiMarkBrdLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiMarkBrdLbl.Location = new System.Drawing.Point(165, 258);
            this._uiMarkBrdLbl.Name = "_uiMarkBrdLbl";
            this._uiMarkBrdLbl.Size = new System.Drawing.Size(38, 22);
            this._uiMarkBrdLbl.TabIndex = 12;
            this._uiMarkBrdLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiMarkSizeLbl
            // 
            this._uiMarkSizeLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkSizeLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiMarkSizeLbl.Cursor = System.Windows.Forms.Cursors.Default;
            this._uiMarkSizeLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiMarkSizeLbl.Location = new System.Drawing.Point(165, 196);
            this._uiMarkSizeLbl.Name = "_uiMarkSizeLbl";
            this._uiMarkSizeLbl.Size = new System.Drawing.Size(38, 22);
            this._uiMarkSizeLbl.TabIndex = 6;
            this._uiMarkSizeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 323);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Border Blur:";
            // 
            // _uiMarkBlurTrack
            // 
            this._uiMarkBlurTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkBlurTrack.AutoSize = false;
            this._uiMarkBlurTrack.Enabled = false;
            this._uiMarkBlurTrack.Location = new System.Drawing.Point(79, 321);
            this._uiMarkBlurTrack.Maximum = 255;
            this._uiMarkBlurTrack.Name = "_uiMarkBlurTrack";
            this._uiMarkBlurTrack.Size = new System.Drawing.Size(84, 28);
            this._uiMarkBlurTrack.TabIndex = 17;
            this._uiMarkBlurTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiMarkBlurTrack.TickFrequency = 51;
            this._uiMarkBlurTrack.Value = 1;
            this._uiMarkBlurTrack.Scroll += new System.EventHandler(this.OnTextMarkBlurTrackScroll);
            // 
            // _uiMarkBrdColorLbl
            // 
            this._uiMarkBrdColorLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkBrdColorLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiMarkBrdColorLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiMarkBrdColorLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiMarkBrdColorLbl.Enabled = false;
            this._uiMarkBrdColorLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiMarkBrdColorLbl.Location = new System.Drawing.Point(165, 289);
            this._uiMarkBrdColorLbl.Name = "_uiMarkBrdColorLbl";
            this._uiMarkBrdColorLbl.Size = new System.Drawing.Size(38, 22);
            this._uiMarkBrdColorLbl.TabIndex = 15;
            this._uiMarkBrdColorLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiMarkBrdColorLbl.Click += new System.EventHandler(this.OnTextMarkBrdColorLblClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 293);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Border Fill:";
            // 
            // _uiMarkBrdFillTrack
            // 
            this._uiMarkBrdFillTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkBrdFillTrack.AutoSize = false;
            this._uiMarkBrdFillTrack.Enabled = false;
            this._uiMarkBrdFillTrack.Location = new System.Drawing.Point(79, 291);
            this._uiMarkBrdFillTrack.Maximum = 255;
            this._uiMarkBrdFillTrack.Name = "_uiMarkBrdFillTrack";
            this._uiMarkBrdFillTrack.Size = new System.Drawing.Size(84, 28);
            this._uiMarkBrdFillTrack.TabIndex = 14;
            this._uiMarkBrdFillTrack.TickFrequency = 51;
            this._uiMarkBrdFillTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiMarkBrdFillTrack.Value = 1;
            this._uiMarkBrdFillTrack.Scroll += new System.EventHandler(this.OnTextMarkBrdFillTrackScroll);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(31, 262);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Border:";
            // 
            // _uiMarkBrdTrack
            // 
            this._uiMarkBrdTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkBrdTrack.AutoSize = false;
            this._uiMarkBrdTrack.Enabled = false;
            this._uiMarkBrdTrack.Location = new System.Drawing.Point(79, 259);
            this._uiMarkBrdTrack.Maximum = 40;
            this._uiMarkBrdTrack.Name = "_uiMarkBrdTrack";
            this._uiMarkBrdTrack.Size = new System.Drawing.Size(84, 28);
            this._uiMarkBrdTrack.TabIndex = 11;
            this._uiMarkBrdTrack.TickFrequency = 8;
            this._uiMarkBrdTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiMarkBrdTrack.Scroll += new System.EventHandler(this.OnTextMarkBrdTrackScroll);
            // 
            // _uiMarkColorLbl
            // 
            this._uiMarkColorLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkColorLbl.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiMarkColorLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiMarkColorLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiMarkColorLbl.Enabled = false;
            this._uiMarkColorLbl.Font = new System.Drawing.Font("Helvetica Regular", 7F);
            this._uiMarkColorLbl.Location = new System.Drawing.Point(165, 227);
            this._uiMarkColorLbl.Name = "_uiMarkColorLbl";
            this._uiMarkColorLbl.Size = new System.Drawing.Size(38, 22);
            this._uiMarkColorLbl.TabIndex = 9;
            this._uiMarkColorLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiMarkColorLbl.Click += new System.EventHandler(this.OnTextMarkColorLblClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 231);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Text Fill:";
            // 
            // _uiMarkFillTrack
            // 
            this._uiMarkFillTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkFillTrack.AutoSize = false;
            this._uiMarkFillTrack.Enabled = false;
            this._uiMarkFillTrack.Location = new System.Drawing.Point(79, 229);
            this._uiMarkFillTrack.Maximum = 255;
            this._uiMarkFillTrack.Name = "_uiMarkFillTrack";
            this._uiMarkFillTrack.Size = new System.Drawing.Size(84, 28);
            this._uiMarkFillTrack.TabIndex = 8;
            this._uiMarkFillTrack.TickFrequency = 51;
            this._uiMarkFillTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiMarkFillTrack.Value = 1;
            this._uiMarkFillTrack.Scroll += new System.EventHandler(this.OnTextMarkFillTrackScroll);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 200);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Text Size:";
            // 
            // _uiMarkSizeTrack
            // 
            this._uiMarkSizeTrack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiMarkSizeTrack.AutoSize = false;
            this._uiMarkSizeTrack.Enabled = false;
            this._uiMarkSizeTrack.Location = new System.Drawing.Point(79, 199);
            this._uiMarkSizeTrack.Maximum = 200;
            this._uiMarkSizeTrack.Minimum = 1;
            this._uiMarkSizeTrack.Name = "_uiMarkSizeTrack";
            this._uiMarkSizeTrack.Size = new System.Drawing.Size(84, 28);
            this._uiMarkSizeTrack.TabIndex = 5;
            this._uiMarkSizeTrack.TickFrequency = 40;
            this._uiMarkSizeTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this._uiMarkSizeTrack.Value = 1;
            this._uiMarkSizeTrack.Scroll += new System.EventHandler(this.OnTextMarkSizeTrackScroll);
            // 
            // _uiMarkEdit
            // 
            this._uiMarkEdit.Location = new System.Drawing.Point(9, 27);
            this._uiMarkEdit.Multiline = true;
            this._uiMarkEdit.Name = "_uiMarkEdit";
            this._uiMarkEdit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._uiMarkEdit.Size = new System.Drawing.Size(211, 85);
            this._uiMarkEdit.TabIndex = 0;
            this._uiMarkEdit.BackColor = ThemeHelpers.THEME.Color_ListViewBack;
            this._uiMarkEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnTextMarkEditKeyUp);
            this._uiMarkEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnMarkEditKeyUp);
            // 
            // _uiHideMarksCheck
            // 
            this._uiHideMarksCheck.AutoSize = true;
            this._uiHideMarksCheck.Location = new System.Drawing.Point(8, 637);
            this._uiHideMarksCheck.Name = "_uiHideMarksCheck";
            this._uiHideMarksCheck.Size = new System.Drawing.Size(126, 17);
            this._uiHideMarksCheck.TabIndex = 3;
            this._uiHideMarksCheck.Text = "Hide all canvas items";
            this._uiTooltip.SetToolTip(this._uiHideMarksCheck, "Hide all watermarks inside SpotEditor project. If checked, \r\nthe watermarks will not be applied to your output images\r\non project publish.");
            this._uiHideMarksCheck.UseVisualStyleBackColor = true;
            this._uiHideMarksCheck.CheckedChanged += new System.EventHandler(this.OnHideAllMarksCheckedChanged);
            // 
            // _uiDisableMarkCheck
            // 
            this._uiDisableMarkCheck.AutoSize = true;
            this._uiDisableMarkCheck.Location = new System.Drawing.Point(8, 615);
            this._uiDisableMarkCheck.Name = "_uiDisableMarkCheck";
            this._uiDisableMarkCheck.Size = new System.Drawing.Size(128, 17);
            this._uiDisableMarkCheck.TabIndex = 2;
            this._uiDisableMarkCheck.Text = "Lock all canvas items";
            this._uiTooltip.SetToolTip(this._uiDisableMarkCheck, "Check here to lock all watermarks to prevent from accidentally moving them\r\nwith your mouse inside SpotEditor.");
            this._uiDisableMarkCheck.UseVisualStyleBackColor = true;
            this._uiDisableMarkCheck.CheckedChanged += new System.EventHandler(this.OnTextDisableMarkCheckCheckedChanged);
            // 
            // _uiTabPageRow
            // 
            this._uiTabPageRow.BackColor = ThemeHelpers.THEME.Color_MainWindowBack;
            this._uiTabPageRow.Controls.Add(this._uiRowAddExtBtn);
            this._uiTabPageRow.Controls.Add(this._uiImgMoveDownBtn);
            this._uiTabPageRow.Controls.Add(this._uiImgSelectAllBtn);
            this._uiTabPageRow.Controls.Add(this._uiImgReplaceBtn);
            this._uiTabPageRow.Controls.Add(this._uiImgDeleteBtn);
            this._uiTabPageRow.Controls.Add(this._uiImgAddBtn);
            this._uiTabPageRow.Controls.Add(this._uiImgMoveUpBtn);
            this._uiTabPageRow.Controls.Add(this._uiRowSelectionGroup2);
            this._uiTabPageRow.Controls.Add(this._uiListView);
            this._uiTabPageRow.Location = new System.Drawing.Point(0, 25);
            this._uiTabPageRow.Name = "_uiTabPageRow";
            this._uiTabPageRow.Padding = new System.Windows.Forms.Padding(3);
            this._uiTabPageRow.Size = new System.Drawing.Size(229, 698);
            this._uiTabPageRow.TabIndex = 0;
            this._uiTabPageRow.Text = "Rows";
            // 
            // _uiRowAddExtBtn
            // 
            this._uiRowAddExtBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiRowAddExtBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiRowAddExtBtn.Image = Spotter.Properties.Resources.plus;
            this._uiRowAddExtBtn.Location = new System.Drawing.Point(0, 679);
            this._uiRowAddExtBtn.Name = "_uiRowAddExtBtn";
            this._uiRowAddExtBtn.Size = new System.Drawing.Size(26, 21);
            this._uiRowAddExtBtn.TabIndex = 2;
            this._uiRowAddExtBtn.Enabled = true;
            this._uiTooltip.SetToolTip(this._uiRowAddExtBtn, "Add new row(s)");
            this._uiRowAddExtBtn.Click += new System.EventHandler(this.OnRowAddBtnClick);
            // 
            // _uiImgMoveDownBtn
            // 
            this._uiImgMoveDownBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiImgMoveDownBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiImgMoveDownBtn.Image = Spotter.Properties.Resources.sort_down_1;
            this._uiImgMoveDownBtn.Location = new System.Drawing.Point(204, 679);
            this._uiImgMoveDownBtn.Name = "_uiImgMoveDownBtn";
            this._uiImgMoveDownBtn.Size = new System.Drawing.Size(26, 21);
            this._uiImgMoveDownBtn.TabIndex = 8;
            this._uiImgMoveDownBtn.Enabled = false;
            this._uiTooltip.SetToolTip(this._uiImgMoveDownBtn, "Move selected image(s) down");
            this._uiImgMoveDownBtn.Click += new System.EventHandler(this.OnRowImageMoveDownBtnClick);
            // 
            // _uiImgSelectAllBtn
            // 
            this._uiImgSelectAllBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiImgSelectAllBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiImgSelectAllBtn.Image = Spotter.Properties.Resources.layers_stack;
            this._uiImgSelectAllBtn.Location = new System.Drawing.Point(112, 679);
            this._uiImgSelectAllBtn.Name = "_uiImgSelectAllBtn";
            this._uiImgSelectAllBtn.Size = new System.Drawing.Size(26, 21);
            this._uiImgSelectAllBtn.TabIndex = 6;
            this._uiImgSelectAllBtn.Enabled = false;
            this._uiTooltip.SetToolTip(this._uiImgSelectAllBtn, "Select all images in this row");
            this._uiImgSelectAllBtn.Click += new System.EventHandler(this.OnRowImagesSelectAllBtnClick);
            // 
            // _uiImgReplaceBtn
            // 
            this._uiImgReplaceBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiImgReplaceBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiImgReplaceBtn.Image = Spotter.Properties.Resources.layer_arrow;
            this._uiImgReplaceBtn.Location = new System.Drawing.Point(56, 679);
            this._uiImgReplaceBtn.Name = "_uiImgReplaceBtn";
            this._uiImgReplaceBtn.Size = new System.Drawing.Size(26, 21);
            this._uiImgReplaceBtn.TabIndex = 4;
            this._uiImgReplaceBtn.Enabled = false;
            this._uiTooltip.SetToolTip(this._uiImgReplaceBtn, "Replace selected images");
            this._uiImgReplaceBtn.Click += new System.EventHandler(this.OnRowImagesReplaceBtnClick);
            // 
            // _uiImgDeleteBtn
            // 
            this._uiImgDeleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiImgDeleteBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiImgDeleteBtn.Image = Spotter.Properties.Resources.cross_script;
            this._uiImgDeleteBtn.Location = new System.Drawing.Point(84, 679);
            this._uiImgDeleteBtn.Name = "_uiImgDeleteBtn";
            this._uiImgDeleteBtn.Size = new System.Drawing.Size(26, 21);
            this._uiImgDeleteBtn.TabIndex = 5;
            this._uiImgDeleteBtn.Enabled = false;
            this._uiTooltip.SetToolTip(this._uiImgDeleteBtn, "Remove selected image(s) from this project. \r\nRemoved images will remain in project's images folder.");
            this._uiImgDeleteBtn.Click += new System.EventHandler(this.OnRowImagesDeleteBtnClick);
            // 
            // _uiImgAddBtn
            // 
            this._uiImgAddBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiImgAddBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiImgAddBtn.Image = Spotter.Properties.Resources.layer_plus;
            this._uiImgAddBtn.Location = new System.Drawing.Point(28, 679);
            this._uiImgAddBtn.Name = "_uiImgAddBtn";
            this._uiImgAddBtn.Size = new System.Drawing.Size(26, 21);
            this._uiImgAddBtn.TabIndex = 3;
            this._uiImgAddBtn.Enabled = false;
            this._uiTooltip.SetToolTip(this._uiImgAddBtn, "Add image(s) at the end of the sequence\r\nor after selected image in the list.");
            this._uiImgAddBtn.Click += new System.EventHandler(this.OnRowImageAddButtonClick);
            // 
            // _uiImgMoveUpBtn
            // 
            this._uiImgMoveUpBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._uiImgMoveUpBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiImgMoveUpBtn.Image = Spotter.Properties.Resources.sort_up_1;
            this._uiImgMoveUpBtn.Location = new System.Drawing.Point(176, 679);
            this._uiImgMoveUpBtn.Name = "_uiImgMoveUpBtn";
            this._uiImgMoveUpBtn.Size = new System.Drawing.Size(26, 21);
            this._uiImgMoveUpBtn.TabIndex = 7;
            this._uiImgMoveUpBtn.Enabled = false;
            this._uiTooltip.SetToolTip(this._uiImgMoveUpBtn, "Move selected image(s) up");
            this._uiImgMoveUpBtn.Click += new System.EventHandler(this.OnRowImageMoveUpBtnClick);
            // 
            // _uiRowSelectionGroup2
            // 
            this._uiRowSelectionGroup2.Controls.Add(this._uiStartStopMonBtn);
            this._uiRowSelectionGroup2.Controls.Add(this._uiMonFolderBtn);
            this._uiRowSelectionGroup2.Controls.Add(this._uiRowDeleteBtn);
            this._uiRowSelectionGroup2.Controls.Add(this._uiCurrRowCombo);
            this._uiRowSelectionGroup2.Location = new System.Drawing.Point(0, 0);
            this._uiRowSelectionGroup2.Name = "_uiRowSelectionGroup2";
            this._uiRowSelectionGroup2.Size = new System.Drawing.Size(213, 34);
            this._uiRowSelectionGroup2.TabIndex = 9;
            // 
            // _uiStartStopMonBtn
            // 
            this._uiStartStopMonBtn.Enabled = false;
            this._uiStartStopMonBtn.Image = Spotter.Properties.Resources.eye_half;
            this._uiStartStopMonBtn.Location = new System.Drawing.Point(194, 6);
            this._uiStartStopMonBtn.Name = "_uiStartStopMonBtn";
            this._uiStartStopMonBtn.Size = new System.Drawing.Size(21, 21);
            this._uiStartStopMonBtn.TabIndex = 3;
            this._uiTooltip.SetToolTip(this._uiStartStopMonBtn, "Start / stop folder monitor");
            this._uiStartStopMonBtn.Click += new System.EventHandler(this.OnStartStopMonBtnClick);
            // 
            // _uiMonFolderBtn
            // 
            this._uiMonFolderBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiMonFolderBtn.Image = Spotter.Properties.Resources.folder_open;
            this._uiMonFolderBtn.Location = new System.Drawing.Point(169, 6);
            this._uiMonFolderBtn.Name = "_uiMonFolderBtn";
            this._uiMonFolderBtn.Size = new System.Drawing.Size(21, 21);
            this._uiMonFolderBtn.TabIndex = 1;
            this._uiTooltip.SetToolTip(this._uiMonFolderBtn, "Select folder to monitor for new images");
            this._uiMonFolderBtn.Click += new System.EventHandler(this.OnMonFolderBtnClick);
            // 
            // _uiRowDeleteBtn
            // 
            this._uiRowDeleteBtn.Image = Spotter.Properties.Resources.cross_script;
            this._uiRowDeleteBtn.Location = new System.Drawing.Point(131, 6);
            this._uiRowDeleteBtn.Name = "_uiRowDeleteBtn";
            this._uiRowDeleteBtn.Size = new System.Drawing.Size(21, 21);
            this._uiRowDeleteBtn.TabIndex = 2;
            this._uiTooltip.SetToolTip(this._uiRowDeleteBtn, "Delete selected row");
            this._uiRowDeleteBtn.Click += new System.EventHandler(this.OnSelectedRowDeleteBtnClick);
            // 
            // _uiCurrRowCombo
            // 
            this._uiCurrRowCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiCurrRowCombo.FormattingEnabled = true;
            this._uiCurrRowCombo.Location = new System.Drawing.Point(0, 6);
            this._uiCurrRowCombo.Name = "_uiCurrRowCombo";
            this._uiCurrRowCombo.Size = new System.Drawing.Size(127, 21);
            this._uiCurrRowCombo.TabIndex = 0;
            this._uiCurrRowCombo.Enabled = false;
            this._uiTooltip.SetToolTip(this._uiCurrRowCombo, "Select current rows of imported images. This setting only \r\napplies inside SpotEditor while testing and editing images\r\nand hotspots. ");
            this._uiCurrRowCombo.SelectedIndexChanged += new System.EventHandler(this.OnCurrRowComboSelectedIndexChanged);
            // 
            // _uiListView
            // 
            this._uiListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._uiListView.BackColor = ThemeHelpers.THEME.Color_ImageListViewBack;
            this._uiListView.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this._uiListView.Enabled = false;
            this._uiListView.HideSelection = false;
            this._uiListView.LargeImageList = this._uiImageList;
            this._uiListView.Location = new System.Drawing.Point(0, 94);
            this._uiListView.Name = "_uiListView";
            this._uiListView.Size = new System.Drawing.Size(229, 570);
            this._uiListView.SmallImageList = this._uiImageList;
            this._uiListView.TabIndex = 1;
            this._uiListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnImageListMouseClick);
            this._uiTooltip.SetToolTip(this._uiListView, "Double click on any of the images\r\nto create a hot-spot label.");
            this._uiListView.UseCompatibleStateImageBehavior = false;
            this._uiListView.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            // 
            // _uiFontDlg
            // 
            this._uiFontDlg.AllowScriptChange = false;
            this._uiFontDlg.AllowSimulations = false;
            this._uiFontDlg.MaxSize = 200;
            // 
            // _uiTooltip
            // 
            this._uiTooltip.AutoPopDelay = 10000;
            this._uiTooltip.InitialDelay = 1500;
            this._uiTooltip.ReshowDelay = 1500;
            // 
            // ImagePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._uiTabControl);
            this.Name = "ImagePane";
            this.Size = new System.Drawing.Size(224, 722);
            this._uiTabControl.ResumeLayout(false);
            this._uiToolsTab.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiBottomCropTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiTopCropTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiRightCropTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiLeftCropTrack)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiScaleTrack)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiLevelsWhitesTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiLevelsMidTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiLevelsBlacksTrack)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiColorBlueTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiColorGreenTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiColorRedTrack)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiSharpnessTrack)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiContrastTrack)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiBrightnessTrack)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._uiImageMarkPicBox)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiMarkRotateTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMarkBlurTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMarkBrdFillTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMarkBrdTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMarkFillTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMarkSizeTrack)).EndInit();
            this._uiTabPageRow.ResumeLayout(false);
            this._uiRowSelectionGroup2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
