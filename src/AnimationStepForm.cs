/*
 * A modal dialog that edits one AnimationStep in place. The constructor fills the controls from
 * the step, from the given hotspot keys and from the image labels. UpdateStates enables dependent
 * controls only when their parent option applies. The Save handler writes every control back into
 * the step, while Cancel leaves it untouched. Save is enabled only while a non-blank label is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Spotter
{
	internal class AnimationStepForm : Form
	{
		private AnimationStep _step;

		private System.ComponentModel.IContainer components;
		private Button _uiSaveBtn;
		private Button _uiCancelBtn;
		private OpenFileDialog _uiOpenFileDialog;
		private Label _uiPlayTriggerAfterLabel;
		private CheckBox _uiPlayDisableDragCheck;
		private Label _uiPlayZoomSpeedLabel;
		private CheckBox _uiPlayZoomHotspotCheck;
		private Label _uiPlayResetZoomSpeedLabel;
		private CheckBox _uiPlayResetZoomCheck;
		private Label _uiPlayHotspotLabel;
		private ComboBox _uiPlayHotspotCombo;
		private Label _uiPlayDirLabel;
		private ComboBox _uiPlayDirCombo;
		private Label _uiPreriodLabel;
		private TextBox _uiAnimateSpeedEdit;
		private GroupBox groupBox2;
		private NumericUpDown _uiPlayTriggerAfterEdit;
		private CheckBox _uiPlayActivateSpotCheck;
		private NumericUpDown _uiPlayResetZoomSpeedEdit;
		private NumericUpDown _uiPlayZoomSpeedEdit;
		private ComboBox _uiLabelCombo;
		private Label label1;

		public AnimationStepForm(String labelName, AnimationStep step, Dictionary<string, Hotspot> allHotspots, List<string> imageLabels, bool canSelectLabel = false)
		{
			InitializeComponent();


			// Index 0 is a blank entry, so SelectedIndex > 0 means a real label is chosen. Blank
			// labels from imageLabels are skipped so they cannot repeat it.
			_uiLabelCombo.Items.Add("");
			foreach (var label in imageLabels)
			{
				if (!string.IsNullOrEmpty(label))
				{
					_uiLabelCombo.Items.Add(label);
					// Setting SelectedIndex raises OnLabelComboSelectedIndexChanged, which enables
					// Save. If no label equals labelName, the index stays -1.
					if (labelName == label)
						_uiLabelCombo.SelectedIndex = _uiLabelCombo.Items.Count - 1;
				}
			}
			if (!canSelectLabel)
				_uiLabelCombo.Enabled = false;
			// Covers both the unmatched case (-1) and the blank entry (0). With canSelectLabel
			// false the combo is also disabled, so Save cannot be reached.
			if (_uiLabelCombo.SelectedIndex <= 0)
				_uiSaveBtn.Enabled = false;


			_step = step;
			_uiAnimateSpeedEdit.Text = _step.Period.ToString();
			// Direction is used directly as an index into the four fixed direction entries, so it
			// must be 0 to 3.
			_uiPlayDirCombo.SelectedIndex = _step.Direction;

			_uiPlayHotspotCombo.Items.Add("");
			// Stays 0, the blank entry, when KeyHotspot matches no key in allHotspots.
			int selectIndex = 0;
			foreach (var key in allHotspots.Keys)
			{
				_uiPlayHotspotCombo.Items.Add(key);
				if (key == _step.KeyHotspot)
					selectIndex = _uiPlayHotspotCombo.Items.Count - 1;
			}
			_uiPlayHotspotCombo.SelectedIndex = selectIndex;

			_uiPlayActivateSpotCheck.Checked = step.ActivateKeyHotspot;
			_uiPlayTriggerAfterEdit.Value = step.KeyHotspotDelay;
			_uiPlayZoomHotspotCheck.Checked = step.ZoomToKeyHotspot;
			// Value must lie within the control's Minimum and Maximum (0 to 20000 for both speed
			// edits).
			_uiPlayZoomSpeedEdit.Value = step.HotspotZoominSpeed;
			_uiPlayResetZoomCheck.Checked = step.ZoomoutOnStart;
			_uiPlayResetZoomSpeedEdit.Value = step.ZoomoutSpeed;
			_uiPlayDisableDragCheck.Checked = step.DisableImageDrag;
			UpdateStates();
		}


		protected override void OnLoad(EventArgs e)
		{
			this.AcceptButton = _uiSaveBtn;
			this.CancelButton = _uiCancelBtn;

			base.OnLoad(e);
		}


		private void OnSaveBtnClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			Close();

			// The handler keeps running after Close, so these writes finish before the caller sees
			// DialogResult.OK.
			_step.Period = _step.GetSafeFloatFromString(_uiAnimateSpeedEdit.Text, _step.Period);
			_step.Direction = _uiPlayDirCombo.SelectedIndex;
			// Never null because the constructor always selects an entry. The blank entry stores
			// an empty key.
			_step.KeyHotspot = _uiPlayHotspotCombo.SelectedItem.ToString();
			_step.ActivateKeyHotspot = _uiPlayActivateSpotCheck.Checked;
			_step.KeyHotspotDelay = (int)_uiPlayTriggerAfterEdit.Value;
			_step.ZoomToKeyHotspot = _uiPlayZoomHotspotCheck.Checked;
			_step.HotspotZoominSpeed = (int)_uiPlayZoomSpeedEdit.Value;
			_step.ZoomoutOnStart = _uiPlayResetZoomCheck.Checked;
			_step.ZoomoutSpeed = (int)_uiPlayResetZoomSpeedEdit.Value;
			_step.DisableImageDrag = _uiPlayDisableDragCheck.Checked;
			_step.LabelName = _uiLabelCombo.Text;
		}


		private void OnCancelBtnClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
		}


		private void OnPlayHotspotComboSelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateStates();
		}


		private void OnCheckbox(object sender, EventArgs e)
		{
			UpdateStates();
		}


		private void UpdateStates()
		{
			// The blank entry at index 0 gives false, which disables every hotspot option below.
			bool isHsSelected = !string.IsNullOrEmpty(_uiPlayHotspotCombo.SelectedItem.ToString());
			_uiPlayActivateSpotCheck.Enabled = isHsSelected;
			// The trigger delay applies only when a hotspot is chosen and activating it is checked.
			_uiPlayTriggerAfterLabel.Enabled = isHsSelected && _uiPlayActivateSpotCheck.Checked;
			_uiPlayTriggerAfterEdit.Enabled = isHsSelected && _uiPlayActivateSpotCheck.Checked;
			_uiPlayZoomHotspotCheck.Enabled = isHsSelected;
			_uiPlayZoomSpeedEdit.Enabled = isHsSelected && _uiPlayZoomHotspotCheck.Checked;
			_uiPlayZoomSpeedLabel.Enabled = isHsSelected && _uiPlayZoomHotspotCheck.Checked;
			// The zoom-out speed depends only on its own checkbox, not on a hotspot being chosen.
			_uiPlayResetZoomSpeedLabel.Enabled = _uiPlayResetZoomCheck.Checked;
			_uiPlayResetZoomSpeedEdit.Enabled = _uiPlayResetZoomCheck.Checked;
		}

		private void OnLabelComboSelectedIndexChanged(object sender, EventArgs e)
		{
			_uiSaveBtn.Enabled = _uiLabelCombo.SelectedIndex > 0;
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnimationStepForm));
			this._uiSaveBtn = new Button();
			this._uiCancelBtn = new Button();
			this._uiOpenFileDialog = new OpenFileDialog();
			this._uiPlayTriggerAfterLabel = new Label();
			this._uiPlayDisableDragCheck = new CheckBox();
			this._uiPlayZoomSpeedLabel = new Label();
			this._uiPlayZoomHotspotCheck = new CheckBox();
			this._uiPlayResetZoomSpeedLabel = new Label();
			this._uiPlayResetZoomCheck = new CheckBox();
			this._uiPlayHotspotLabel = new Label();
			this._uiPlayHotspotCombo = new ComboBox();
			this._uiPlayDirLabel = new Label();
			this._uiPlayDirCombo = new ComboBox();
			this._uiPreriodLabel = new Label();
			this._uiAnimateSpeedEdit = new TextBox();
			this.groupBox2 = new GroupBox();
			this._uiPlayResetZoomSpeedEdit = new NumericUpDown();
			this._uiPlayZoomSpeedEdit = new NumericUpDown();
			this._uiPlayActivateSpotCheck = new CheckBox();
			this._uiPlayTriggerAfterEdit = new NumericUpDown();
			this._uiLabelCombo = new ComboBox();
			this.label1 = new Label();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiPlayResetZoomSpeedEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiPlayZoomSpeedEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiPlayTriggerAfterEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// _uiSaveBtn
			// 
			this._uiSaveBtn.Anchor = AnchorStyles.Bottom;
			this._uiSaveBtn.Location = new System.Drawing.Point(161, 420);
			this._uiSaveBtn.Name = "_uiSaveBtn";
			this._uiSaveBtn.Padding = new Padding(3, 0, 0, 0);
			this._uiSaveBtn.Size = new System.Drawing.Size(78, 32);
			this._uiSaveBtn.TabIndex = 1;
			this._uiSaveBtn.Text = "Save";
			this._uiSaveBtn.UseVisualStyleBackColor = true;
			this._uiSaveBtn.Click += new EventHandler(this.OnSaveBtnClick);
			// 
			// _uiCancelBtn
			// 
			this._uiCancelBtn.Anchor = AnchorStyles.Bottom;
			this._uiCancelBtn.Location = new System.Drawing.Point(241, 420);
			this._uiCancelBtn.Name = "_uiCancelBtn";
			this._uiCancelBtn.Padding = new Padding(3, 0, 0, 0);
			this._uiCancelBtn.Size = new System.Drawing.Size(78, 32);
			this._uiCancelBtn.TabIndex = 2;
			this._uiCancelBtn.Text = "Cancel";
			this._uiCancelBtn.UseVisualStyleBackColor = true;
			this._uiCancelBtn.Click += new EventHandler(this.OnCancelBtnClick);
			// 
			// _uiPlayTriggerAfterLabel
			// 
			this._uiPlayTriggerAfterLabel.AutoSize = false;
			this._uiPlayTriggerAfterLabel.Enabled = false;
			this._uiPlayTriggerAfterLabel.Location = new System.Drawing.Point(227, 168);
			this._uiPlayTriggerAfterLabel.Name = "_uiPlayTriggerAfterLabel";
			this._uiPlayTriggerAfterLabel.Size = new System.Drawing.Size(89, 15);
			this._uiPlayTriggerAfterLabel.TabIndex = 7;
			this._uiPlayTriggerAfterLabel.Text = "Trigger after (ms):";
			// 
			// _uiPlayDisableDragCheck
			// 
			this._uiPlayDisableDragCheck.AutoSize = true;
			this._uiPlayDisableDragCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._uiPlayDisableDragCheck.Location = new System.Drawing.Point(15, 271);
			this._uiPlayDisableDragCheck.Name = "_uiPlayDisableDragCheck";
			this._uiPlayDisableDragCheck.Size = new System.Drawing.Size(170, 17);
			this._uiPlayDisableDragCheck.TabIndex = 15;
			this._uiPlayDisableDragCheck.Text = "Disable image drag in progress";
			this._uiPlayDisableDragCheck.UseVisualStyleBackColor = true;
			// 
			// _uiPlayZoomSpeedLabel
			// 
			this._uiPlayZoomSpeedLabel.AutoSize = false;
			this._uiPlayZoomSpeedLabel.Enabled = false;
			this._uiPlayZoomSpeedLabel.Location = new System.Drawing.Point(213, 203);
			this._uiPlayZoomSpeedLabel.Name = "_uiPlayZoomSpeedLabel";
			this._uiPlayZoomSpeedLabel.Size = new System.Drawing.Size(102, 15);
			this._uiPlayZoomSpeedLabel.TabIndex = 10;
			this._uiPlayZoomSpeedLabel.Text = "Zoom-in speed (ms):";
			// 
			// _uiPlayZoomHotspotCheck
			// 
			this._uiPlayZoomHotspotCheck.AutoSize = true;
			this._uiPlayZoomHotspotCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._uiPlayZoomHotspotCheck.Enabled = false;
			this._uiPlayZoomHotspotCheck.Location = new System.Drawing.Point(65, 203);
			this._uiPlayZoomHotspotCheck.Name = "_uiPlayZoomHotspotCheck";
			this._uiPlayZoomHotspotCheck.Size = new System.Drawing.Size(126, 17);
			this._uiPlayZoomHotspotCheck.TabIndex = 9;
			this._uiPlayZoomHotspotCheck.Text = "Zoom to key hotspot";
			this._uiPlayZoomHotspotCheck.UseVisualStyleBackColor = true;
			this._uiPlayZoomHotspotCheck.CheckedChanged += new EventHandler(this.OnCheckbox);
			// 
			// _uiPlayResetZoomSpeedLabel
			// 
			this._uiPlayResetZoomSpeedLabel.AutoSize = false;
			this._uiPlayResetZoomSpeedLabel.Enabled = false;
			this._uiPlayResetZoomSpeedLabel.Location = new System.Drawing.Point(207, 237);
			this._uiPlayResetZoomSpeedLabel.Name = "_uiPlayResetZoomSpeedLabel";
			this._uiPlayResetZoomSpeedLabel.Size = new System.Drawing.Size(109, 15);
			this._uiPlayResetZoomSpeedLabel.TabIndex = 13;
			this._uiPlayResetZoomSpeedLabel.Text = "Zoom-out speed (ms):";
			// 
			// _uiPlayResetZoomCheck
			// 
			this._uiPlayResetZoomCheck.AutoSize = true;
			this._uiPlayResetZoomCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._uiPlayResetZoomCheck.Location = new System.Drawing.Point(45, 237);
			this._uiPlayResetZoomCheck.Name = "_uiPlayResetZoomCheck";
			this._uiPlayResetZoomCheck.Size = new System.Drawing.Size(142, 17);
			this._uiPlayResetZoomCheck.TabIndex = 12;
			this._uiPlayResetZoomCheck.Text = "Reset zoom on play start";
			this._uiPlayResetZoomCheck.UseVisualStyleBackColor = true;
			this._uiPlayResetZoomCheck.CheckedChanged += new EventHandler(this.OnCheckbox);
			// 
			// _uiPlayHotspotLabel
			// 
			this._uiPlayHotspotLabel.AutoSize = true;
			this._uiPlayHotspotLabel.Location = new System.Drawing.Point(99, 108);
			this._uiPlayHotspotLabel.Name = "_uiPlayHotspotLabel";
			this._uiPlayHotspotLabel.Size = new System.Drawing.Size(66, 13);
			this._uiPlayHotspotLabel.TabIndex = 4;
			this._uiPlayHotspotLabel.Text = "Key hotspot:";
			// 
			// _uiPlayHotspotCombo
			// 
			this._uiPlayHotspotCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this._uiPlayHotspotCombo.FormattingEnabled = true;
			this._uiPlayHotspotCombo.Location = new System.Drawing.Point(171, 105);
			this._uiPlayHotspotCombo.Name = "_uiPlayHotspotCombo";
			this._uiPlayHotspotCombo.Size = new System.Drawing.Size(197, 21);
			this._uiPlayHotspotCombo.TabIndex = 5;
			this._uiPlayHotspotCombo.SelectedIndexChanged += new EventHandler(this.OnPlayHotspotComboSelectedIndexChanged);
			// 
			// _uiPlayDirLabel
			// 
			this._uiPlayDirLabel.AutoSize = true;
			this._uiPlayDirLabel.Location = new System.Drawing.Point(68, 74);
			this._uiPlayDirLabel.Name = "_uiPlayDirLabel";
			this._uiPlayDirLabel.Size = new System.Drawing.Size(97, 13);
			this._uiPlayDirLabel.TabIndex = 2;
			this._uiPlayDirLabel.Text = "Playback direction:";
			// 
			// _uiPlayDirCombo
			// 
			this._uiPlayDirCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this._uiPlayDirCombo.FormattingEnabled = true;
			this._uiPlayDirCombo.Items.AddRange(new object[] {
			"Short path",
			"Long path",
			"Clockwise",
			"Counterclockwise"});
			this._uiPlayDirCombo.Location = new System.Drawing.Point(171, 71);
			this._uiPlayDirCombo.Name = "_uiPlayDirCombo";
			this._uiPlayDirCombo.Size = new System.Drawing.Size(130, 21);
			this._uiPlayDirCombo.TabIndex = 3;
			// 
			// _uiPreriodLabel
			// 
			this._uiPreriodLabel.AutoSize = true;
			this._uiPreriodLabel.Location = new System.Drawing.Point(53, 40);
			this._uiPreriodLabel.Name = "_uiPreriodLabel";
			this._uiPreriodLabel.Size = new System.Drawing.Size(112, 13);
			this._uiPreriodLabel.TabIndex = 0;
			this._uiPreriodLabel.Text = "Playback speed (sec):";
			// 
			// _uiAnimateSpeedEdit
			// 
			this._uiAnimateSpeedEdit.Location = new System.Drawing.Point(171, 38);
			this._uiAnimateSpeedEdit.Name = "_uiAnimateSpeedEdit";
			this._uiAnimateSpeedEdit.Size = new System.Drawing.Size(60, 20);
			this._uiAnimateSpeedEdit.TabIndex = 1;
			this._uiAnimateSpeedEdit.AutoSize = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this._uiPlayResetZoomSpeedEdit);
			this.groupBox2.Controls.Add(this._uiPlayZoomSpeedEdit);
			this.groupBox2.Controls.Add(this._uiPlayActivateSpotCheck);
			this.groupBox2.Controls.Add(this._uiPlayTriggerAfterEdit);
			this.groupBox2.Controls.Add(this._uiPreriodLabel);
			this.groupBox2.Controls.Add(this._uiAnimateSpeedEdit);
			this.groupBox2.Controls.Add(this._uiPlayTriggerAfterLabel);
			this.groupBox2.Controls.Add(this._uiPlayDirCombo);
			this.groupBox2.Controls.Add(this._uiPlayDisableDragCheck);
			this.groupBox2.Controls.Add(this._uiPlayDirLabel);
			this.groupBox2.Controls.Add(this._uiPlayZoomSpeedLabel);
			this.groupBox2.Controls.Add(this._uiPlayHotspotCombo);
			this.groupBox2.Controls.Add(this._uiPlayHotspotLabel);
			this.groupBox2.Controls.Add(this._uiPlayZoomHotspotCheck);
			this.groupBox2.Controls.Add(this._uiPlayResetZoomCheck);
			this.groupBox2.Controls.Add(this._uiPlayResetZoomSpeedLabel);
			this.groupBox2.Location = new System.Drawing.Point(27, 67);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(426, 330);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Properties";
			// 
			// _uiPlayResetZoomSpeedEdit
			// 
			this._uiPlayResetZoomSpeedEdit.Enabled = false;
			this._uiPlayResetZoomSpeedEdit.Location = new System.Drawing.Point(326, 235);
			this._uiPlayResetZoomSpeedEdit.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
			this._uiPlayResetZoomSpeedEdit.Name = "_uiPlayResetZoomSpeedEdit";
			this._uiPlayResetZoomSpeedEdit.Size = new System.Drawing.Size(79, 20);
			this._uiPlayResetZoomSpeedEdit.TabIndex = 14;
			// 
			// _uiPlayZoomSpeedEdit
			// 
			this._uiPlayZoomSpeedEdit.Enabled = false;
			this._uiPlayZoomSpeedEdit.Location = new System.Drawing.Point(326, 201);
			this._uiPlayZoomSpeedEdit.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
			this._uiPlayZoomSpeedEdit.Name = "_uiPlayZoomSpeedEdit";
			this._uiPlayZoomSpeedEdit.Size = new System.Drawing.Size(79, 20);
			this._uiPlayZoomSpeedEdit.TabIndex = 11;
			// 
			// _uiPlayActivateSpotCheck
			// 
			this._uiPlayActivateSpotCheck.AutoSize = true;
			this._uiPlayActivateSpotCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._uiPlayActivateSpotCheck.Enabled = false;
			this._uiPlayActivateSpotCheck.Location = new System.Drawing.Point(66, 168);
			this._uiPlayActivateSpotCheck.Name = "_uiPlayActivateSpotCheck";
			this._uiPlayActivateSpotCheck.Size = new System.Drawing.Size(123, 17);
			this._uiPlayActivateSpotCheck.TabIndex = 6;
			this._uiPlayActivateSpotCheck.Text = "Activate key hotspot";
			this._uiPlayActivateSpotCheck.UseVisualStyleBackColor = true;
			this._uiPlayActivateSpotCheck.CheckedChanged += new EventHandler(this.OnCheckbox);
			// 
			// _uiPlayTriggerAfterEdit
			// 
			this._uiPlayTriggerAfterEdit.Enabled = false;
			this._uiPlayTriggerAfterEdit.Location = new System.Drawing.Point(326, 167);
			this._uiPlayTriggerAfterEdit.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			this._uiPlayTriggerAfterEdit.Name = "_uiPlayTriggerAfterEdit";
			this._uiPlayTriggerAfterEdit.Size = new System.Drawing.Size(79, 20);
			this._uiPlayTriggerAfterEdit.TabIndex = 8;
			// 
			// _uiLabelCombo
			// 
			this._uiLabelCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this._uiLabelCombo.FormattingEnabled = true;
			this._uiLabelCombo.Location = new System.Drawing.Point(104, 26);
			this._uiLabelCombo.Name = "_uiLabelCombo";
			this._uiLabelCombo.Size = new System.Drawing.Size(323, 21);
			this._uiLabelCombo.TabIndex = 3;
			this._uiLabelCombo.SelectedIndexChanged += new EventHandler(this.OnLabelComboSelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(33, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Select label:";
			// 
			// AnimationStepForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(480, 474);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._uiLabelCombo);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this._uiCancelBtn);
			this.Controls.Add(this._uiSaveBtn);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AnimationStepForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Animation Step";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiPlayResetZoomSpeedEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._uiPlayZoomSpeedEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._uiPlayTriggerAfterEdit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
