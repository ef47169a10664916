/*
 * Shows the project's zip settings, stores them back on Create and packs the rendered frames of
 * the current row into one zip. OnCreateBtnClick stores the controls in the project, raises
 * ValuesChanged if any differed and calls WriteZip. WriteZip copies the row's frame list and
 * reverses it if asked, then removes any old zip with the same name. Each frame is rendered
 * through PublishGifForm.SaveFrame into one shared temporary file and added as an entry named from
 * the SKU and its position. Errors appear in a message box and leave the form open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace Spotter
{
    /// <summary>
    /// Edits the project's zip settings and writes the frames of the current row, published as
    /// the GIF frames are, into ZipFolder/ZipSKU.zip.
    /// </summary>
    internal class PublishZipForm : Form, IParentNotify
    {
        /// <summary>
        /// The project the form reads on load and writes on Create; WriteZip reads every setting
        /// back from here.
        /// </summary>
        private Project _project;
        private IContainer components;
        private Button _uiCreateBtn;
        private Button _uiCancelBtn;
        private Label label1;
        private TextBox _uiZipFolderEdit;
        private Button _uiZipFolderBrowseBtn;
        private Label label2;
        private TextBox _uiSkuEdit;
        private Label label3;
        private ComboBox _uiFormatCombo;
        private Label label4;
        private CustomNumericUpDown _uiQualityCtrl;
        private CheckBox _uiAmazonCheck;
        private CheckBox _uiReverseCheck;
        private CheckBox _uiOpenFolderCheck;
        private Label _uiZipPathLabel;
        private FolderBrowserDialog _uiFolderBrowserDlg;

        public event PaneValuesChanged ValuesChanged;

        public PublishZipForm(Project project)
        {
            _project = project;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Empty settings start with the project folder and the project name.
            _uiZipFolderEdit.Text = _project.ZipFolder.Length > 0 ? _project.ZipFolder : _project.ProjectPath;
            _uiSkuEdit.Text = _project.ZipSKU.Length > 0 ? _project.ZipSKU : _project.ProjectName;
            // The combo lists the formats in enum order after NONE.
            _uiFormatCombo.SelectedIndex = (int)_project.ZipFormat - 1;
            _uiQualityCtrl.Value = _project.ZipImgQuality;
            _uiAmazonCheck.Checked = _project.ZipForAmazon;
            _uiReverseCheck.Checked = _project.ZipReverseOrder;
            _uiOpenFolderCheck.Checked = _project.ZipFolderOpen;

            AcceptButton = _uiCreateBtn;
            CancelButton = _uiCancelBtn;

            base.OnLoad(e);
        }

        /// <summary>
        /// Images are named SKU_001.ext on; for Amazon's 360 upload they go into a folder named
        /// after the SKU as SKU_01.ext on. With ZipReverseOrder the last frame comes first.
        /// </summary>
        internal static void WriteZip(Project project)
        {
            // A copy, because a single row's list is the image vault's own.
            List<FileInfo> frames = new List<FileInfo>(project.ImageVault.CurrentRowFileInfos);
            // Reverses only the copy, so the vault's own order stays unchanged.
            if (project.ZipReverseOrder)
            {
                frames.Reverse();
            }
            string zipPath = Path.Combine(project.ZipFolder, project.ZipSKU + ".zip");
            // With SKU A12, third frame, JPG: "A12_003.jpg", or "A12/A12_03.jpg" for Amazon; past
            // 99 frames the two-digit form grows to "100".
            string nameFormat = project.ZipForAmazon ? "{0}/{0}_{1:00}.{2}" : "{0}_{1:000}.{2}";
            string framePath = Path.GetTempFileName();
            // The old zip is removed first, because the archive below is opened in Create mode for
            // a new file.
            File.Delete(zipPath);
            try
            {
                using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                {
                    for (int i = 0; i < frames.Count; i++)
                    {
                        // Every frame overwrites the same temporary file, which is copied into the
                        // archive before the next frame is rendered.
                        PublishGifForm.SaveFrame(project, frames[i], framePath, project.ZipFormat, project.ZipImgQuality);
                        // Positions start at 1, and the extension is the lower-cased format name,
                        // so WEBP gives "webp".
                        archive.CreateEntryFromFile(framePath, string.Format(nameFormat, project.ZipSKU, i + 1, project.ZipFormat.ToString().ToLower()));
                    }
                }
            }
            finally
            {
                File.Delete(framePath);
            }

            if (project.ZipFolderOpen)
            {
                // Opens the folder, not the zip itself.
                FileHelpers.OpenWithSystem(project.ZipFolder);
            }
        }

        private void OnCreateBtnClick(object sender, EventArgs e)
        {
            // Maps the combo index back onto the enum: PNG at index 1 becomes value 2, one past
            // NONE.
            InternalImageFormat format = (InternalImageFormat)(_uiFormatCombo.SelectedIndex + 1);
            // Compared before the assignments below, which would make every pair equal.
            bool changed = _project.ZipFolder != _uiZipFolderEdit.Text || _project.ZipSKU != _uiSkuEdit.Text ||
                _project.ZipFormat != format || _project.ZipImgQuality != (int)_uiQualityCtrl.Value ||
                _project.ZipForAmazon != _uiAmazonCheck.Checked || _project.ZipReverseOrder != _uiReverseCheck.Checked ||
                _project.ZipFolderOpen != _uiOpenFolderCheck.Checked;
            _project.ZipFolder = _uiZipFolderEdit.Text;
            _project.ZipSKU = _uiSkuEdit.Text;
            _project.ZipFormat = format;
            _project.ZipImgQuality = (int)_uiQualityCtrl.Value;
            _project.ZipForAmazon = _uiAmazonCheck.Checked;
            _project.ZipReverseOrder = _uiReverseCheck.Checked;
            _project.ZipFolderOpen = _uiOpenFolderCheck.Checked;
            // The settings are kept even when writing fails below.
            if (changed)
            {
                ValuesChanged?.Invoke(this, NotifyMessages.PaneMessages.ValuesChanged);
            }

            try
            {
                // On success the form closes with the wait cursor still set, and only the failure
                // path resets it.
                Cursor = Cursors.WaitCursor;
                WriteZip(_project);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // The form stays open with the stored settings, so the user can correct them and
                // press Create again.
                CustomMessageForm.ShowAndResult(this, ex.Message, CustomMessageForm.MessageType.MESSAGETYPE_ERROR, false);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancelBtnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnZipFolderBrowseBtnClick(object sender, EventArgs e)
        {
            _uiFolderBrowserDlg.Description = "Select folder for the zip file";
            // The dialog starts at the folder now typed in the box.
            _uiFolderBrowserDlg.SelectedPath = _uiZipFolderEdit.Text;
            if (_uiFolderBrowserDlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            _uiZipFolderEdit.Text = _uiFolderBrowserDlg.SelectedPath;
        }

        private void OnZipPathChanged(object sender, EventArgs e)
        {
            // Built with the same Path.Combine as WriteZip, so the label shows the exact file that
            // Create will write.
            _uiZipPathLabel.Text = "Zip file: " + Path.Combine(_uiZipFolderEdit.Text, _uiSkuEdit.Text + ".zip");
            // Both the folder and the SKU are needed, because together they form the zip path and
            // the entry names.
            _uiCreateBtn.Enabled = _uiZipFolderEdit.Text.Length > 0 && _uiSkuEdit.Text.Length > 0;
        }

        /// <summary>
        /// Also runs when OnLoad sets the index, so the quality control starts in step with the
        /// loaded format.
        /// </summary>
        private void OnFormatComboSelectedIndexChanged(object sender, EventArgs e)
        {
            // PNG is lossless, so it has no quality.
            _uiQualityCtrl.Enabled = _uiFormatCombo.SelectedIndex != (int)InternalImageFormat.PNG - 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo items must stay in the order JPG, PNG, WEBP, because OnLoad and
        /// OnCreateBtnClick convert between index and format by adding or subtracting one.
        /// </summary>
        private void InitializeComponent()
        {
            _uiCancelBtn = new Button();
            _uiCreateBtn = new Button();
            label1 = new Label();
            _uiZipFolderEdit = new TextBox();
            _uiZipFolderBrowseBtn = new Button();
            label2 = new Label();
            _uiSkuEdit = new TextBox();
            label3 = new Label();
            _uiFormatCombo = new ComboBox();
            label4 = new Label();
            _uiQualityCtrl = new CustomNumericUpDown();
            _uiAmazonCheck = new CheckBox();
            _uiReverseCheck = new CheckBox();
            _uiOpenFolderCheck = new CheckBox();
            _uiZipPathLabel = new Label();
            _uiFolderBrowserDlg = new FolderBrowserDialog();
            ((ISupportInitialize)(_uiQualityCtrl)).BeginInit();
            SuspendLayout();
            // 
            // _uiCancelBtn
            // 
            _uiCancelBtn.Anchor = AnchorStyles.Bottom;
            _uiCancelBtn.Location = new Point(218, 272);
            _uiCancelBtn.Name = "_uiCancelBtn";
            _uiCancelBtn.Padding = new Padding(3, 0, 0, 0);
            _uiCancelBtn.Size = new Size(78, 32);
            _uiCancelBtn.TabIndex = 10;
            _uiCancelBtn.Text = "Cancel";
            _uiCancelBtn.UseVisualStyleBackColor = true;
            _uiCancelBtn.Click += new EventHandler(OnCancelBtnClick);
            // 
            // _uiCreateBtn
            // 
            _uiCreateBtn.Anchor = AnchorStyles.Bottom;
            _uiCreateBtn.Location = new Point(138, 272);
            _uiCreateBtn.Name = "_uiCreateBtn";
            _uiCreateBtn.Padding = new Padding(3, 0, 0, 0);
            _uiCreateBtn.Size = new Size(78, 32);
            _uiCreateBtn.TabIndex = 9;
            _uiCreateBtn.Text = "Create";
            _uiCreateBtn.UseVisualStyleBackColor = true;
            _uiCreateBtn.Click += new EventHandler(OnCreateBtnClick);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(37, 22);
            label1.Name = "label1";
            label1.Size = new Size(221, 13);
            label1.TabIndex = 11;
            label1.Text = "Folder for the zip file";
            // 
            // _uiZipFolderEdit
            // 
            _uiZipFolderEdit.Location = new Point(37, 39);
            _uiZipFolderEdit.Name = "_uiZipFolderEdit";
            _uiZipFolderEdit.Size = new Size(303, 20);
            _uiZipFolderEdit.TabIndex = 0;
            _uiZipFolderEdit.TextChanged += new EventHandler(OnZipPathChanged);
            // 
            // _uiZipFolderBrowseBtn
            // 
            _uiZipFolderBrowseBtn.Image = Spotter.Properties.Resources.folder_horizontal;
            _uiZipFolderBrowseBtn.Location = new Point(343, 37);
            _uiZipFolderBrowseBtn.Name = "_uiZipFolderBrowseBtn";
            _uiZipFolderBrowseBtn.Size = new Size(26, 21);
            _uiZipFolderBrowseBtn.TabIndex = 1;
            _uiZipFolderBrowseBtn.UseVisualStyleBackColor = true;
            _uiZipFolderBrowseBtn.Click += new EventHandler(OnZipFolderBrowseBtnClick);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(37, 70);
            label2.Name = "label2";
            label2.Size = new Size(221, 13);
            label2.TabIndex = 12;
            label2.Text = "SKU (names the zip file and its images)";
            // 
            // _uiSkuEdit
            // 
            _uiSkuEdit.Location = new Point(37, 87);
            _uiSkuEdit.Name = "_uiSkuEdit";
            _uiSkuEdit.Size = new Size(180, 20);
            _uiSkuEdit.TabIndex = 2;
            _uiSkuEdit.TextChanged += new EventHandler(OnZipPathChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(37, 118);
            label3.Name = "label3";
            label3.Size = new Size(70, 13);
            label3.TabIndex = 13;
            label3.Text = "Image format";
            // 
            // _uiFormatCombo
            // 
            _uiFormatCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            _uiFormatCombo.Items.AddRange(new object[] { "JPG", "PNG", "WEBP" });
            _uiFormatCombo.Location = new Point(37, 135);
            _uiFormatCombo.Name = "_uiFormatCombo";
            _uiFormatCombo.Size = new Size(100, 21);
            _uiFormatCombo.TabIndex = 3;
            _uiFormatCombo.SelectedIndexChanged += new EventHandler(OnFormatComboSelectedIndexChanged);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(160, 118);
            label4.Name = "label4";
            label4.Size = new Size(70, 13);
            label4.TabIndex = 14;
            label4.Text = "Image quality";
            // 
            // _uiQualityCtrl
            // 
            _uiQualityCtrl.Location = new Point(160, 135);
            _uiQualityCtrl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            _uiQualityCtrl.Name = "_uiQualityCtrl";
            _uiQualityCtrl.Size = new Size(80, 20);
            _uiQualityCtrl.TabIndex = 4;
            _uiQualityCtrl.Value = new decimal(new int[] { 94, 0, 0, 0 });
            // 
            // _uiAmazonCheck
            // 
            _uiAmazonCheck.AutoSize = true;
            _uiAmazonCheck.Location = new Point(36, 170);
            _uiAmazonCheck.Name = "_uiAmazonCheck";
            _uiAmazonCheck.Size = new Size(220, 17);
            _uiAmazonCheck.TabIndex = 5;
            _uiAmazonCheck.Text = "Name the images for Amazon 360 upload";
            _uiAmazonCheck.UseVisualStyleBackColor = true;
            // 
            // _uiReverseCheck
            // 
            _uiReverseCheck.AutoSize = true;
            _uiReverseCheck.Location = new Point(36, 193);
            _uiReverseCheck.Name = "_uiReverseCheck";
            _uiReverseCheck.Size = new Size(160, 17);
            _uiReverseCheck.TabIndex = 6;
            _uiReverseCheck.Text = "Reverse the order of images";
            _uiReverseCheck.UseVisualStyleBackColor = true;
            // 
            // _uiOpenFolderCheck
            // 
            _uiOpenFolderCheck.AutoSize = true;
            _uiOpenFolderCheck.Location = new Point(36, 216);
            _uiOpenFolderCheck.Name = "_uiOpenFolderCheck";
            _uiOpenFolderCheck.Size = new Size(160, 17);
            _uiOpenFolderCheck.TabIndex = 7;
            _uiOpenFolderCheck.Text = "Open the folder when done";
            _uiOpenFolderCheck.UseVisualStyleBackColor = true;
            // 
            // _uiZipPathLabel
            // 
            _uiZipPathLabel.AutoEllipsis = true;
            _uiZipPathLabel.Location = new Point(37, 244);
            _uiZipPathLabel.Name = "_uiZipPathLabel";
            _uiZipPathLabel.Size = new Size(370, 15);
            _uiZipPathLabel.TabIndex = 8;
            // 
            // PublishZipForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new Font("Helvetica Regular", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ClientSize = new Size(434, 324);
            Controls.Add(_uiZipPathLabel);
            Controls.Add(_uiOpenFolderCheck);
            Controls.Add(_uiReverseCheck);
            Controls.Add(_uiAmazonCheck);
            Controls.Add(_uiQualityCtrl);
            Controls.Add(label4);
            Controls.Add(_uiFormatCombo);
            Controls.Add(label3);
            Controls.Add(_uiSkuEdit);
            Controls.Add(label2);
            Controls.Add(_uiZipFolderBrowseBtn);
            Controls.Add(_uiZipFolderEdit);
            Controls.Add(label1);
            Controls.Add(_uiCancelBtn);
            Controls.Add(_uiCreateBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PublishZipForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Zip of images";
            ((ISupportInitialize)(_uiQualityCtrl)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
