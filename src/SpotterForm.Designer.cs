namespace Spotter
{
	partial class SpotterForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpotterForm));
			this._uiFolderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
			this._uiSaveDialog = new System.Windows.Forms.SaveFileDialog();
			this._uiPicBoxContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteCurrentSpotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteCurrentPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.propagateCurrentSpotToAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.previousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.magnifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toggleOnOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.increaseZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.decreaseZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._uiPanesTabControl = new System.Windows.Forms.TabControl();
			this._uiUserInterfaceTab = new System.Windows.Forms.TabPage();
			this._uiInterfacePane = new UserInterfacePane();
			this._uiControlTab = new System.Windows.Forms.TabPage();
			this._uiControlPane = new ControlPane();
			this._uiHotspotTab = new System.Windows.Forms.TabPage();
			this._uiHotspotPane = new HotspotPane();
			this._uiImagesTab = new System.Windows.Forms.TabPage();
			this._uiImagePane = new ImagePane();
			this.panel2 = new System.Windows.Forms.Panel();
			this._uiRowDownBtn = new LabelButton(false);
			this._uiRowUpBtn = new LabelButton(false);
			this._uiToolbarGuideBtn = new LabelButton(false);
			this._uiImageGuideBtn = new LabelButton(false);
			this._uiGridGuideBtn = new LabelButton(false);
			this._uiCenterGuideBtn = new LabelButton(false);
			this._uiClipboxOnOffBtn = new LabelButton(false);
			this._uiImageInfoLbl = new System.Windows.Forms.Label();
			this._uiImageNameLbl = new System.Windows.Forms.Label();
			this._uiSpotOnOffBtn = new LabelButton(false);
			this._uiNextBtn = new LabelButton(false);
			this._uiPrevBtn = new LabelButton(false);
			this._uiPlayBtn = new LabelButton(false);
			this._uiZoomInBtn = new LabelButton(false);
			this.panel1 = new System.Windows.Forms.Panel();
			this._uiIntegrationControl = new IntegrationControl();
			this._uiIntegrationBtn = new System.Windows.Forms.Label();
			this._uiHotspotPicBox = new HotspotPictureBox();
			this._uiPicBox = new PreviewPictureBox();
			this._uiTooltip = new System.Windows.Forms.ToolTip(this.components);
			this._uiCreateGifBtn = new LabelButton(true);
			this._uiGetProButton = new LabelButton(true);
			this._uiHelpBtn = new LabelButton(true);
			this._uiPreviewBtn = new LabelButton(true);
			this._uiAboutBtn = new LabelButton(true);
			this._uiCloseBtn = new LabelButton(true);
			this._uiSetFolderBtn = new LabelButton(true);
			this._uiSaveBtn = new LabelButton(true);
			this._uiLoadBtn = new LabelButton(true);
			this._uiCreateZipBtn = new LabelButton(true);
			this._uiPicBoxContextMenu.SuspendLayout();
			this._uiPanesTabControl.SuspendLayout();
			this._uiUserInterfaceTab.SuspendLayout();
			this._uiControlTab.SuspendLayout();
			this._uiHotspotTab.SuspendLayout();
			this._uiImagesTab.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiHotspotPicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiPicBox)).BeginInit();
			this.SuspendLayout();
			// 
			// _uiPicBoxContextMenu
			// 
			this._uiPicBoxContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteCurrentSpotToolStripMenuItem,
            this.toolStripSeparator1,
            this.deleteCurrentPathToolStripMenuItem,
            this.propagateCurrentSpotToAllToolStripMenuItem,
            this.magnifyToolStripMenuItem});
			this._uiPicBoxContextMenu.Name = "contextMenuStrip1";
			this._uiPicBoxContextMenu.Size = new System.Drawing.Size(225, 98);
			// 
			// deleteCurrentSpotToolStripMenuItem
			// 
			this.deleteCurrentSpotToolStripMenuItem.Name = "deleteCurrentSpotToolStripMenuItem";
			this.deleteCurrentSpotToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.deleteCurrentSpotToolStripMenuItem.Text = "Delete current spot";
			this.deleteCurrentSpotToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteCurrentSpotToolStripMenuItemClick);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(221, 6);
			// 
			// deleteCurrentPathToolStripMenuItem
			// 
			this.deleteCurrentPathToolStripMenuItem.Name = "deleteCurrentPathToolStripMenuItem";
			this.deleteCurrentPathToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.deleteCurrentPathToolStripMenuItem.Text = "Delete path";
			this.deleteCurrentPathToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteCurrentPathToolStripMenuItemClick);
			// 
			// propagateCurrentSpotToAllToolStripMenuItem
			// 
			this.propagateCurrentSpotToAllToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem,
            this.nextToolStripMenuItem,
            this.previousToolStripMenuItem});
			this.propagateCurrentSpotToAllToolStripMenuItem.Name = "propagateCurrentSpotToAllToolStripMenuItem";
			this.propagateCurrentSpotToAllToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
			this.propagateCurrentSpotToAllToolStripMenuItem.Text = "Propagate current spot";
			// 
			// allToolStripMenuItem
			// 
			this.allToolStripMenuItem.Name = "allToolStripMenuItem";
			this.allToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.allToolStripMenuItem.Text = "All";
			this.allToolStripMenuItem.Click += new System.EventHandler(this.OnPropagateCurrentSpotToAllToolStripMenuItemClick);
			// 
			// nextToolStripMenuItem
			// 
			this.nextToolStripMenuItem.Name = "nextToolStripMenuItem";
			this.nextToolStripMenuItem.ShortcutKeyDisplayString = "x";
			this.nextToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.nextToolStripMenuItem.Text = "Next";
			this.nextToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X)));
			this.nextToolStripMenuItem.ShowShortcutKeys = true;
			this.nextToolStripMenuItem.Click += new System.EventHandler(this.OnPropagateCurrentSpotToNextToolStripMenuItemClick);
			// 
			// previousToolStripMenuItem
			// 
			this.previousToolStripMenuItem.Name = "previousToolStripMenuItem";
			this.previousToolStripMenuItem.ShortcutKeyDisplayString = "s";
			this.previousToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
			this.previousToolStripMenuItem.ShowShortcutKeys = true;
			this.previousToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.previousToolStripMenuItem.Text = "Previous";
			this.previousToolStripMenuItem.Click += new System.EventHandler(this.OnPropagateCurrentSpotToPreviousToolStripMenuItemClick);
			// 
			// magnifyToolStripMenuItem
			// 
			this.magnifyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toggleOnOffToolStripMenuItem,
            this.increaseZoomToolStripMenuItem,
            this.decreaseZoomToolStripMenuItem});
			this.magnifyToolStripMenuItem.Name = "magnifyToolStripMenuItem";
			this.magnifyToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.magnifyToolStripMenuItem.Text = "Magnify";
			// 
			// toggleOnOffToolStripMenuItem
			// 
			this.toggleOnOffToolStripMenuItem.Name = "toggleOnOffToolStripMenuItem";
			this.toggleOnOffToolStripMenuItem.ShortcutKeyDisplayString = "z";
			this.toggleOnOffToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Z)));
			this.toggleOnOffToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.toggleOnOffToolStripMenuItem.Text = "Toggle";
			this.toggleOnOffToolStripMenuItem.ShowShortcutKeys = true;
			this.toggleOnOffToolStripMenuItem.Click += new System.EventHandler(this.OnMangnifyToggleMenuItemClick);
			// 
			// increaseZoomToolStripMenuItem
			// 
			this.increaseZoomToolStripMenuItem.Name = "increaseZoomToolStripMenuItem";
			this.increaseZoomToolStripMenuItem.ShortcutKeyDisplayString = "+";
			this.increaseZoomToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Oemplus)));
			this.increaseZoomToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.increaseZoomToolStripMenuItem.Text = "Zoom-in";
			this.increaseZoomToolStripMenuItem.ShowShortcutKeys = true;
			this.increaseZoomToolStripMenuItem.Click += new System.EventHandler(this.OnMagnifyZoomInMenuItemClick);
			// 
			// decreaseZoomToolStripMenuItem
			// 
			this.decreaseZoomToolStripMenuItem.Name = "decreaseZoomToolStripMenuItem";
			this.decreaseZoomToolStripMenuItem.ShortcutKeyDisplayString = "-";
			this.decreaseZoomToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.OemMinus)));
			this.decreaseZoomToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.decreaseZoomToolStripMenuItem.Text = "Zoom-out";
			this.increaseZoomToolStripMenuItem.ShowShortcutKeys = true;
			this.decreaseZoomToolStripMenuItem.Click += new System.EventHandler(this.OnMagnifyZoomOutMenuItemClick);
			// 
			// _uiPanesTabControl
			// 
			this._uiPanesTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._uiPanesTabControl.Controls.Add(this._uiUserInterfaceTab);
			this._uiPanesTabControl.Controls.Add(this._uiControlTab);
			this._uiPanesTabControl.Controls.Add(this._uiHotspotTab);
			this._uiPanesTabControl.Controls.Add(this._uiImagesTab);
			this._uiPanesTabControl.Location = new System.Drawing.Point(951, 3);
			this._uiPanesTabControl.Name = "_uiPanesTabControl";
			this._uiPanesTabControl.SelectedIndex = 0;
			this._uiPanesTabControl.Padding = new System.Drawing.Point(7, 6);
			this._uiPanesTabControl.Size = new System.Drawing.Size(243, 866);
			this._uiPanesTabControl.TabIndex = 9;
			this._uiPanesTabControl.BackColor = ThemeHelpers.THEME.Color_MainWindowBack;
			// 
			// _uiUserInterfaceTab
			// 
			this._uiUserInterfaceTab.Controls.Add(this._uiInterfacePane);
			this._uiUserInterfaceTab.BackColor = ThemeHelpers.THEME.Color_MainWindowBack;
			this._uiUserInterfaceTab.Location = new System.Drawing.Point(4, 22);
			this._uiUserInterfaceTab.Name = "_uiUserInterfaceTab";
			this._uiUserInterfaceTab.Padding = new System.Windows.Forms.Padding(3);
			this._uiUserInterfaceTab.Size = new System.Drawing.Size(235, 801);
			this._uiUserInterfaceTab.TabIndex = 2;
			this._uiUserInterfaceTab.Text = "Interface";
			// 
			// _uiInterfacePane
			// 
			this._uiInterfacePane.Dock = System.Windows.Forms.DockStyle.Fill;
			this._uiInterfacePane.Location = new System.Drawing.Point(3, 3);
			this._uiInterfacePane.Name = "_uiInterfacePane";
			this._uiInterfacePane.Size = new System.Drawing.Size(229, 795);
			this._uiInterfacePane.TabIndex = 0;
			// 
			// _uiControlTab
			// 
			this._uiControlTab.Controls.Add(this._uiControlPane);
			this._uiControlTab.BackColor = ThemeHelpers.THEME.Color_MainWindowBack;
			this._uiControlTab.Location = new System.Drawing.Point(4, 22);
			this._uiControlTab.Name = "_uiControlTab";
			this._uiControlTab.Padding = new System.Windows.Forms.Padding(3);
			this._uiControlTab.Size = new System.Drawing.Size(235, 801);
			this._uiControlTab.TabIndex = 3;
			this._uiControlTab.Text = "Control";
			// 
			// _uiControlPane
			// 
			this._uiControlPane.Dock = System.Windows.Forms.DockStyle.Fill;
			this._uiControlPane.Location = new System.Drawing.Point(3, 3);
			this._uiControlPane.Name = "_uiControlPane";
			this._uiControlPane.Size = new System.Drawing.Size(229, 795);
			this._uiControlPane.TabIndex = 0;
			// 
			// _uiHotspotTab
			// 
			this._uiHotspotTab.Controls.Add(this._uiHotspotPane);
			this._uiHotspotTab.BackColor = ThemeHelpers.THEME.Color_MainWindowBack;
			this._uiHotspotTab.Location = new System.Drawing.Point(4, 22);
			this._uiHotspotTab.Name = "_uiHotspotTab";
			this._uiHotspotTab.Size = new System.Drawing.Size(235, 801);
			this._uiHotspotTab.Padding = new System.Windows.Forms.Padding(3);
			this._uiHotspotTab.TabIndex = 4;
			this._uiHotspotTab.Text = "Hotspots";
			// 
			// _uiHotspotPane
			// 
			this._uiHotspotPane.Dock = System.Windows.Forms.DockStyle.Fill;
			this._uiHotspotPane.Location = new System.Drawing.Point(3, 3);
			this._uiHotspotPane.Name = "_uiHotspotPane";
			this._uiHotspotPane.Size = new System.Drawing.Size(229, 801);
			this._uiHotspotPane.TabIndex = 0;
			// 
			// _uiImagesTab
			// 
			this._uiImagesTab.Controls.Add(this._uiImagePane);
			this._uiImagesTab.BackColor = ThemeHelpers.THEME.Color_MainWindowBack;
			this._uiImagesTab.Location = new System.Drawing.Point(4, 22);
			this._uiImagesTab.Name = "_uiImagesTab";
			this._uiImagesTab.Padding = new System.Windows.Forms.Padding(3);
			this._uiImagesTab.Size = new System.Drawing.Size(235, 801);
			this._uiImagesTab.TabIndex = 1;
			this._uiImagesTab.Text = "Images";
			// 
			// _uiImagePane
			// 
			this._uiImagePane.Dock = System.Windows.Forms.DockStyle.Fill;
			this._uiImagePane.Location = new System.Drawing.Point(3, 3);
			this._uiImagePane.Name = "_uiImagePane";
			this._uiImagePane.Size = new System.Drawing.Size(229, 795);
			this._uiImagePane.TabIndex = 22;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = ThemeHelpers.THEME.Color_InactiveTopPanel;
			this.panel2.Controls.Add(this._uiIntegrationBtn);
			this.panel2.Controls.Add(this._uiRowDownBtn);
			this.panel2.Controls.Add(this._uiRowUpBtn);
			this.panel2.Controls.Add(this._uiToolbarGuideBtn);
			this.panel2.Controls.Add(this._uiImageGuideBtn);
			this.panel2.Controls.Add(this._uiGridGuideBtn);
			this.panel2.Controls.Add(this._uiCenterGuideBtn);
			this.panel2.Controls.Add(this._uiClipboxOnOffBtn);
			this.panel2.Controls.Add(this._uiImageInfoLbl);
			this.panel2.Controls.Add(this._uiImageNameLbl);
			this.panel2.Controls.Add(this._uiSpotOnOffBtn);
			this.panel2.Controls.Add(this._uiNextBtn);
			this.panel2.Controls.Add(this._uiPrevBtn);
			this.panel2.Controls.Add(this._uiPlayBtn);
			this.panel2.Controls.Add(this._uiZoomInBtn);
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(911, 35);
			this.panel2.TabIndex = 42;
			// 
			// _uiIntegrationBtn
			// 
			this._uiIntegrationBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._uiIntegrationBtn.BackColor = System.Drawing.Color.Gray;
            this._uiIntegrationBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiIntegrationBtn.Enabled = false;
			this._uiIntegrationBtn.Image = global::Spotter.Properties.Resources.integr_on;
			this._uiIntegrationBtn.Location = new System.Drawing.Point(545, 6);
			this._uiIntegrationBtn.Name = "_uiIntegrationBtn";
			this._uiIntegrationBtn.Size = new System.Drawing.Size(24, 24);
			this._uiIntegrationBtn.TabIndex = 51;
			this._uiTooltip.SetToolTip(this._uiIntegrationBtn, "Integration controls on / off");
			this._uiIntegrationBtn.Visible = false;
			this._uiIntegrationBtn.Click += new System.EventHandler(this.OnIntegrationBtnClick);
			// 
			// _uiRowDownBtn
			// 
			this._uiRowDownBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiRowDownBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiRowDownBtn.Enabled = false;
			this._uiRowDownBtn.Image = global::Spotter.Properties.Resources.rowdown;
			this._uiRowDownBtn.Location = new System.Drawing.Point(825, 6);
			this._uiRowDownBtn.Name = "_uiRowDownBtn";
			this._uiRowDownBtn.Size = new System.Drawing.Size(24, 24);
			this._uiRowDownBtn.TabIndex = 50;
			this._uiTooltip.SetToolTip(this._uiRowDownBtn, "Right arrow rotation preview");
			this._uiRowDownBtn.Click += new System.EventHandler(this.OnRowDownBtnClick);
			// 
			// _uiRowUpBtn
			// 
			this._uiRowUpBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiRowUpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiRowUpBtn.Enabled = false;
			this._uiRowUpBtn.Image = global::Spotter.Properties.Resources.rowup;
			this._uiRowUpBtn.Location = new System.Drawing.Point(797, 6);
			this._uiRowUpBtn.Name = "_uiRowUpBtn";
			this._uiRowUpBtn.Size = new System.Drawing.Size(24, 24);
			this._uiRowUpBtn.TabIndex = 49;
			this._uiTooltip.SetToolTip(this._uiRowUpBtn, "Right arrow rotation preview");
			this._uiRowUpBtn.Click += new System.EventHandler(this.OnRowUpBtnClick);
			// 
			// _uiToolbarGuideBtn
			// 
			this._uiToolbarGuideBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiToolbarGuideBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiToolbarGuideBtn.Enabled = false;
			this._uiToolbarGuideBtn.Image = global::Spotter.Properties.Resources.toolbarguideoff;
			this._uiToolbarGuideBtn.Location = new System.Drawing.Point(657, 6);
			this._uiToolbarGuideBtn.Name = "_uiToolbarGuideBtn";
			this._uiToolbarGuideBtn.Size = new System.Drawing.Size(24, 24);
			this._uiToolbarGuideBtn.TabIndex = 48;
			this._uiTooltip.SetToolTip(this._uiToolbarGuideBtn, "Toolbar guide on / off");
			this._uiToolbarGuideBtn.Click += new System.EventHandler(this.OnToolbarGuideBtnClick);
			// 
			// _uiImageGuideBtn
			// 
			this._uiImageGuideBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiImageGuideBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiImageGuideBtn.Enabled = false;
			this._uiImageGuideBtn.Image = ((System.Drawing.Image)(resources.GetObject("_uiImageGuideBtn.Image")));
			this._uiImageGuideBtn.Location = new System.Drawing.Point(629, 6);
			this._uiImageGuideBtn.Name = "_uiImageGuideBtn";
			this._uiImageGuideBtn.Size = new System.Drawing.Size(24, 24);
			this._uiImageGuideBtn.TabIndex = 47;
			this._uiTooltip.SetToolTip(this._uiImageGuideBtn, "Image border guide on / off");
			this._uiImageGuideBtn.Click += new System.EventHandler(this.OnImageGuideBtnClick);
			// 
			// _uiGridGuideBtn
			// 
			this._uiGridGuideBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiGridGuideBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiGridGuideBtn.Enabled = false;
			this._uiGridGuideBtn.Image = ((System.Drawing.Image)(resources.GetObject("_uiGridGuideBtn.Image")));
			this._uiGridGuideBtn.Location = new System.Drawing.Point(601, 6);
			this._uiGridGuideBtn.Name = "_uiGridGuideBtn";
			this._uiGridGuideBtn.Size = new System.Drawing.Size(24, 24);
			this._uiGridGuideBtn.TabIndex = 46;
			this._uiTooltip.SetToolTip(this._uiGridGuideBtn, "Grid guide on / off");
			this._uiGridGuideBtn.Click += new System.EventHandler(this.OnGridGuideBtnClick);
			// 
			// _uiCenterGuideBtn
			// 
			this._uiCenterGuideBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiCenterGuideBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiCenterGuideBtn.Enabled = false;
			this._uiCenterGuideBtn.Image = global::Spotter.Properties.Resources.centerguideoff;
			this._uiCenterGuideBtn.Location = new System.Drawing.Point(573, 6);
			this._uiCenterGuideBtn.Name = "_uiCenterGuideBtn";
			this._uiCenterGuideBtn.Size = new System.Drawing.Size(24, 24);
			this._uiCenterGuideBtn.TabIndex = 45;
			this._uiTooltip.SetToolTip(this._uiCenterGuideBtn, "Image center guide on / off");
			this._uiCenterGuideBtn.Click += new System.EventHandler(this.OnCenterGuideBtnClick);
			// 
			// _uiClipboxOnOffBtn
			// 
			this._uiClipboxOnOffBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiClipboxOnOffBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiClipboxOnOffBtn.Enabled = false;
			this._uiClipboxOnOffBtn.Image = global::Spotter.Properties.Resources.clip;
			this._uiClipboxOnOffBtn.Location = new System.Drawing.Point(685, 6);
			this._uiClipboxOnOffBtn.Name = "_uiClipboxOnOffBtn";
			this._uiClipboxOnOffBtn.Size = new System.Drawing.Size(24, 24);
			this._uiClipboxOnOffBtn.TabIndex = 44;
			this._uiTooltip.SetToolTip(this._uiClipboxOnOffBtn, "Viewer box preview on / off");
			this._uiClipboxOnOffBtn.Click += new System.EventHandler(this.OnClipboxOnOffBtnClick);
			// 
			// _uiImageInfoLbl
			// 
			this._uiImageInfoLbl.Font = new System.Drawing.Font("Helvetica Regular", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._uiImageInfoLbl.ForeColor = System.Drawing.SystemColors.ControlText;
			this._uiImageInfoLbl.Location = new System.Drawing.Point(6, 18);
			this._uiImageInfoLbl.Name = "_uiImageInfoLbl";
			this._uiImageInfoLbl.Size = new System.Drawing.Size(524, 15);
			this._uiImageInfoLbl.TabIndex = 43;
            _uiImageNameLbl.Font = new System.Drawing.Font("Helvetica Regular", 9f);
			this._uiImageInfoLbl.ForeColor = System.Drawing.SystemColors.ControlText;            
			this._uiImageNameLbl.Location = new System.Drawing.Point(6, 2);
			this._uiImageNameLbl.Name = "_uiImageNameLbl";
			this._uiImageNameLbl.Size = new System.Drawing.Size(212, 19);
			this._uiImageNameLbl.TabIndex = 42;
			// 
			// _uiSpotOnOffBtn
			// 
			this._uiSpotOnOffBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiSpotOnOffBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiSpotOnOffBtn.Enabled = false;
			this._uiSpotOnOffBtn.Image = global::Spotter.Properties.Resources.spoton;
			this._uiSpotOnOffBtn.Location = new System.Drawing.Point(881, 6);
			this._uiSpotOnOffBtn.Name = "_uiSpotOnOffBtn";
			this._uiSpotOnOffBtn.Size = new System.Drawing.Size(24, 24);
			this._uiSpotOnOffBtn.TabIndex = 41;
			this._uiTooltip.SetToolTip(this._uiSpotOnOffBtn, "Show / hide hotspot path inside SpotEditor");
			this._uiSpotOnOffBtn.Click += new System.EventHandler(this.OnSpotOnOffBtnClick);
			// 
			// _uiNextBtn
			// 
			this._uiNextBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiNextBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiNextBtn.Enabled = false;
			this._uiNextBtn.Image = global::Spotter.Properties.Resources.rightspin;
			this._uiNextBtn.Location = new System.Drawing.Point(769, 6);
			this._uiNextBtn.Name = "_uiNextBtn";
			this._uiNextBtn.Size = new System.Drawing.Size(24, 24);
			this._uiNextBtn.TabIndex = 6;
			this._uiTooltip.SetToolTip(this._uiNextBtn, "Right arrow rotation preview");
			this._uiNextBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnNextBtnDown);
			this._uiNextBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnNextBtnUp);
			// 
			// _uiPrevBtn
			// 
			this._uiPrevBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiPrevBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiPrevBtn.Enabled = false;
			this._uiPrevBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._uiPrevBtn.Image = global::Spotter.Properties.Resources.leftspin;
			this._uiPrevBtn.Location = new System.Drawing.Point(741, 6);
			this._uiPrevBtn.Name = "_uiPrevBtn";
			this._uiPrevBtn.Size = new System.Drawing.Size(24, 24);
			this._uiPrevBtn.TabIndex = 7;
			this._uiTooltip.SetToolTip(this._uiPrevBtn, "Left arrow rotation preview");
			this._uiPrevBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPrevBtnDown);
			this._uiPrevBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnPrevBtnUp);
			// 
			// _uiPlayBtn
			// 
			this._uiPlayBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiPlayBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiPlayBtn.Enabled = false;
			this._uiPlayBtn.Image = global::Spotter.Properties.Resources.play;
			this._uiPlayBtn.Location = new System.Drawing.Point(713, 6);
			this._uiPlayBtn.Name = "_uiPlayBtn";
			this._uiPlayBtn.Size = new System.Drawing.Size(24, 24);
			this._uiPlayBtn.TabIndex = 38;
			this._uiTooltip.SetToolTip(this._uiPlayBtn, "Playback preview");
			this._uiPlayBtn.Click += new System.EventHandler(this.OnPlayBtnClick);
			// 
			// _uiZoomInBtn
			// 
			this._uiZoomInBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiZoomInBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._uiZoomInBtn.Enabled = false;
			this._uiZoomInBtn.Image = global::Spotter.Properties.Resources.zoomin;
			this._uiZoomInBtn.Location = new System.Drawing.Point(853, 6);
			this._uiZoomInBtn.Name = "_uiZoomInBtn";
			this._uiZoomInBtn.Size = new System.Drawing.Size(24, 24);
			this._uiZoomInBtn.TabIndex = 39;
			this._uiTooltip.SetToolTip(this._uiZoomInBtn, "Zoom toggle preview");
			this._uiZoomInBtn.Click += new System.EventHandler(this.OnZoomInBtnClick);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.Gray;
			this.panel1.Controls.Add(this._uiIntegrationControl);
			this.panel1.Controls.Add(this._uiHotspotPicBox);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this._uiPicBox);
			this.panel1.Location = new System.Drawing.Point(35, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(911, 875);
			this.panel1.TabIndex = 44;
			// 
			// _uiIntegrationControl
			// 
			this._uiIntegrationControl.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this._uiIntegrationControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._uiIntegrationControl.BackColor = System.Drawing.Color.Transparent;
			this._uiIntegrationControl.Location = new System.Drawing.Point(417, 761);
			this._uiIntegrationControl.Margin = new System.Windows.Forms.Padding(0);
			this._uiIntegrationControl.Name = "_uiIntegrationControl";
			this._uiIntegrationControl.Size = new System.Drawing.Size(56, 56);
			this._uiIntegrationControl.TabIndex = 44;
			// 
			// _uiHotspotPicBox
			// 
			this._uiHotspotPicBox.BackColor = System.Drawing.Color.White;
			this._uiHotspotPicBox.Location = new System.Drawing.Point(258, 496);
			this._uiHotspotPicBox.Name = "_uiHotspotPicBox";
			this._uiHotspotPicBox.Size = new System.Drawing.Size(160, 160);
			this._uiHotspotPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._uiHotspotPicBox.TabIndex = 43;
			this._uiHotspotPicBox.TabStop = false;
			this._uiHotspotPicBox.Visible = false;
			// 
			// _uiPicBox
			// 
			this._uiPicBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._uiPicBox.BackColor = System.Drawing.Color.Gray;
			this._uiPicBox.Location = new System.Drawing.Point(0, 35);
			this._uiPicBox.Name = "_uiPicBox";
			this._uiPicBox.Size = new System.Drawing.Size(911, 875);
			this._uiPicBox.TabIndex = 0;
			this._uiPicBox.TabStop = false;
			this._uiPicBox.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPicBoxPaint);
			this._uiPicBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPicBoxClickDown);
			// 
			// _uiTooltip
			// 
			this._uiTooltip.AutoPopDelay = 10000;
			this._uiTooltip.InitialDelay = 1500;
			this._uiTooltip.ReshowDelay = 1500;
			// 
			// _uiCreateGifBtn
			// 
			this._uiCreateGifBtn.Enabled = false;
			this._uiCreateGifBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._uiCreateGifBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this._uiCreateGifBtn.Image = ((System.Drawing.Image)(resources.GetObject("_uiCreateGifBtn.Image")));
			this._uiCreateGifBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiCreateGifBtn.Location = new System.Drawing.Point(4, 96);
			this._uiCreateGifBtn.Margin = new System.Windows.Forms.Padding(0);
			this._uiCreateGifBtn.Name = "_uiCreateGifBtn";
			this._uiCreateGifBtn.Size = new System.Drawing.Size(26, 26);
			this._uiCreateGifBtn.TabIndex = 46;
			this._uiCreateGifBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiTooltip.SetToolTip(this._uiCreateGifBtn, "Create animated GIF");
			this._uiCreateGifBtn.Click += new System.EventHandler(this.OnCreateGifBtnClick);
			// 
			// _uiGetProButton
			// 
			this._uiGetProButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiGetProButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._uiGetProButton.Image = ((System.Drawing.Image)(resources.GetObject("_uiGetProButton.Image")));
			this._uiGetProButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiGetProButton.Location = new System.Drawing.Point(4, 746);
			this._uiGetProButton.Name = "_uiGetProButton";
			this._uiGetProButton.Size = new System.Drawing.Size(26, 26);
			this._uiGetProButton.TabIndex = 45;
			this._uiGetProButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiTooltip.SetToolTip(this._uiGetProButton, "Get our PRO license to receive full version and\r\nsupport further development of t" +
					"his software.");
			this._uiGetProButton.Click += new System.EventHandler(this.OnGetPROLicense);
			// 
			// _uiHelpBtn
			// 
			this._uiHelpBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiHelpBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._uiHelpBtn.Image = ((System.Drawing.Image)(resources.GetObject("_uiHelpBtn.Image")));
			this._uiHelpBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiHelpBtn.Location = new System.Drawing.Point(4, 807);
			this._uiHelpBtn.Margin = new System.Windows.Forms.Padding(0);
			this._uiHelpBtn.Name = "_uiHelpBtn";
			this._uiHelpBtn.Size = new System.Drawing.Size(26, 26);
			this._uiHelpBtn.TabIndex = 43;
			this._uiHelpBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiTooltip.SetToolTip(this._uiHelpBtn, "User manual (PDF)");
			this._uiHelpBtn.Click += new System.EventHandler(this.OnHelpBtnClick);
			// 
			// _uiPreviewBtn
			// 
			this._uiPreviewBtn.Enabled = false;
			this._uiPreviewBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._uiPreviewBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this._uiPreviewBtn.Image = global::Spotter.Properties.Resources.drive_globe;
			this._uiPreviewBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiPreviewBtn.Location = new System.Drawing.Point(4, 65);
			this._uiPreviewBtn.Margin = new System.Windows.Forms.Padding(0);
			this._uiPreviewBtn.Name = "_uiPreviewBtn";
			this._uiPreviewBtn.Size = new System.Drawing.Size(26, 26);
			this._uiPreviewBtn.TabIndex = 2;
			this._uiPreviewBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiTooltip.SetToolTip(this._uiPreviewBtn, "Publish project and preview in web browser");
			this._uiPreviewBtn.Click += new System.EventHandler(this.OnPreviewBtnClick);
			// 
			// _uiAboutBtn
			// 
			this._uiAboutBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiAboutBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._uiAboutBtn.Image = global::Spotter.Properties.Resources.information_frame;
			this._uiAboutBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiAboutBtn.Location = new System.Drawing.Point(4, 838);
			this._uiAboutBtn.Name = "_uiAboutBtn";
			this._uiAboutBtn.Size = new System.Drawing.Size(26, 26);
			this._uiAboutBtn.TabIndex = 41;
			this._uiAboutBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiTooltip.SetToolTip(this._uiAboutBtn, "About this software & license registration");
			this._uiAboutBtn.Click += new System.EventHandler(this.OnAboutBtnClick);
			// 
			// _uiCloseBtn
			// 
			this._uiCloseBtn.Enabled = false;
			this._uiCloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._uiCloseBtn.Image = global::Spotter.Properties.Resources.cross_circle;
			this._uiCloseBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiCloseBtn.Location = new System.Drawing.Point(4, 189);
			this._uiCloseBtn.Margin = new System.Windows.Forms.Padding(0);
			this._uiCloseBtn.Name = "_uiCloseBtn";
			this._uiCloseBtn.Size = new System.Drawing.Size(26, 26);
			this._uiCloseBtn.TabIndex = 5;
			this._uiCloseBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiTooltip.SetToolTip(this._uiCloseBtn, "Close project");
			this._uiCloseBtn.Click += new System.EventHandler(this.OnCloseBtnClick);
			// 
			// _uiSetFolderBtn
			// 
			this._uiSetFolderBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._uiSetFolderBtn.Image = global::Spotter.Properties.Resources.block_plus;
			this._uiSetFolderBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiSetFolderBtn.Location = new System.Drawing.Point(4, 3);
			this._uiSetFolderBtn.Margin = new System.Windows.Forms.Padding(0);
			this._uiSetFolderBtn.Name = "_uiSetFolderBtn";
			this._uiSetFolderBtn.Size = new System.Drawing.Size(26, 26);
			this._uiSetFolderBtn.TabIndex = 0;
			this._uiSetFolderBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiTooltip.SetToolTip(this._uiSetFolderBtn, "Create a new project");
			this._uiSetFolderBtn.Click += new System.EventHandler(this.OnNew360BtnClick);
			// 
			// _uiSaveBtn
			// 
			this._uiSaveBtn.Enabled = false;
			this._uiSaveBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._uiSaveBtn.Image = global::Spotter.Properties.Resources.disk;
			this._uiSaveBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiSaveBtn.Location = new System.Drawing.Point(4, 158);
			this._uiSaveBtn.Margin = new System.Windows.Forms.Padding(0);
			this._uiSaveBtn.Name = "_uiSaveBtn";
			this._uiSaveBtn.Size = new System.Drawing.Size(26, 26);
			this._uiSaveBtn.TabIndex = 3;
			this._uiSaveBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiTooltip.SetToolTip(this._uiSaveBtn, "Save project");
			this._uiSaveBtn.Click += new System.EventHandler(this.OnSaveBtnClick);
			// 
			// _uiLoadBtn
			// 
			this._uiLoadBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._uiLoadBtn.Image = global::Spotter.Properties.Resources.folder_open;
			this._uiLoadBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiLoadBtn.Location = new System.Drawing.Point(4, 34);
			this._uiLoadBtn.Margin = new System.Windows.Forms.Padding(0);
			this._uiLoadBtn.Name = "_uiLoadBtn";
			this._uiLoadBtn.Size = new System.Drawing.Size(26, 26);
			this._uiLoadBtn.TabIndex = 1;
			this._uiLoadBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiTooltip.SetToolTip(this._uiLoadBtn, "Open existing project from your hard-drive");
			this._uiLoadBtn.Click += new System.EventHandler(this.OnOpenBtnClick);
			// 
			// _uiCreateZipBtn
			// 
			this._uiCreateZipBtn.Enabled = false;
			this._uiCreateZipBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._uiCreateZipBtn.Image = ((System.Drawing.Image)(resources.GetObject("_uiCreateZipBtn.Image")));
			this._uiCreateZipBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiCreateZipBtn.Location = new System.Drawing.Point(4, 127);
			this._uiCreateZipBtn.Margin = new System.Windows.Forms.Padding(0);
			this._uiCreateZipBtn.Name = "_uiCreateZipBtn";
			this._uiCreateZipBtn.Size = new System.Drawing.Size(26, 26);
			this._uiCreateZipBtn.TabIndex = 47;
			this._uiCreateZipBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._uiTooltip.SetToolTip(this._uiCreateZipBtn, "Publish a zip archive with images");
			this._uiCreateZipBtn.Click += new System.EventHandler(this.OnCreateZipBtnClick);
			// 
			// SpotterForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Helvetica Regular", 8f);
			this.BackColor = ThemeHelpers.THEME.Color_MainWindowBack;
			this.ClientSize = new System.Drawing.Size(1184, 875);
			this.Controls.Add(this._uiCreateZipBtn);
			this.Controls.Add(this._uiCreateGifBtn);
			this.Controls.Add(this._uiGetProButton);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this._uiHelpBtn);
			this.Controls.Add(this._uiPreviewBtn);
			this.Controls.Add(this._uiAboutBtn);
			this.Controls.Add(this._uiCloseBtn);
			this.Controls.Add(this._uiSetFolderBtn);
			this.Controls.Add(this._uiSaveBtn);
			this.Controls.Add(this._uiPanesTabControl);
			this.Controls.Add(this._uiLoadBtn);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1200, 875);
			this.Name = "SpotterForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PriteTia 360 SpotEditor v5.3.0";
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this._uiPicBoxContextMenu.ResumeLayout(false);
			this._uiPanesTabControl.ResumeLayout(false);
			this._uiUserInterfaceTab.ResumeLayout(false);
			this._uiControlTab.ResumeLayout(false);
			this._uiHotspotTab.ResumeLayout(false);
			this._uiImagesTab.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._uiHotspotPicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._uiPicBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private static Portable.Licensing.LicenseType _licenseType = Portable.Licensing.LicenseType.Trial;

	}
}
