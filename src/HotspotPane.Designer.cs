using System.Windows.Forms;

namespace Spotter
{
    internal partial class HotspotPane : UserControl, IConfigPane, IParentNotify
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button _uiNewSpotBtn;
        private System.Windows.Forms.Button _uiEditSpotBtn;
        private HotspotListControl _uiSpotList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private LabelButton _uiCopySpotBtn;
        private LabelButton _uiDeleteSpotBtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox _uiAutoPathCheck;
        private System.Windows.Forms.CheckBox _uiStickToAutoPathCheck;
        private System.Windows.Forms.Button _uiApplyAutoPathBtn;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox _uiHideInactiveSpotPathCheck;
        private System.Windows.Forms.CheckBox _uiHideInactiveSpotCheck;
        private System.Windows.Forms.CheckBox _uiWheelSpeedCheck;
        private System.Windows.Forms.CheckBox _uiMagnifyCheck;
        private System.Windows.Forms.NumericUpDown _uiMagnifyZoomEdit;
        private System.Windows.Forms.ToolTip _uiTooltip;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control; all stay disabled until a project is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._uiNewSpotBtn = new System.Windows.Forms.Button();
            this._uiEditSpotBtn = new System.Windows.Forms.Button();
            this._uiSpotList = new HotspotListControl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this._uiCopySpotBtn = new LabelButton(false);
            this._uiDeleteSpotBtn = new LabelButton(false);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._uiAutoPathCheck = new System.Windows.Forms.CheckBox();
            this._uiStickToAutoPathCheck = new System.Windows.Forms.CheckBox();
            this._uiApplyAutoPathBtn = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._uiHideInactiveSpotPathCheck = new System.Windows.Forms.CheckBox();
            this._uiHideInactiveSpotCheck = new System.Windows.Forms.CheckBox();
            this._uiWheelSpeedCheck = new System.Windows.Forms.CheckBox();
            this._uiMagnifyCheck = new System.Windows.Forms.CheckBox();
            this._uiMagnifyZoomEdit = new System.Windows.Forms.NumericUpDown();
            this._uiTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiMagnifyZoomEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._uiNewSpotBtn);
            this.groupBox1.Controls.Add(this._uiEditSpotBtn);
            this.groupBox1.Controls.Add(this._uiSpotList);
            this.groupBox1.Controls.Add(this._uiCopySpotBtn);
            this.groupBox1.Controls.Add(this._uiDeleteSpotBtn);
            this.groupBox1.Location = new System.Drawing.Point(0, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 333);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Hotspots";
            this._uiTooltip.SetToolTip(this.groupBox1, "Select a hotspot, then click the preview to place its point\r\non the current frame. Right click the preview for more.");
            // 
            // _uiNewSpotBtn
            // 
            this._uiNewSpotBtn.Enabled = false;
            this._uiNewSpotBtn.Location = new System.Drawing.Point(9, 20);
            this._uiNewSpotBtn.Name = "_uiNewSpotBtn";
            this._uiNewSpotBtn.Size = new System.Drawing.Size(103, 29);
            this._uiNewSpotBtn.TabIndex = 0;
            this._uiNewSpotBtn.Text = "New Hotspot";
            this._uiTooltip.SetToolTip(this._uiNewSpotBtn, "Add a new hotspot and make it the current one.");
            this._uiNewSpotBtn.UseVisualStyleBackColor = true;
            this._uiNewSpotBtn.Click += new System.EventHandler(this.OnNewSpotBtnClick);
            // 
            // _uiEditSpotBtn
            // 
            this._uiEditSpotBtn.Enabled = false;
            this._uiEditSpotBtn.Location = new System.Drawing.Point(117, 20);
            this._uiEditSpotBtn.Name = "_uiEditSpotBtn";
            this._uiEditSpotBtn.Size = new System.Drawing.Size(103, 29);
            this._uiEditSpotBtn.TabIndex = 1;
            this._uiEditSpotBtn.Text = "Edit Hotspot";
            this._uiTooltip.SetToolTip(this._uiEditSpotBtn, "Edit the name, indicator, content and click action\r\nof the selected hotspot.");
            this._uiEditSpotBtn.UseVisualStyleBackColor = true;
            this._uiEditSpotBtn.Click += new System.EventHandler(this.OnEditSpotBtnClick);
            // 
            // _uiSpotList
            // 
            this._uiSpotList.BackColor = ThemeHelpers.THEME.Color_ListViewBack;
            this._uiSpotList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiSpotList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this._uiSpotList.Enabled = false;
            this._uiSpotList.FullRowSelect = true;
            this._uiSpotList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._uiSpotList.HideSelection = false;
            this._uiSpotList.LabelWrap = false;
            this._uiSpotList.Location = new System.Drawing.Point(9, 55);
            this._uiSpotList.MultiSelect = false;
            this._uiSpotList.Name = "_uiSpotList";
            this._uiSpotList.Size = new System.Drawing.Size(211, 240);
            this._uiSpotList.TabIndex = 2;
            this._uiSpotList.UseCompatibleStateImageBehavior = false;
            this._uiSpotList.View = System.Windows.Forms.View.Details;
            this._uiSpotList.SelectedIndexChanged += new System.EventHandler(this.OnSpotListSelectedIndexChanged);
            this._uiSpotList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnSpotListMouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 190;
            // 
            // _uiCopySpotBtn
            // 
            this._uiCopySpotBtn.Enabled = false;
            this._uiCopySpotBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiCopySpotBtn.Image = Spotter.Properties.Resources.layers_stack;
            this._uiCopySpotBtn.Location = new System.Drawing.Point(8, 301);
            this._uiCopySpotBtn.Name = "_uiCopySpotBtn";
            this._uiCopySpotBtn.Size = new System.Drawing.Size(26, 21);
            this._uiCopySpotBtn.TabIndex = 3;
            this._uiTooltip.SetToolTip(this._uiCopySpotBtn, "Duplicate the selected hotspot: the copy gets its settings\r\nand content, but no points.");
            this._uiCopySpotBtn.Click += new System.EventHandler(this.OnCopySpotBtnClick);
            // 
            // _uiDeleteSpotBtn
            // 
            this._uiDeleteSpotBtn.Enabled = false;
            this._uiDeleteSpotBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._uiDeleteSpotBtn.Image = Spotter.Properties.Resources.cross_script;
            this._uiDeleteSpotBtn.Location = new System.Drawing.Point(36, 301);
            this._uiDeleteSpotBtn.Name = "_uiDeleteSpotBtn";
            this._uiDeleteSpotBtn.Size = new System.Drawing.Size(26, 21);
            this._uiDeleteSpotBtn.TabIndex = 4;
            this._uiTooltip.SetToolTip(this._uiDeleteSpotBtn, "Delete the selected hotspot.");
            this._uiDeleteSpotBtn.Click += new System.EventHandler(this.OnDeleteSpotBtnClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._uiAutoPathCheck);
            this.groupBox2.Controls.Add(this._uiStickToAutoPathCheck);
            this.groupBox2.Controls.Add(this._uiApplyAutoPathBtn);
            this.groupBox2.Location = new System.Drawing.Point(0, 343);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(229, 108);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Auto path";
            this._uiTooltip.SetToolTip(this.groupBox2, "Once five frames of the current row have a point, an ellipse\r\nis fitted through them and shown as a dashed path.");
            // 
            // _uiAutoPathCheck
            // 
            this._uiAutoPathCheck.AutoSize = true;
            this._uiAutoPathCheck.Enabled = false;
            this._uiAutoPathCheck.Location = new System.Drawing.Point(9, 20);
            this._uiAutoPathCheck.Name = "_uiAutoPathCheck";
            this._uiAutoPathCheck.Size = new System.Drawing.Size(110, 17);
            this._uiAutoPathCheck.TabIndex = 0;
            this._uiAutoPathCheck.Text = "Show auto path";
            this._uiAutoPathCheck.UseVisualStyleBackColor = true;
            this._uiAutoPathCheck.CheckedChanged += new System.EventHandler(this.OnAutoPathCheckCheckedChanged);
            // 
            // _uiStickToAutoPathCheck
            // 
            this._uiStickToAutoPathCheck.AutoSize = true;
            this._uiStickToAutoPathCheck.Enabled = false;
            this._uiStickToAutoPathCheck.Location = new System.Drawing.Point(9, 43);
            this._uiStickToAutoPathCheck.Name = "_uiStickToAutoPathCheck";
            this._uiStickToAutoPathCheck.Size = new System.Drawing.Size(170, 17);
            this._uiStickToAutoPathCheck.TabIndex = 1;
            this._uiStickToAutoPathCheck.Text = "Stick points to auto path";
            this._uiTooltip.SetToolTip(this._uiStickToAutoPathCheck, "Snap new points of the selected hotspot\r\nonto the auto path.");
            this._uiStickToAutoPathCheck.UseVisualStyleBackColor = true;
            this._uiStickToAutoPathCheck.CheckedChanged += new System.EventHandler(this.OnStickToAutoPathCheckCheckedChanged);
            // 
            // _uiApplyAutoPathBtn
            // 
            this._uiApplyAutoPathBtn.Enabled = false;
            this._uiApplyAutoPathBtn.Location = new System.Drawing.Point(9, 68);
            this._uiApplyAutoPathBtn.Name = "_uiApplyAutoPathBtn";
            this._uiApplyAutoPathBtn.Size = new System.Drawing.Size(211, 29);
            this._uiApplyAutoPathBtn.TabIndex = 2;
            this._uiApplyAutoPathBtn.Text = "Apply auto path";
            this._uiTooltip.SetToolTip(this._uiApplyAutoPathBtn, "Move the points of the selected hotspot on the current row\r\nonto the auto path.");
            this._uiApplyAutoPathBtn.UseVisualStyleBackColor = true;
            this._uiApplyAutoPathBtn.Click += new System.EventHandler(this.OnApplyAutoPathBtnClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._uiHideInactiveSpotPathCheck);
            this.groupBox3.Controls.Add(this._uiHideInactiveSpotCheck);
            this.groupBox3.Controls.Add(this._uiWheelSpeedCheck);
            this.groupBox3.Controls.Add(this._uiMagnifyCheck);
            this.groupBox3.Controls.Add(this._uiMagnifyZoomEdit);
            this.groupBox3.Location = new System.Drawing.Point(0, 458);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(229, 122);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Preview";
            // 
            // _uiHideInactiveSpotPathCheck
            // 
            this._uiHideInactiveSpotPathCheck.AutoSize = true;
            this._uiHideInactiveSpotPathCheck.Enabled = false;
            this._uiHideInactiveSpotPathCheck.Location = new System.Drawing.Point(9, 20);
            this._uiHideInactiveSpotPathCheck.Name = "_uiHideInactiveSpotPathCheck";
            this._uiHideInactiveSpotPathCheck.Size = new System.Drawing.Size(180, 17);
            this._uiHideInactiveSpotPathCheck.TabIndex = 0;
            this._uiHideInactiveSpotPathCheck.Text = "Hide paths of other hotspots";
            this._uiHideInactiveSpotPathCheck.UseVisualStyleBackColor = true;
            this._uiHideInactiveSpotPathCheck.CheckedChanged += new System.EventHandler(this.OnHideInactiveSpotPathCheckCheckedChanged);
            // 
            // _uiHideInactiveSpotCheck
            // 
            this._uiHideInactiveSpotCheck.AutoSize = true;
            this._uiHideInactiveSpotCheck.Enabled = false;
            this._uiHideInactiveSpotCheck.Location = new System.Drawing.Point(9, 43);
            this._uiHideInactiveSpotCheck.Name = "_uiHideInactiveSpotCheck";
            this._uiHideInactiveSpotCheck.Size = new System.Drawing.Size(180, 17);
            this._uiHideInactiveSpotCheck.TabIndex = 1;
            this._uiHideInactiveSpotCheck.Text = "Hide points of other frames";
            this._uiTooltip.SetToolTip(this._uiHideInactiveSpotCheck, "Show only the point on the current frame, without the path lines.");
            this._uiHideInactiveSpotCheck.UseVisualStyleBackColor = true;
            this._uiHideInactiveSpotCheck.CheckedChanged += new System.EventHandler(this.OnHideInactiveSpotCheckCheckedChanged);
            // 
            // _uiWheelSpeedCheck
            // 
            this._uiWheelSpeedCheck.AutoSize = true;
            this._uiWheelSpeedCheck.Enabled = false;
            this._uiWheelSpeedCheck.Location = new System.Drawing.Point(9, 66);
            this._uiWheelSpeedCheck.Name = "_uiWheelSpeedCheck";
            this._uiWheelSpeedCheck.Size = new System.Drawing.Size(180, 17);
            this._uiWheelSpeedCheck.TabIndex = 2;
            this._uiWheelSpeedCheck.Text = "Slow down mouse wheel";
            this._uiTooltip.SetToolTip(this._uiWheelSpeedCheck, "Step one frame per wheel turn when the wheel moves fast.");
            this._uiWheelSpeedCheck.UseVisualStyleBackColor = true;
            this._uiWheelSpeedCheck.CheckedChanged += new System.EventHandler(this.OnWheelSpeedCheckCheckedChanged);
            // 
            // _uiMagnifyCheck
            // 
            this._uiMagnifyCheck.AutoSize = true;
            this._uiMagnifyCheck.Enabled = false;
            this._uiMagnifyCheck.Location = new System.Drawing.Point(9, 91);
            this._uiMagnifyCheck.Name = "_uiMagnifyCheck";
            this._uiMagnifyCheck.Size = new System.Drawing.Size(120, 17);
            this._uiMagnifyCheck.TabIndex = 3;
            this._uiMagnifyCheck.Text = "Magnifier, zoom:";
            this._uiTooltip.SetToolTip(this._uiMagnifyCheck, "Show a magnifier by the cursor (Alt+Z). Alt+wheel\r\nor Alt+plus/minus change its zoom.");
            this._uiMagnifyCheck.UseVisualStyleBackColor = true;
            this._uiMagnifyCheck.CheckedChanged += new System.EventHandler(this.OnMagnifyCheckCheckedChanged);
            // 
            // _uiMagnifyZoomEdit
            // 
            this._uiMagnifyZoomEdit.DecimalPlaces = 1;
            this._uiMagnifyZoomEdit.Enabled = false;
            this._uiMagnifyZoomEdit.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this._uiMagnifyZoomEdit.Location = new System.Drawing.Point(160, 89);
            this._uiMagnifyZoomEdit.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this._uiMagnifyZoomEdit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._uiMagnifyZoomEdit.Name = "_uiMagnifyZoomEdit";
            this._uiMagnifyZoomEdit.Size = new System.Drawing.Size(60, 20);
            this._uiMagnifyZoomEdit.TabIndex = 4;
            this._uiMagnifyZoomEdit.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this._uiMagnifyZoomEdit.ValueChanged += new System.EventHandler(this.OnMagnifyZoomEditValueChanged);
            // 
            // _uiTooltip
            // 
            this._uiTooltip.AutoPopDelay = 10000;
            this._uiTooltip.InitialDelay = 1500;
            this._uiTooltip.ReshowDelay = 1500;
            // 
            // HotspotPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Name = "HotspotPane";
            this.Size = new System.Drawing.Size(229, 795);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiMagnifyZoomEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
