namespace Spotter {
	partial class IntegrationControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._uiPanel = new TransparentPanel();
            this._uiTooltip = new System.Windows.Forms.ToolTip(new System.ComponentModel.Container());
            this.SuspendLayout();
            //
            // _uiPanel
            //
            this._uiPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._uiPanel.Location = new System.Drawing.Point(0, 0);
            this._uiPanel.Name = "_uiPanel";
            this._uiPanel.Size = new System.Drawing.Size(0, 0);
            this._uiPanel.Padding = new System.Windows.Forms.Padding(0);
            this._uiPanel.TabIndex = 0;
            //
            // IntegrationControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._uiPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IntegrationControl";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private TransparentPanel _uiPanel;
        private System.Windows.Forms.ToolTip _uiTooltip;
    }
}
