namespace Spotter
{
    internal partial class SpotIndicatorSelectionForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpotIndicatorSelectionForm));
            this._uiSpotListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this._uiImageList = new System.Windows.Forms.ImageList(this.components);
            this._uiOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._uiPreviewIndicatorBtn = new System.Windows.Forms.Button();
            this._uiDeleteIndicatorBtn = new System.Windows.Forms.Button();
            this._uiAddIndicatorBtn = new System.Windows.Forms.Button();
            this._uiCancelBtn = new System.Windows.Forms.Button();
            this._uiOkBtn = new System.Windows.Forms.Button();
            this._uiImageIndicatorGroup = new System.Windows.Forms.GroupBox();
            this._uiPolyHotspot = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._uActiveOpacityEdit = new CustomNumericUpDown();
            this._uActiveOpacityLbl = new System.Windows.Forms.Label();
            this._uiActiveBackColorBtn = new System.Windows.Forms.Label();
            this._uiActiveBackColorLbl = new System.Windows.Forms.Label();
            this._uInactiveOpacityEdit = new CustomNumericUpDown();
            this._uInactiveOpacityLbl = new System.Windows.Forms.Label();
            this._uiInactiveBackColorBtn = new System.Windows.Forms.Label();
            this._uiInactiveBackColorLbl = new System.Windows.Forms.Label();
            this._uiImageIndicatorGroup.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uActiveOpacityEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uInactiveOpacityEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // _uiSpotListView
            // 
            this._uiSpotListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._uiSpotListView.BackColor = ThemeHelpers.THEME.Color_ImageListViewBack;
            this._uiSpotListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._uiSpotListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this._uiSpotListView.LargeImageList = this._uiImageList;
            this._uiSpotListView.Location = new System.Drawing.Point(14, 22);
            this._uiSpotListView.MultiSelect = false;
            this._uiSpotListView.Name = "_uiSpotListView";
            this._uiSpotListView.Size = new System.Drawing.Size(612, 270);
            this._uiSpotListView.SmallImageList = this._uiImageList;
            this._uiSpotListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this._uiSpotListView.TabIndex = 0;
            this._uiSpotListView.UseCompatibleStateImageBehavior = false;
            this._uiSpotListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnSpotListViewItemSelectionChanged);
            this._uiSpotListView.SelectedIndexChanged += new System.EventHandler(this.OnSpotListViewSelectedIndexChanged);
            this._uiSpotListView.DoubleClick += new System.EventHandler(this.OnSpotListViewDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 280;
            // 
            // _uiImageList
            // 
            this._uiImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this._uiImageList.ImageSize = new System.Drawing.Size(64, 64);
            this._uiImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _uiPreviewIndicatorBtn
            // 
            this._uiPreviewIndicatorBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiPreviewIndicatorBtn.Image = global::Spotter.Properties.Resources.drive_globe;
            this._uiPreviewIndicatorBtn.Location = new System.Drawing.Point(47, 298);
            this._uiPreviewIndicatorBtn.Name = "_uiPreviewIndicatorBtn";
            this._uiPreviewIndicatorBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiPreviewIndicatorBtn.Size = new System.Drawing.Size(26, 21);
            this._uiPreviewIndicatorBtn.TabIndex = 2;
            this._uiPreviewIndicatorBtn.UseVisualStyleBackColor = true;
            this._uiPreviewIndicatorBtn.Click += new System.EventHandler(this.OnPreviewIndicatorBtnClick);
            // 
            // _uiDeleteIndicatorBtn
            // 
            this._uiDeleteIndicatorBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiDeleteIndicatorBtn.Image = global::Spotter.Properties.Resources.cross_circle;
            this._uiDeleteIndicatorBtn.Location = new System.Drawing.Point(81, 298);
            this._uiDeleteIndicatorBtn.Name = "_uiDeleteIndicatorBtn";
            this._uiDeleteIndicatorBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiDeleteIndicatorBtn.Size = new System.Drawing.Size(26, 21);
            this._uiDeleteIndicatorBtn.TabIndex = 3;
            this._uiDeleteIndicatorBtn.UseVisualStyleBackColor = true;
            this._uiDeleteIndicatorBtn.Click += new System.EventHandler(this.OnDeleteIndicatorBtnClick);
            // 
            // _uiAddIndicatorBtn
            // 
            this._uiAddIndicatorBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uiAddIndicatorBtn.Image = global::Spotter.Properties.Resources.folder_plus;
            this._uiAddIndicatorBtn.Location = new System.Drawing.Point(13, 298);
            this._uiAddIndicatorBtn.Name = "_uiAddIndicatorBtn";
            this._uiAddIndicatorBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiAddIndicatorBtn.Size = new System.Drawing.Size(26, 21);
            this._uiAddIndicatorBtn.TabIndex = 1;
            this._uiAddIndicatorBtn.UseVisualStyleBackColor = true;
            this._uiAddIndicatorBtn.Click += new System.EventHandler(this.OnAddIndicatorBtnClick);
            // 
            // _uiCancelBtn
            // 
            this._uiCancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiCancelBtn.Location = new System.Drawing.Point(333, 479);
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
            this._uiOkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._uiOkBtn.Location = new System.Drawing.Point(253, 479);
            this._uiOkBtn.Name = "_uiOkBtn";
            this._uiOkBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiOkBtn.Size = new System.Drawing.Size(78, 32);
            this._uiOkBtn.TabIndex = 2;
            this._uiOkBtn.Text = "Ok";
            this._uiOkBtn.UseVisualStyleBackColor = true;
            this._uiOkBtn.Click += new System.EventHandler(this.OnOkBtnClick);
            // 
            // _uiImageIndicatorGroup
            // 
            this._uiImageIndicatorGroup.Controls.Add(this._uiSpotListView);
            this._uiImageIndicatorGroup.Controls.Add(this._uiPreviewIndicatorBtn);
            this._uiImageIndicatorGroup.Controls.Add(this._uiDeleteIndicatorBtn);
            this._uiImageIndicatorGroup.Controls.Add(this._uiAddIndicatorBtn);
            this._uiImageIndicatorGroup.Location = new System.Drawing.Point(13, 12);
            this._uiImageIndicatorGroup.Name = "_uiImageIndicatorGroup";
            this._uiImageIndicatorGroup.Size = new System.Drawing.Size(640, 327);
            this._uiImageIndicatorGroup.TabIndex = 0;
            this._uiImageIndicatorGroup.TabStop = false;
            this._uiImageIndicatorGroup.Text = "Image indicator";
            // 
            // _uiPolyHotspot
            // 
            this._uiPolyHotspot.AutoSize = true;
            this._uiPolyHotspot.Location = new System.Drawing.Point(31, 45);
            this._uiPolyHotspot.Name = "_uiPolyHotspot";
            this._uiPolyHotspot.Size = new System.Drawing.Size(59, 17);
            this._uiPolyHotspot.TabIndex = 0;
            this._uiPolyHotspot.Text = "Enable";
            this._uiPolyHotspot.UseVisualStyleBackColor = true;
            this._uiPolyHotspot.CheckedChanged += new System.EventHandler(this.OnPolyHotspotCheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._uActiveOpacityEdit);
            this.groupBox2.Controls.Add(this._uActiveOpacityLbl);
            this.groupBox2.Controls.Add(this._uiActiveBackColorBtn);
            this.groupBox2.Controls.Add(this._uiActiveBackColorLbl);
            this.groupBox2.Controls.Add(this._uInactiveOpacityEdit);
            this.groupBox2.Controls.Add(this._uInactiveOpacityLbl);
            this.groupBox2.Controls.Add(this._uiInactiveBackColorBtn);
            this.groupBox2.Controls.Add(this._uiInactiveBackColorLbl);
            this.groupBox2.Controls.Add(this._uiPolyHotspot);
            this.groupBox2.Location = new System.Drawing.Point(13, 352);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(640, 101);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Polygonal indicator";
            // 
            // _uActiveOpacityEdit
            // 
            this._uActiveOpacityEdit.Location = new System.Drawing.Point(429, 58);
            this._uActiveOpacityEdit.Name = "_uActiveOpacityEdit";
            this._uActiveOpacityEdit.Size = new System.Drawing.Size(45, 20);
            this._uActiveOpacityEdit.TabIndex = 8;
            // 
            // _uActiveOpacityLbl
            // 
            this._uActiveOpacityLbl.AutoSize = true;
            this._uActiveOpacityLbl.Location = new System.Drawing.Point(358, 60);
            this._uActiveOpacityLbl.Name = "_uActiveOpacityLbl";
            this._uActiveOpacityLbl.Size = new System.Drawing.Size(63, 13);
            this._uActiveOpacityLbl.TabIndex = 7;
            this._uActiveOpacityLbl.Text = "Opacity (%):";
            // 
            // _uiActiveBackColorBtn
            // 
            this._uiActiveBackColorBtn.BackColor = System.Drawing.Color.Silver;
            this._uiActiveBackColorBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiActiveBackColorBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiActiveBackColorBtn.Location = new System.Drawing.Point(429, 28);
            this._uiActiveBackColorBtn.Name = "_uiActiveBackColorBtn";
            this._uiActiveBackColorBtn.Size = new System.Drawing.Size(45, 20);
            this._uiActiveBackColorBtn.TabIndex = 6;
            this._uiActiveBackColorBtn.Click += new System.EventHandler(this.OnActiveBackColorBtnClick);
            // 
            // _uiActiveBackColorLbl
            // 
            this._uiActiveBackColorLbl.AutoSize = true;
            this._uiActiveBackColorLbl.Location = new System.Drawing.Point(357, 30);
            this._uiActiveBackColorLbl.Name = "_uiActiveBackColorLbl";
            this._uiActiveBackColorLbl.Size = new System.Drawing.Size(66, 13);
            this._uiActiveBackColorLbl.TabIndex = 5;
            this._uiActiveBackColorLbl.Text = "Active color:";
            // 
            // _uInactiveOpacityEdit
            // 
            this._uInactiveOpacityEdit.Location = new System.Drawing.Point(237, 58);
            this._uInactiveOpacityEdit.Name = "_uInactiveOpacityEdit";
            this._uInactiveOpacityEdit.Size = new System.Drawing.Size(45, 20);
            this._uInactiveOpacityEdit.TabIndex = 4;
            // 
            // _uInactiveOpacityLbl
            // 
            this._uInactiveOpacityLbl.AutoSize = true;
            this._uInactiveOpacityLbl.Location = new System.Drawing.Point(166, 60);
            this._uInactiveOpacityLbl.Name = "_uInactiveOpacityLbl";
            this._uInactiveOpacityLbl.Size = new System.Drawing.Size(63, 13);
            this._uInactiveOpacityLbl.TabIndex = 3;
            this._uInactiveOpacityLbl.Text = "Opacity (%):";
            // 
            // _uiInactiveBackColorBtn
            // 
            this._uiInactiveBackColorBtn.BackColor = System.Drawing.Color.Silver;
            this._uiInactiveBackColorBtn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._uiInactiveBackColorBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this._uiInactiveBackColorBtn.Location = new System.Drawing.Point(237, 28);
            this._uiInactiveBackColorBtn.Name = "_uiInactiveBackColorBtn";
            this._uiInactiveBackColorBtn.Size = new System.Drawing.Size(45, 20);
            this._uiInactiveBackColorBtn.TabIndex = 2;
            this._uiInactiveBackColorBtn.Click += new System.EventHandler(this.OnInactiveBackColorBtnClick);
            // 
            // _uiInactiveBackColorLbl
            // 
            this._uiInactiveBackColorLbl.AutoSize = true;
            this._uiInactiveBackColorLbl.Location = new System.Drawing.Point(157, 30);
            this._uiInactiveBackColorLbl.Name = "_uiInactiveBackColorLbl";
            this._uiInactiveBackColorLbl.Size = new System.Drawing.Size(74, 13);
            this._uiInactiveBackColorLbl.TabIndex = 1;
            this._uiInactiveBackColorLbl.Text = "Inactive color:";
            // 
            // SpotIndicatorSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(664, 534);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this._uiImageIndicatorGroup);
            this.Controls.Add(this._uiCancelBtn);
            this.Controls.Add(this._uiOkBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(380, 250);
            this.Name = "SpotIndicatorSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Indicator Image";
            this._uiImageIndicatorGroup.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uActiveOpacityEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uInactiveOpacityEdit)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button _uiOkBtn;
        private System.Windows.Forms.Button _uiCancelBtn;
        private System.Windows.Forms.ListView _uiSpotListView;
        private System.Windows.Forms.Button _uiAddIndicatorBtn;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList _uiImageList;
        private System.Windows.Forms.Button _uiDeleteIndicatorBtn;
        private System.Windows.Forms.OpenFileDialog _uiOpenFileDialog;
        private System.Windows.Forms.Button _uiPreviewIndicatorBtn;
        private System.Windows.Forms.GroupBox _uiImageIndicatorGroup;
        private System.Windows.Forms.CheckBox _uiPolyHotspot;
        private System.Windows.Forms.GroupBox groupBox2;
        private CustomNumericUpDown _uActiveOpacityEdit;
        private System.Windows.Forms.Label _uActiveOpacityLbl;
        private System.Windows.Forms.Label _uiActiveBackColorBtn;
        private System.Windows.Forms.Label _uiActiveBackColorLbl;
        private CustomNumericUpDown _uInactiveOpacityEdit;
        private System.Windows.Forms.Label _uInactiveOpacityLbl;
        private System.Windows.Forms.Label _uiInactiveBackColorBtn;
        private System.Windows.Forms.Label _uiInactiveBackColorLbl;
    }
}
