/*
 * Shows the project's GIF settings, stores them back on Create and then builds the GIF from the
 * frames of the current row. On Create, OnCreateBtnClick compares the controls with the project,
 * stores them, raises ValuesChanged if any differed and calls WriteGif. WriteGif renders each
 * frame through LoadFrame and SaveFrame into one temporary PNG and stacks the frames on the first
 * image. It then sets the frame delays and the repeat count, and encodes with a palette sized from
 * the quality. PublishZipForm renders its frames through SaveFrame too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing.Processors.Quantization;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using SizeF = System.Drawing.SizeF;

namespace Spotter
{
    /// <summary>
    /// Edits the project's GIF settings and writes the frames of the current row as one animated
    /// GIF at PublishGifPath, with an optional preview page beside it opened in the browser.
    /// </summary>
    internal class PublishGifForm : Form, IParentNotify
    {
        /// <summary>
        /// The project the form reads on load and writes on Create; WriteGif reads its settings
        /// back from here, not from the controls.
        /// </summary>
        private Project _project;
        private IContainer components;
        private Button _uiCreateBtn;
        private Button _uiCancelBtn;
        private Label label1;
        private TextBox _uiGifPathEdit;
        private Button _uiGifBrowseBtn;
        private CheckBox _uiLoopCheck;
        private Label label2;
        private CustomNumericUpDown _uiLoopPeriodCtrl;
        private Label label3;
        private CustomNumericUpDown _uiQualityCtrl;
        private CheckBox _uiLaunchBrowserCheck;
        private SaveFileDialog _uiSaveFileDlg;

        /// <summary>
        /// Raised only when Create finds that at least one setting differs from the project.
        /// </summary>
        public event PaneValuesChanged ValuesChanged;

        public PublishGifForm(Project project)
        {
            _project = project;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // With no path saved yet the GIF goes into the project folder, named after the project.
            _uiGifPathEdit.Text = _project.PublishGifPath.Length > 0 ? _project.PublishGifPath :
                Path.Combine(_project.ProjectPath, _project.ProjectName + ".gif");
            _uiLoopCheck.Checked = _project.LoopGif;
            _uiLoopPeriodCtrl.Value = _project.GIFLoopPeriod;
            _uiQualityCtrl.Value = _project.GIFQuality;
            _uiLaunchBrowserCheck.Checked = _project.LaunchGifInBrowser;

            // Enter runs Create and Escape runs Cancel.
            AcceptButton = _uiCreateBtn;
            CancelButton = _uiCancelBtn;

            base.OnLoad(e);
        }

        /// <summary>
        /// Writes one frame as it is published: crop, fill and scale of the project; effects and
        /// watermarks only outside Trial, and watermarks not while they are hidden.
        /// </summary>
        internal static void SaveFrame(Project project, FileInfo frame, string dstPath, InternalImageFormat format, int quality)
        {
            bool trial = SpotterForm.LicenseType == Portable.Licensing.LicenseType.Trial;
            ImageSaver saver = new ImageSaver(frame.FullName, dstPath, project.ImageScale, null);
            saver.ProcessImage(frame.Name, trial ? null : project.ImageEffects, project.CropMargins, project.CropFillColor,
                trial || project.HideWatermarks ? null : project.CanvasObjects, format, quality, RotateFlipType.RotateNoneFlipNone, false);
        }

        /// <summary>
        /// One turn of the GIF lasts GIFLoopPeriod seconds, shared evenly by the frames in
        /// hundredths of a second. GIFQuality 1 to 16 gives a palette of 16 to 256 colours.
        /// </summary>
        internal static void WriteGif(Project project)
        {
            // With an empty row, frames[0] throws, nothing is written, and OnCreateBtnClick shows
            // the message.
            List<FileInfo> frames = project.ImageVault.CurrentRowFileInfos;
            // One temporary path is reused for every frame, because each frame is fully loaded
            // into memory before the next one overwrites the file.
            string framePath = Path.GetTempFileName();
            try
            {
                // The first rendered frame becomes the GIF itself, so its image size sets the
                // canvas for the whole animation.
                using (Image<Rgba32> gif = LoadFrame(project, frames[0], framePath))
                {
                    for (int i = 1; i < frames.Count; i++)
                    {
                        using (Image<Rgba32> image = LoadFrame(project, frames[i], framePath))
                        {
                            // The loaded image is disposed as soon as its root frame has been
                            // added to the GIF.
                            gif.Frames.AddFrame(image.Frames.RootFrame);
                        }
                    }
                    foreach (ImageFrame<Rgba32> frame in gif.Frames)
                    {
                        // Integer division in hundredths: a 4 second turn over 30 frames gives 400
                        // / 30 = 13 per frame, so one turn really takes 3.9 seconds.
                        frame.Metadata.GetGifMetadata().FrameDelay = project.GIFLoopPeriod * 100 / frames.Count;
                    }
                    // A repeat count of 0 loops for ever, 1 plays the turn once.
                    gif.Metadata.GetGifMetadata().RepeatCount = (ushort)(project.LoopGif ? 0 : 1);
                    GifEncoder encoder = new GifEncoder();
                    encoder.Quantizer = new OctreeQuantizer(new QuantizerOptions { MaxColors = project.GIFQuality * 16 });
                    // The path comes from the project, so the form must store its edited settings
                    // before calling WriteGif.
                    gif.Save(project.PublishGifPath, encoder);
                }
            }
            finally
            {
                // Runs on success and on failure, and any exception still reaches the caller after
                // the file is gone.
                File.Delete(framePath);
            }

            // Reached only after the GIF has been saved, because an exception in the writing skips
            // this block.
            if (project.LaunchGifInBrowser)
            {
                // Removing the extension gives, for example, out/shoe.gif becoming
                // out/shoe_preview.html, next to the GIF.
                string pagePath = Path.ChangeExtension(project.PublishGifPath, null) + "_preview.html";
                File.WriteAllText(pagePath, new PublishTemplateGIF().GetTemplate(project, null));
                FileHelpers.OpenWithSystem(pagePath);
            }
        }

        /// <summary>
        /// Renders the frame with the project's publish settings into framePath, then reads that
        /// file back as RGBA pixels, overwriting whatever the previous call left there.
        /// </summary>
        private static Image<Rgba32> LoadFrame(Project project, FileInfo frame, string framePath)
        {
            // PNG keeps the frame lossless until the GIF palette is made.
            SaveFrame(project, frame, framePath, InternalImageFormat.PNG, 100);
            return SixLabors.ImageSharp.Image.Load<Rgba32>(framePath);
        }

        private void OnCreateBtnClick(object sender, EventArgs e)
        {
            // Compared before the assignments below, which would make every pair equal.
            bool changed = _project.PublishGifPath != _uiGifPathEdit.Text || _project.LoopGif != _uiLoopCheck.Checked ||
                _project.GIFLoopPeriod != (int)_uiLoopPeriodCtrl.Value || _project.GIFQuality != (int)_uiQualityCtrl.Value ||
                _project.LaunchGifInBrowser != _uiLaunchBrowserCheck.Checked;
            _project.PublishGifPath = _uiGifPathEdit.Text;
            _project.LoopGif = _uiLoopCheck.Checked;
            _project.GIFLoopPeriod = (int)_uiLoopPeriodCtrl.Value;
            _project.GIFQuality = (int)_uiQualityCtrl.Value;
            _project.LaunchGifInBrowser = _uiLaunchBrowserCheck.Checked;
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
                WriteGif(_project);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // The form stays open, so the user can change the path or settings and press
                // Create again.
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

        private void OnGifBrowseBtnClick(object sender, EventArgs e)
        {
            // The dialog opens at the folder and file name now typed in the box.
            _uiSaveFileDlg.InitialDirectory = Path.GetDirectoryName(_uiGifPathEdit.Text);
            _uiSaveFileDlg.FileName = Path.GetFileName(_uiGifPathEdit.Text);
            if (_uiSaveFileDlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            _uiGifPathEdit.Text = _uiSaveFileDlg.FileName;
        }

        private void OnGifPathEditTextChanged(object sender, EventArgs e)
        {
            // Also runs when OnLoad fills the box, so Create starts enabled whenever the loaded
            // path is non-empty.
            _uiCreateBtn.Enabled = _uiGifPathEdit.Text.Length > 0;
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
        /// The ranges set here limit the turn to 1 to 600 seconds and the quality to 1 to 16, which
        /// WriteGif turns into 16 to 256 colours.
        /// </summary>
        private void InitializeComponent()
        {
            _uiCancelBtn = new Button();
            _uiCreateBtn = new Button();
            label1 = new Label();
            _uiGifPathEdit = new TextBox();
            _uiGifBrowseBtn = new Button();
            _uiLoopCheck = new CheckBox();
            label2 = new Label();
            _uiLoopPeriodCtrl = new CustomNumericUpDown();
            label3 = new Label();
            _uiQualityCtrl = new CustomNumericUpDown();
            _uiLaunchBrowserCheck = new CheckBox();
            _uiSaveFileDlg = new SaveFileDialog();
            ((ISupportInitialize)(_uiLoopPeriodCtrl)).BeginInit();
            ((ISupportInitialize)(_uiQualityCtrl)).BeginInit();
            SuspendLayout();
            // 
            // _uiCancelBtn
            // 
            _uiCancelBtn.Anchor = AnchorStyles.Bottom;
            _uiCancelBtn.Location = new Point(218, 202);
            _uiCancelBtn.Name = "_uiCancelBtn";
            _uiCancelBtn.Padding = new Padding(3, 0, 0, 0);
            _uiCancelBtn.Size = new Size(78, 32);
            _uiCancelBtn.TabIndex = 8;
            _uiCancelBtn.Text = "Cancel";
            _uiCancelBtn.UseVisualStyleBackColor = true;
            _uiCancelBtn.Click += new EventHandler(OnCancelBtnClick);
            // 
            // _uiCreateBtn
            // 
            _uiCreateBtn.Anchor = AnchorStyles.Bottom;
            _uiCreateBtn.Location = new Point(138, 202);
            _uiCreateBtn.Name = "_uiCreateBtn";
            _uiCreateBtn.Padding = new Padding(3, 0, 0, 0);
            _uiCreateBtn.Size = new Size(78, 32);
            _uiCreateBtn.TabIndex = 7;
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
            label1.TabIndex = 9;
            label1.Text = "GIF file";
            // 
            // _uiGifPathEdit
            // 
            _uiGifPathEdit.Location = new Point(37, 39);
            _uiGifPathEdit.Name = "_uiGifPathEdit";
            _uiGifPathEdit.Size = new Size(303, 20);
            _uiGifPathEdit.TabIndex = 0;
            _uiGifPathEdit.TextChanged += new EventHandler(OnGifPathEditTextChanged);
            // 
            // _uiGifBrowseBtn
            // 
            _uiGifBrowseBtn.Image = Spotter.Properties.Resources.folder_horizontal;
            _uiGifBrowseBtn.Location = new Point(343, 37);
            _uiGifBrowseBtn.Name = "_uiGifBrowseBtn";
            _uiGifBrowseBtn.Size = new Size(26, 21);
            _uiGifBrowseBtn.TabIndex = 1;
            _uiGifBrowseBtn.UseVisualStyleBackColor = true;
            _uiGifBrowseBtn.Click += new EventHandler(OnGifBrowseBtnClick);
            // 
            // _uiLoopCheck
            // 
            _uiLoopCheck.AutoSize = true;
            _uiLoopCheck.Location = new Point(36, 74);
            _uiLoopCheck.Name = "_uiLoopCheck";
            _uiLoopCheck.Size = new Size(120, 17);
            _uiLoopCheck.TabIndex = 2;
            _uiLoopCheck.Text = "Loop the animation";
            _uiLoopCheck.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(37, 106);
            label2.Name = "label2";
            label2.Size = new Size(150, 13);
            label2.TabIndex = 10;
            label2.Text = "Time of one turn (seconds)";
            // 
            // _uiLoopPeriodCtrl
            // 
            _uiLoopPeriodCtrl.Location = new Point(240, 104);
            _uiLoopPeriodCtrl.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            _uiLoopPeriodCtrl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            _uiLoopPeriodCtrl.Name = "_uiLoopPeriodCtrl";
            _uiLoopPeriodCtrl.Size = new Size(100, 20);
            _uiLoopPeriodCtrl.TabIndex = 3;
            _uiLoopPeriodCtrl.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(37, 134);
            label3.Name = "label3";
            label3.Size = new Size(190, 13);
            label3.TabIndex = 11;
            label3.Text = "Quality (1 to 16, 16 gives 256 colours)";
            // 
            // _uiQualityCtrl
            // 
            _uiQualityCtrl.Location = new Point(240, 132);
            _uiQualityCtrl.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            _uiQualityCtrl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            _uiQualityCtrl.Name = "_uiQualityCtrl";
            _uiQualityCtrl.Size = new Size(100, 20);
            _uiQualityCtrl.TabIndex = 4;
            _uiQualityCtrl.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // _uiLaunchBrowserCheck
            // 
            _uiLaunchBrowserCheck.AutoSize = true;
            _uiLaunchBrowserCheck.Location = new Point(36, 166);
            _uiLaunchBrowserCheck.Name = "_uiLaunchBrowserCheck";
            _uiLaunchBrowserCheck.Size = new Size(180, 17);
            _uiLaunchBrowserCheck.TabIndex = 5;
            _uiLaunchBrowserCheck.Text = "Open a preview page in the browser";
            _uiLaunchBrowserCheck.UseVisualStyleBackColor = true;
            // 
            // _uiSaveFileDlg
            // 
            _uiSaveFileDlg.DefaultExt = "gif";
            _uiSaveFileDlg.Filter = "Animated GIF|*.gif";
            _uiSaveFileDlg.Title = "Save animated GIF";
            // 
            // PublishGifForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new Font("Helvetica Regular", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ClientSize = new Size(434, 254);
            Controls.Add(_uiLaunchBrowserCheck);
            Controls.Add(_uiQualityCtrl);
            Controls.Add(label3);
            Controls.Add(_uiLoopPeriodCtrl);
            Controls.Add(label2);
            Controls.Add(_uiLoopCheck);
            Controls.Add(_uiGifBrowseBtn);
            Controls.Add(_uiGifPathEdit);
            Controls.Add(label1);
            Controls.Add(_uiCancelBtn);
            Controls.Add(_uiCreateBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PublishGifForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Animated GIF";
            ((ISupportInitialize)(_uiLoopPeriodCtrl)).EndInit();
            ((ISupportInitialize)(_uiQualityCtrl)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
