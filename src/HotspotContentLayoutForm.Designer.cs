namespace Spotter
{
    internal partial class HotspotContentLayoutForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._uiHeightEdit = new CustomNumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this._uiMaxWidthEdit = new CustomNumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this._uiMaxHeightEdit = new CustomNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this._uiPositionCombo = new System.Windows.Forms.ComboBox();
            this._uiOkBtn = new System.Windows.Forms.Button();
            this._uiCancelBtn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiHeightEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMaxWidthEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMaxHeightEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._uiHeightEdit);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this._uiMaxWidthEdit);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this._uiMaxHeightEdit);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this._uiPositionCombo);
            this.groupBox1.Location = new System.Drawing.Point(27, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 160);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Content layout (0 = no limit)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Height:";
            // 
            // _uiHeightEdit
            // 
            this._uiHeightEdit.Location = new System.Drawing.Point(140, 30);
            this._uiHeightEdit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._uiHeightEdit.Name = "_uiHeightEdit";
            this._uiHeightEdit.Size = new System.Drawing.Size(60, 20);
            this._uiHeightEdit.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Max width (px):";
            // 
            // _uiMaxWidthEdit
            // 
            this._uiMaxWidthEdit.Location = new System.Drawing.Point(140, 60);
            this._uiMaxWidthEdit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._uiMaxWidthEdit.Name = "_uiMaxWidthEdit";
            this._uiMaxWidthEdit.Size = new System.Drawing.Size(60, 20);
            this._uiMaxWidthEdit.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Max height (px):";
            // 
            // _uiMaxHeightEdit
            // 
            this._uiMaxHeightEdit.Location = new System.Drawing.Point(140, 90);
            this._uiMaxHeightEdit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._uiMaxHeightEdit.Name = "_uiMaxHeightEdit";
            this._uiMaxHeightEdit.Size = new System.Drawing.Size(60, 20);
            this._uiMaxHeightEdit.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Position:";
            // 
            // _uiPositionCombo
            // 
            this._uiPositionCombo.FormattingEnabled = true;
            this._uiPositionCombo.Items.AddRange(new object[] {
            "relative",
            "absolute",
            "fixed"});
            this._uiPositionCombo.Location = new System.Drawing.Point(140, 120);
            this._uiPositionCombo.Name = "_uiPositionCombo";
            this._uiPositionCombo.Size = new System.Drawing.Size(100, 21);
            this._uiPositionCombo.TabIndex = 7;
            // 
            // _uiOkBtn
            // 
            this._uiOkBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._uiOkBtn.Location = new System.Drawing.Point(99, 198);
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
            this._uiCancelBtn.Location = new System.Drawing.Point(179, 198);
            this._uiCancelBtn.Name = "_uiCancelBtn";
            this._uiCancelBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiCancelBtn.Size = new System.Drawing.Size(78, 32);
            this._uiCancelBtn.TabIndex = 2;
            this._uiCancelBtn.Text = "Cancel";
            this._uiCancelBtn.UseVisualStyleBackColor = true;
            this._uiCancelBtn.Click += new System.EventHandler(this.OnCancelBtnClick);
            // 
            // HotspotContentLayoutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(354, 252);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._uiCancelBtn);
            this.Controls.Add(this._uiOkBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HotspotContentLayoutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Content Layout";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uiHeightEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMaxWidthEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uiMaxHeightEdit)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private CustomNumericUpDown _uiHeightEdit;
        private System.Windows.Forms.Label label2;
        private CustomNumericUpDown _uiMaxWidthEdit;
        private System.Windows.Forms.Label label3;
        private CustomNumericUpDown _uiMaxHeightEdit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox _uiPositionCombo;
        private System.Windows.Forms.Button _uiOkBtn;
        private System.Windows.Forms.Button _uiCancelBtn;
    }
}
