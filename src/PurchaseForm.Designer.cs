// ReSharper disable once CheckNamespace
namespace Spotter
{
    internal partial class PurchaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _uiCloseLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseForm));
            this._uiCloseLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _uiCloseLabel
            // 
            this._uiCloseLabel.BackColor = System.Drawing.Color.Transparent;
            this._uiCloseLabel.ForeColor = System.Drawing.Color.Transparent;
            this._uiCloseLabel.Image = global::Spotter.Properties.Resources.close_icon;
            this._uiCloseLabel.Location = new System.Drawing.Point(554, 18);
            this._uiCloseLabel.Name = "_uiCloseLabel";
            this._uiCloseLabel.Size = new System.Drawing.Size(28, 20);
            this._uiCloseLabel.TabIndex = 1;
            this._uiCloseLabel.Click += new System.EventHandler(this.OnCloseLabelClick);
            // 
            // PurchaseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::Spotter.Properties.Resources.spoteditor_banner_2021v5;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(600, 343);
            this.Controls.Add(this._uiCloseLabel);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(600, 343);
            this.Name = "PurchaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PurchaseForm";
            this.Load += new System.EventHandler(this.PurchaseForm_Load);
            this.ResumeLayout(false);
        }
    }
}
