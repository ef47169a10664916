/*
 * A modal dialog that edits the Google Analytics settings of a Project in place. OnLoad copies the
 * project's four settings into the controls. The checkbox handlers recompute which controls are
 * enabled, and OK writes all four values back. Cancel leaves the project unchanged. An empty view
 * name falls back to the constructor's projectViewName both on load and on save. The OK button is
 * disabled only while both checkboxes are checked and the tag ID is empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Spotter
{
    internal class AnalyticsOptionsForm : Form
    {
        private Project _project;
        private IContainer components;
        private Button _uiOkBtn;
        private Button _uiCancelBtn;
        private CheckBox _uiEnableGACheck;
        private TextBox _uiTrackingIdEdit;
        private CheckBox _uiAddScriptCheck;
        private Label _uiTrackingIdLabel;
        private Label _uiViewNameLabel;
        private TextBox _uiViewNameEdit;
        private Label label3;
        /// <summary>
        /// This fallback view name fills an empty tracking alias.
        /// </summary>
        string _projectViewName = string.Empty;

        public AnalyticsOptionsForm(string projectViewName, Project project)
        {
            _project = project;
            _projectViewName = projectViewName;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _uiTrackingIdEdit.Text = _project.GATrackingScriptId;
            _uiViewNameEdit.Text = _project.GATrackingAlias;
            _uiEnableGACheck.Checked = _project.UseGAEventTracking;
            _uiAddScriptCheck.Checked = _project.AddGATrackingScript;

            // A project with no stored alias shows the supplied view name instead.
            if (string.IsNullOrEmpty(_uiViewNameEdit.Text))
            {
                _uiViewNameEdit.Text = _projectViewName;
            }

            // Setting Checked raises CheckedChanged only when the value changes. With both flags
            // false, no handler has run yet, so this call makes the enabled states and the OK
            // state match the loaded values.
            UpdateControlState();   
            AcceptButton = _uiOkBtn;
            CancelButton = _uiCancelBtn;

            base.OnLoad(e);
        }

        private void UpdateOkState()
        {
            // For example, with both boxes checked and an empty tag ID, OK is disabled. If either
            // box is cleared, OK is enabled again, whatever the tag ID holds.
            if (_uiEnableGACheck.Checked && _uiAddScriptCheck.Checked && string.IsNullOrEmpty(_uiTrackingIdEdit.Text))
            {
                _uiOkBtn.Enabled = false;
            }
            else
            {
                 _uiOkBtn.Enabled = true;
            }
        }

        private void UpdateControlState()
        {
            // Everything is disabled first and then re-enabled by level. The view name and the
            // script checkbox need events enabled, and the tag ID also needs the script checkbox
            // checked.
            _uiAddScriptCheck.Enabled = false;
            _uiTrackingIdEdit.Enabled = false;
            _uiViewNameEdit.Enabled = false;
            _uiViewNameLabel.Enabled = false;
            _uiTrackingIdLabel.Enabled = false;

            if (_uiEnableGACheck.Checked)
            {
                _uiViewNameEdit.Enabled = true;
                _uiViewNameLabel.Enabled = true;
                _uiAddScriptCheck.Enabled = true;
                if (_uiAddScriptCheck.Checked)
                {
                    _uiTrackingIdEdit.Enabled = true;
                    _uiTrackingIdLabel.Enabled = true;
                }
            }
            UpdateOkState();
        }

        private void OnOkBtnClick(object sender, EventArgs e)
        {
            // Values come from the controls whether or not they are enabled. A script checkbox
            // left checked under a disabled events checkbox is still saved as true.
            _project.GATrackingScriptId = _uiTrackingIdEdit.Text;
            _project.GATrackingAlias = _uiViewNameEdit.Text;
            _project.UseGAEventTracking = _uiEnableGACheck.Checked;
            _project.AddGATrackingScript = _uiAddScriptCheck.Checked;

            // An alias cleared in the dialog is saved as the fallback view name, never as empty.
            if (string.IsNullOrEmpty(_project.GATrackingAlias))
            {
                _project.GATrackingAlias = _projectViewName;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancelBtnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnEnableGACheckChanged(object sender, EventArgs e)
        {
            UpdateControlState();
        }

        private void OnAddScriptCheckChanged(object sender, EventArgs e)
        {
            UpdateControlState();
        }

        private void OnTrackingIdEditChanged(object sender, EventArgs e)
        {
            // Only the OK state depends on the tag ID, so control enablement is not recomputed
            // here.
            UpdateOkState();
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AnalyticsOptionsForm));
            _uiCancelBtn = new Button();
            _uiOkBtn = new Button();
            _uiEnableGACheck = new CheckBox();
            _uiTrackingIdEdit = new TextBox();
            _uiAddScriptCheck = new CheckBox();
            _uiTrackingIdLabel = new Label();
            _uiViewNameLabel = new Label();
            _uiViewNameEdit = new TextBox();
            label3 = new Label();
            SuspendLayout();
            // 
            // _uiCancelBtn
            // 
            _uiCancelBtn.Anchor = AnchorStyles.Bottom;
            _uiCancelBtn.Location = new Point(227, 251);
            _uiCancelBtn.Name = "_uiCancelBtn";
            _uiCancelBtn.Padding = new Padding(3, 0, 0, 0);
            _uiCancelBtn.Size = new Size(78, 32);
            _uiCancelBtn.TabIndex = 3;
            _uiCancelBtn.Text = "Cancel";
            _uiCancelBtn.TextAlign = ContentAlignment.MiddleCenter;
            _uiCancelBtn.UseVisualStyleBackColor = true;
            _uiCancelBtn.Click += new EventHandler(OnCancelBtnClick);
            // 
            // _uiOkBtn
            // 
            _uiOkBtn.Anchor = AnchorStyles.Bottom;
            _uiOkBtn.Location = new Point(147, 251);
            _uiOkBtn.Name = "_uiOkBtn";
            _uiOkBtn.Padding = new Padding(3, 0, 0, 0);
            _uiOkBtn.Size = new Size(78, 32);
            _uiOkBtn.TabIndex = 2;
            _uiOkBtn.Text = "Ok";
            _uiOkBtn.TextAlign = ContentAlignment.MiddleCenter;
            _uiOkBtn.UseVisualStyleBackColor = true;
            _uiOkBtn.Click += new EventHandler(OnOkBtnClick);
            // 
            // _uiEnableGACheck
            // 
            _uiEnableGACheck.AutoSize = true;
            _uiEnableGACheck.Location = new Point(27, 66);
            _uiEnableGACheck.Name = "_uiEnableGACheck";
            _uiEnableGACheck.Size = new Size(206, 17);
            _uiEnableGACheck.TabIndex = 1;
            _uiEnableGACheck.Text = "Enable Google Analytics (GA4) events";
            _uiEnableGACheck.UseVisualStyleBackColor = true;
            _uiEnableGACheck.CheckedChanged += new EventHandler(OnEnableGACheckChanged);
            // 
            // _uiTrackingIdEdit
            // 
            _uiTrackingIdEdit.Location = new Point(218, 175);
            _uiTrackingIdEdit.Name = "_uiTrackingIdEdit";
            _uiTrackingIdEdit.Size = new Size(175, 20);
            _uiTrackingIdEdit.TabIndex = 5;
            _uiTrackingIdEdit.TextChanged += new EventHandler(OnTrackingIdEditChanged);
            _uiTrackingIdEdit.AutoSize = false;
            // 
            // _uiAddScriptCheck
            // 
            _uiAddScriptCheck.AutoSize = true;
            _uiAddScriptCheck.Location = new Point(27, 149);
            _uiAddScriptCheck.Name = "_uiAddScriptCheck";
            _uiAddScriptCheck.Size = new Size(320, 17);
            _uiAddScriptCheck.TabIndex = 6;
            _uiAddScriptCheck.Text = "Add Google tracking script to template on publish in SpotEditor";
            _uiAddScriptCheck.UseVisualStyleBackColor = true;
            _uiAddScriptCheck.CheckedChanged += new EventHandler(OnAddScriptCheckChanged);
            // 
            // _uiTrackingIdLabel
            // 
            _uiTrackingIdLabel.AutoSize = true;
            _uiTrackingIdLabel.Location = new Point(75, 178);
            _uiTrackingIdLabel.Name = "_uiTrackingIdLabel";
            _uiTrackingIdLabel.Size = new Size(133, 13);
            _uiTrackingIdLabel.TabIndex = 7;
            _uiTrackingIdLabel.Text = "Tag ID (G-XXXXXXXXXX):";
            // 
            // _uiViewNameLabel
            // 
            _uiViewNameLabel.AutoSize = true;
            _uiViewNameLabel.Location = new Point(54, 95);
            _uiViewNameLabel.Name = "_uiViewNameLabel";
            _uiViewNameLabel.Size = new Size(150, 13);
            _uiViewNameLabel.TabIndex = 9;
            _uiViewNameLabel.Text = "Name of this view for tracking:";
            // 
            // _uiViewNameEdit
            // 
            _uiViewNameEdit.Location = new Point(218, 93);
            _uiViewNameEdit.Name = "_uiViewNameEdit";
            _uiViewNameEdit.Size = new Size(175, 20);
            _uiViewNameEdit.TabIndex = 8;
            _uiViewNameEdit.AutoSize = false;
            // 
            // label3
            // 
            label3.Location = new Point(24, 22);
            label3.Name = "label3";
            label3.Size = new Size(428, 20);
            label3.TabIndex = 0;
            label3.Text = "Enable analytics events to track how users interact with this view. \r\n\r\n";
            // 
            // AnalyticsOptionsForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new Font("Helvetica Regular", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ClientSize = new Size(453, 307);
            Controls.Add(label3);
            Controls.Add(_uiViewNameLabel);
            Controls.Add(_uiViewNameEdit);
            Controls.Add(_uiTrackingIdLabel);
            Controls.Add(_uiAddScriptCheck);
            Controls.Add(_uiTrackingIdEdit);
            Controls.Add(_uiEnableGACheck);
            Controls.Add(_uiCancelBtn);
            Controls.Add(_uiOkBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AnalyticsOptionsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Google Analytics";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
