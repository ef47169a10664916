/*
 * Shows a ColorPanel in a modal dialog. ShowPicker loads Color into the panel, shows the dialog,
 * and on OK writes the chosen color back to Color, or fully transparent white if No Fill was
 * pressed; Cancel leaves Color unchanged.
 */
using System.Windows.Forms;
using Sano.PersonalProjects.ColorPicker.Controls;

using System;
using System.Drawing;
using System.ComponentModel;

namespace Spotter
{
	public class ColorPickerForm : Form
	{
		private IContainer components;
		private ColorPanel _uiColorPanel;
		private Button _uiOkBtn;
		private Button _uiCancelBtn;
		private Button _uiNoFillBtn;
        private bool _shoNoFill = false;
        private bool _isNoFill = false;

		public ColorPickerForm (bool showNoFill)
		{
            _shoNoFill = showNoFill;
			InitializeComponent ();
		}

		protected override void OnLoad (System.EventArgs e)
		{
            // InitializeComponent hides the No Fill button, so this is the only place it can
            // become visible.
            _uiNoFillBtn.Visible = _shoNoFill;
			AcceptButton = _uiOkBtn;
			CancelButton = _uiCancelBtn;

			base.OnLoad (e);
		}

		public System.Drawing.Color Color { get; set; }
		
		public DialogResult ShowPicker (IWin32Window window)
		{
			_uiColorPanel.Color = Color;
			// Reset on every call so a No Fill choice from an earlier showing doesn't carry over.
			_isNoFill = false;
			
			DialogResult result = ShowDialog (window);
			
			// No Fill also ends with OK, so the flag is what tells the two apart.
			if (result == DialogResult.OK)
				Color = _isNoFill ? System.Drawing.Color.FromArgb(0, 255, 255, 255) : _uiColorPanel.Color;
			
			return result;
		}

        private void OnNoFillBtnClick(object sender, System.EventArgs e)
        {
            // Set before closing so ShowPicker sees it once ShowDialog returns.
            _isNoFill = true;
            DialogResult = DialogResult.OK;

            Close();
        }

		private void OnCancelBtnClick (object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close ();
		}

        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
				components.Dispose();
			
			base.Dispose (disposing);
		}

		private void InitializeComponent()
		{  
            System.ComponentModel.ComponentResourceManager _resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPickerForm));
            this._uiColorPanel = new Sano.PersonalProjects.ColorPicker.Controls.ColorPanel();
            this._uiNoFillBtn = new System.Windows.Forms.Button();
            this._uiOkBtn = new System.Windows.Forms.Button();
            this._uiCancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _uiColorPanel
            // 
            this._uiColorPanel.AllowDrop = true;
            this._uiColorPanel.Color = System.Drawing.Color.Empty;
            this._uiColorPanel.Location = new System.Drawing.Point(9, 12);
            this._uiColorPanel.Name = "_uiColorPanel";
            this._uiColorPanel.Size = new System.Drawing.Size(451, 281);
            this._uiColorPanel.TabIndex = 0;
            // 
            // _uiNoFillBtn
            // 
            this._uiNoFillBtn.Location = new System.Drawing.Point(21, 314);
            this._uiNoFillBtn.Name = "_uiNoFillBtn";
            this._uiNoFillBtn.Size = new System.Drawing.Size(78, 32);
            this._uiNoFillBtn.TabIndex = 15;
            this._uiNoFillBtn.Text = "No Fill";
            this._uiNoFillBtn.UseVisualStyleBackColor = true;
            this._uiNoFillBtn.Visible = false;
            this._uiNoFillBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiNoFillBtn.Click += new System.EventHandler(this.OnNoFillBtnClick);
            // 
            // _uiOkBtn
            // 
            this._uiOkBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._uiOkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._uiOkBtn.Location = new System.Drawing.Point(292, 314);
            this._uiOkBtn.Name = "_uiOkBtn";
            this._uiOkBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiOkBtn.Size = new System.Drawing.Size(78, 32);
            this._uiOkBtn.TabIndex = 14;
            this._uiOkBtn.Text = "Ok";
            this._uiOkBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiOkBtn.UseVisualStyleBackColor = true;
            // 
            // _uiCancelBtn
            // 
            this._uiCancelBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._uiCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._uiCancelBtn.Location = new System.Drawing.Point(372, 314);
            this._uiCancelBtn.Name = "_uiCancelBtn";
            this._uiCancelBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiCancelBtn.Size = new System.Drawing.Size(78, 32);
            this._uiCancelBtn.TabIndex = 13;
            this._uiCancelBtn.Text = "Cancel";
            this._uiCancelBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiCancelBtn.UseVisualStyleBackColor = true;
            this._uiCancelBtn.Click += new System.EventHandler(this.OnCancelBtnClick);
            // 
            // ColorPickerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(471, 366);
            this.Controls.Add(this._uiNoFillBtn);
            this.Controls.Add(this._uiOkBtn);
            this.Controls.Add(this._uiCancelBtn);
            this.Controls.Add(this._uiColorPanel);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(_resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorPickerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Color Picker";
            this.ResumeLayout(false);
        }

	}
}
