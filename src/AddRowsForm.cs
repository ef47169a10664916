/*
 * A modal dialog that asks for a number of rows, an optional folder of images and whether to start
 * a folder monitor. The constructor seeds the row count, and OnLoad puts it into the number
 * control. Only the OK handler copies control values into the fields behind the read-only
 * properties, so callers should read Number, ImagePath and MonitorOn after an OK result. On any
 * other close, Number keeps its seeded value, ImagePath stays empty and MonitorOn stays false. The
 * path box's TextChanged handler keeps the monitor checkbox and the clear button in step with the
 * typed path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Spotter
{
    internal class AddRowsForm : Form
    {
        private int _number;
        private string _imagePath = string.Empty;
        private bool _monitorOn;
        /// <summary>
        /// When true, the monitor checkbox is never enabled, so it stays unchecked and MonitorOn
        /// returns false.
        /// </summary>
        private bool _monitorAlreadyOn;
        private IContainer components;
        private Button _uiOkBtn;
        private Button _uiCancelBtn;
        private Label _uiTextLabel;
        private CustomNumericUpDown _uiNumberCtrl;
        private Label label4;
        private Button _uiImageBrowseBtn;
        private TextBox _uiImagePathEdit;
        private FolderBrowserDialog _uiFolderBrowserDlg;
        private CheckBox _uiMonStartCheck;
        private Button _uiClearPathBtn;

        public int Number
        {
            get { return _number; }
        }

        public string ImagePath
        {
            get { return _imagePath; }
        }

        public bool MonitorOn
        {
            get { return _monitorOn; }
        }

        public AddRowsForm(int number, bool monitorAlreadyOn)
        {
            _number = number;
            _monitorAlreadyOn = monitorAlreadyOn;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _uiNumberCtrl.Value = _number;

            // Focusing the control and selecting all of its text lets the user type over the
            // seeded number at once.
            _uiNumberCtrl.Focus();
            _uiNumberCtrl.Select(0, _uiNumberCtrl.Text.Length);

            AcceptButton = _uiOkBtn;
            CancelButton = _uiCancelBtn;

            base.OnLoad(e);
        }

        private void OnOkBtnClick(object sender, EventArgs e)
        {
            // This is the only place the fields are written from the controls.
            _number = (int)_uiNumberCtrl.Value;
            _imagePath = _uiImagePathEdit.Text;
            _monitorOn = _uiMonStartCheck.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancelBtnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnImageBrowseBtnClick(object sender, EventArgs e)
        {
            _uiFolderBrowserDlg.Description = "Select folder with images for new rows";

            if (_uiFolderBrowserDlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // An OK result with an empty selection is treated like a cancel, so the text box keeps
            // its current path.
            if (_uiFolderBrowserDlg.SelectedPath.Length == 0)
            {
                return;
            }

            _uiImagePathEdit.Text = _uiFolderBrowserDlg.SelectedPath;
        }

        private void OnClearPathBtnClick(object sender, EventArgs e)
        {
            _uiImagePathEdit.Text = string.Empty;
        }

        private void OnImagePathEditTextChanged(object sender, EventArgs e)
        {
            var path = _uiImagePathEdit.Text;
            // The path is valid only if it names an existing directory, so a file path or a
            // missing folder counts as invalid.
            var pathValid = !string.IsNullOrEmpty(path) && System.IO.Directory.Exists(path);

            // if no valid path then always set monitoring check to false
            if (!pathValid)
            {
                // The box is unchecked before it is disabled so a check made for an earlier valid
                // path is not reported. For example, check it for a real folder, then edit the
                // path to a missing folder: the box becomes unchecked and disabled.
                _uiMonStartCheck.Checked = false;
            }

            _uiMonStartCheck.Enabled = pathValid && !_monitorAlreadyOn;
            // Clearing is offered for any non-empty text, even an invalid path.
            _uiClearPathBtn.Enabled = !string.IsNullOrEmpty(path);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddRowsForm));
            _uiCancelBtn = new Button();
            _uiOkBtn = new Button();
            _uiTextLabel = new Label();
            _uiNumberCtrl = new CustomNumericUpDown();
            label4 = new Label();
            _uiImageBrowseBtn = new Button();
            _uiImagePathEdit = new TextBox();
            _uiFolderBrowserDlg = new FolderBrowserDialog();
            _uiMonStartCheck = new CheckBox();
            _uiClearPathBtn = new Button();
            ((ISupportInitialize)(_uiNumberCtrl)).BeginInit();
            SuspendLayout();
            // 
            // _uiCancelBtn
            // 
            _uiCancelBtn.Anchor = AnchorStyles.Bottom;
            _uiCancelBtn.Location = new Point(218, 172);
            _uiCancelBtn.Name = "_uiCancelBtn";
            _uiCancelBtn.Padding = new Padding(3, 0, 0, 0);
            _uiCancelBtn.Size = new Size(78, 32);
            _uiCancelBtn.TabIndex = 3;
            _uiCancelBtn.Text = "Cancel";
            _uiCancelBtn.UseVisualStyleBackColor = true;
            _uiCancelBtn.Click += new EventHandler(OnCancelBtnClick);
            // 
            // _uiOkBtn
            // 
            _uiOkBtn.Anchor = AnchorStyles.Bottom;
            _uiOkBtn.Location = new Point(138, 172);
            _uiOkBtn.Name = "_uiOkBtn";
            _uiOkBtn.Padding = new Padding(3, 0, 0, 0);
            _uiOkBtn.Size = new Size(78, 32);
            _uiOkBtn.TabIndex = 2;
            _uiOkBtn.Text = "Ok";
            _uiOkBtn.UseVisualStyleBackColor = true;
            _uiOkBtn.Click += new EventHandler(OnOkBtnClick);
            // 
            // _uiTextLabel
            // 
            _uiTextLabel.Location = new Point(37, 35);
            _uiTextLabel.Name = "_uiTextLabel";
            _uiTextLabel.Size = new Size(221, 15);
            _uiTextLabel.TabIndex = 4;
            _uiTextLabel.Text = "Number of rows";
            // 
            // _uiNumberCtrl
            // 
            _uiNumberCtrl.Location = new Point(37, 53);
            _uiNumberCtrl.Name = "_uiNumberCtrl";
            _uiNumberCtrl.Size = new Size(180, 20);
            _uiNumberCtrl.TabIndex = 5;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(37, 92);
            label4.Name = "label4";
            label4.Size = new Size(221, 13);
            label4.TabIndex = 6;
            label4.Text = "Folder with images for the new rows (optional)";
            // 
            // _uiImageBrowseBtn
            // 
            _uiImageBrowseBtn.Image = Spotter.Properties.Resources.folder_horizontal;
            _uiImageBrowseBtn.Location = new Point(343, 107);
            _uiImageBrowseBtn.Name = "_uiImageBrowseBtn";
            _uiImageBrowseBtn.Size = new Size(26, 21);
            _uiImageBrowseBtn.TabIndex = 8;
            _uiImageBrowseBtn.UseVisualStyleBackColor = true;
            _uiImageBrowseBtn.Click += new EventHandler(OnImageBrowseBtnClick);
            // 
            // _uiImagePathEdit
            // 
            _uiImagePathEdit.Location = new Point(37, 109);
            _uiImagePathEdit.Name = "_uiImagePathEdit";
            _uiImagePathEdit.Size = new Size(303, 20);
            _uiImagePathEdit.TabIndex = 7;
            _uiImagePathEdit.TextChanged += new EventHandler(OnImagePathEditTextChanged);
            // 
            // _uiMonStartCheck
            // 
            _uiMonStartCheck.AutoSize = true;
            _uiMonStartCheck.Enabled = false;
            _uiMonStartCheck.Location = new Point(36, 145);
            _uiMonStartCheck.Name = "_uiMonStartCheck";
            _uiMonStartCheck.Size = new Size(112, 17);
            _uiMonStartCheck.TabIndex = 6;
            _uiMonStartCheck.Text = "Start folder monitor";
            _uiMonStartCheck.UseVisualStyleBackColor = true;
            // 
            // _uiClearPathBtn
            // 
            _uiClearPathBtn.Enabled = false;
            _uiClearPathBtn.Image = Spotter.Properties.Resources.minus_circle;
            _uiClearPathBtn.Location = new Point(372, 107);
            _uiClearPathBtn.Name = "_uiClearPathBtn";
            _uiClearPathBtn.Size = new Size(26, 21);
            _uiClearPathBtn.TabIndex = 5;
            _uiClearPathBtn.UseVisualStyleBackColor = true;
            _uiClearPathBtn.Click += new EventHandler(OnClearPathBtnClick);
            // 
            // AddRowsForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new Font("Helvetica Regular", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ClientSize = new Size(434, 228);
            Controls.Add(_uiClearPathBtn);
            Controls.Add(_uiMonStartCheck);
            Controls.Add(label4);
            Controls.Add(_uiImageBrowseBtn);
            Controls.Add(_uiImagePathEdit);
            Controls.Add(_uiNumberCtrl);
            Controls.Add(_uiTextLabel);
            Controls.Add(_uiCancelBtn);
            Controls.Add(_uiOkBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddRowsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add new rows";
            ((ISupportInitialize)(_uiNumberCtrl)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
