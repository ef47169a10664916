/*
 * Collects the settings for a new project in a dialog, checks them, and then creates the project
 * folder with an "images" subfolder, which it fills from a source image folder. On Create, the UI
 * thread copies the inputs into the shared Project and checks the source folder: how many images
 * it holds, whether that count divides by the row count, and the format and name of the first
 * image. It may also show the resize dialog, and it sizes the progress bar. Only after that does a
 * background thread create the folders and copy, resize, rename or rotate each image. The worker
 * reports per-file progress and its end through BeginInvoke, and the dialog closes with OK when
 * the worker reports no exception message.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Drawing;

namespace Spotter
{
	/// <summary>
	/// New Project Wizard Form.
	/// </summary>
	class ProjectWizard : Form
	{
		#region MemberVariables

		/// <summary>
		/// Shared project model, supplied by the caller; the wizard writes the user's choices into
		/// it before the worker reads them.
		/// </summary>
		private Project _project;
		/// <summary>
		/// Created by CreateFolders as ProjectParentPath plus ProjectName.
		/// </summary>
		private DirectoryInfo _projectFolder;
		/// <summary>
		/// The "images" subfolder of _projectFolder; copied images go here.
		/// </summary>
		private DirectoryInfo _dstImagesFolder;
		/// <summary>
		/// Stays null when no import path was given, and CopyImageFiles then does nothing.
		/// </summary>
		private DirectoryInfo _srcImagesFolder;
		private Thread _createThread;
		/// <summary>
		/// Rename prefix; an empty string keeps the original file names and skips the numeric sort.
		/// </summary>
		private String _imageRename = string.Empty;
		/// <summary>
		/// Target size from the resize dialog, used only when _isResizeLowRes is true.
		/// </summary>
		private Size _resize = new Size();
		private bool _isResizeLowRes = false;
		/// <summary>
		/// Set from the first PNG only; it makes resized images use a transparent white background
		/// instead of opaque white.
		/// </summary>
		private bool _isFirstImageTransparent = false;
		private RotateFlipType _imageFlipType = RotateFlipType.RotateNoneFlipNone;
		/// <summary>
		/// Chosen from the first file's extension and used when rewriting every image, whatever its
		/// own extension.
		/// </summary>
		private InternalImageFormat _imageFileFormat;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox _uiImportPathEdit;
		private System.Windows.Forms.Button _uiSrcBrowseBtn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button _uiCancelBtn;
		private System.Windows.Forms.Button _uiCreateBtn;
		private System.Windows.Forms.FolderBrowserDialog _uiFolderBrowserDlg;
		private System.Windows.Forms.ProgressBar _uiProgressCtrl;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox _uiProjectNameEdit;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button _uiDestBrowseBtn;
		private System.Windows.Forms.TextBox _uiDestPathEdit;
		private System.Windows.Forms.OpenFileDialog _uiOpenFileDialog;
		private System.Windows.Forms.CheckBox _uiPixriotCompatCheck;
		private System.Windows.Forms.CheckBox _uiAdvancedCheck;
		private System.Windows.Forms.GroupBox group10;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox _uiRenameImageEdit;
		private System.Windows.Forms.Button _uiExistingProjBtn;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox _uiExistingProjEdit;
		private CustomNumericUpDown _uiRowsCountNum;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox _uiRotateImageCombo;
		private System.Windows.Forms.Panel _uiAdvancedPanel;
		private LabelButton _uiPixRiotInfoBtn;
		private System.Windows.Forms.Button _uiClearRenameBtn;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox _uiIntegrationCombo;
		private System.Windows.Forms.Button _uiClearCopyBtn;
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public ProjectWizard()
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="project">project</param>
		public ProjectWizard(Project project)
		{
			_project = project;
			// _project must be set before the form loads, because OnLoad reads NewProjectName from
			// it.
			InitializeComponent();
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Load Event Handler.
		/// </summary>
		/// <param name="e">Event Args</param>
		protected override void OnLoad(EventArgs e)
		{
			// Pre-fills the fields from the last saved configuration values.
			_uiExistingProjEdit.Text = AppConfig.CONFIG.LastProjReference;
			_uiProjectNameEdit.Text = _project.NewProjectName;
			_uiDestPathEdit.Text = AppConfig.CONFIG.LastProjParent;
			_uiImportPathEdit.Text = AppConfig.CONFIG.LastProjImportSrcPath;
			
			// The advanced panel starts hidden, so the form is shrunk by its height;
			// OnAdvancedCheckChecked adds or removes the same height on each toggle.
			Height = Height - _uiAdvancedPanel.Height;
			
			AcceptButton = _uiCreateBtn;
			CancelButton = _uiCancelBtn;
			
			base.OnLoad(e);
			// Index 0 is "No integration" and "Do not rotate", so the defaults produce no file
			// monitor and no rotation.
			_uiIntegrationCombo.SelectedIndex = 0;
			_uiRotateImageCombo.SelectedIndex = 0;
			_uiRowsCountNum.Value = 1;
			
			_uiProjectNameEdit.SelectAll();
			
			// Checking the box fires OnAdvancedCheckChecked, which expands the form so a
			// remembered reference path is visible.
			if (!string.IsNullOrEmpty(_uiExistingProjEdit.Text))
			{
				_uiAdvancedCheck.Checked = true;
			}
		}
		
		/// <summary>
		/// Create Button Click Event Handler.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Args</param>
		private void OnCreateBtnClick(object sender, EventArgs e)
		{
			// Name checks against the configured pattern run only while the compatibility box is
			// checked; the first failing check shows a message and aborts.
			if (_uiPixriotCompatCheck.Checked)
			{
				Regex r = new Regex(AppConfig.CONFIG.PixRiotRegex);
				
				if (!r.IsMatch(_uiProjectNameEdit.Text))
				{
					CustomMessageForm.ShowAndResult(this, string.Format("PixRiot does not support one or more special characters in project name: \"{0}\"", _uiProjectNameEdit.Text), CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
					return;
				}
				
				// An empty rename prefix is not checked here; the original file names are then
				// checked against the same pattern in CheckFoldersAndConfirmResizeIfNeeded.
				if (_uiRenameImageEdit.Text != string.Empty && !r.IsMatch(_uiRenameImageEdit.Text))
				{
					CustomMessageForm.ShowAndResult(this, "PixRiot does not support one or more special characters in renamed images. See Advanced options below.", CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
					return;
				}
			}
			
			// Allowed range comes from the control itself, 1 to 500 as set in InitializeComponent.
			if (_uiRowsCountNum.Value < _uiRowsCountNum.Minimum || _uiRowsCountNum.Value > _uiRowsCountNum.Maximum)
			{
				CustomMessageForm.ShowAndResult(this, string.Format("Number of image rows should be between {0} and {1}", _uiRowsCountNum.Minimum, _uiRowsCountNum.Maximum), CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
				return;
			}
			
			_project.ProjectName = _uiProjectNameEdit.Text;
			_project.ProjectParentPath = _uiDestPathEdit.Text;
			_project.SourceImagePath = _uiImportPathEdit.Text;
			_project.ProjectReference = _uiExistingProjEdit.Text;
			_project.CreateVelbetixMeta = _uiPixriotCompatCheck.Checked;
			// Row count is 0 when there is nothing to import, so the row divisibility check cannot
			// apply.
			_project.ImageRowCount = string.IsNullOrEmpty(_uiImportPathEdit.Text) ? 0 : (int)_uiRowsCountNum.Value;
			// True only when the selected integration item's text contains this literal, which
			// holds for the second item.
			_project.ProjectFileMonitor = _uiIntegrationCombo.Text.Contains("Blender");
			_imageRename = _uiRenameImageEdit.Text;
			_imageFlipType = GetTestImageFlipType();
			
			try
			{
				// This runs on the UI thread before the worker starts because it may show the
				// resize dialog. It also sets _imageFileFormat, _isFirstImageTransparent, _resize
				// and the progress maximum, which the worker then reads. It must follow the
				// assignments above, since it reads ImageRowCount, CreateVelbetixMeta and
				// _imageRename.
				_isResizeLowRes = CheckFoldersAndConfirmResizeIfNeeded(_project.SourceImagePath);
			}
			catch (Exception x)
			{
				// Validation errors from the folder check appear as a message, and the form stays
				// open for correction.
				CustomMessageForm.ShowAndResult(this, x.Message, CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
				return;
			}

			_uiProgressCtrl.Visible = true;
			_uiCancelBtn.Enabled = false;
			_uiCreateBtn.Enabled = false;
			// Removing the control box and disabling both buttons stops the user from closing or
			// restarting the dialog while the worker runs; EndOfThread restores them.
			ControlBox = false;
			_createThread = new Thread(CreateThreaded);
			// As a background thread it will not keep the process alive if the application exits.
			_createThread.IsBackground = true;
			_createThread.Start();
		}
		
		/// <summary>
		/// Cancel Button Click Event Handler.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Args</param>
		private void OnCancelBtnClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Destination Browse Click Event Handler.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Args</param>
		private void OnDestBrowseBtnClick(object sender, EventArgs e)
		{
			_uiFolderBrowserDlg.Description = "Select location on your disk where new project folder will be created:";
			
			if (_uiDestPathEdit.Text.Length != 0)
			{
				// Opens the browser at the current path when one has been typed.
				_uiFolderBrowserDlg.SelectedPath = _uiDestPathEdit.Text;
			}

			if (_uiFolderBrowserDlg.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			// An OK result with an empty path is ignored, leaving the previous value.
			if (_uiFolderBrowserDlg.SelectedPath.Length == 0)
			{
				return;
			}

			// Writes to the project now, but OnCreateBtnClick overwrites ProjectParentPath from
			// the text box anyway, so the text box is what counts.
			_project.ProjectParentPath = _uiFolderBrowserDlg.SelectedPath;
			_uiDestPathEdit.Text = _project.ProjectParentPath;
			_uiDestPathEdit.Focus();
			_uiDestPathEdit.SelectAll();
		}

		/// <summary>
		/// Source Browse Click Event Handler.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Args</param>
		private void OnSrcBrowseBtnClick(object sender, EventArgs e)
		{
			_uiFolderBrowserDlg.Description = "Select folder with prepared images (images will be copied to the new project folder):" ;
			
			if (_uiImportPathEdit.Text.Length != 0)
			{
				_uiFolderBrowserDlg.SelectedPath = _uiImportPathEdit.Text;
			}

			if (_uiFolderBrowserDlg.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			if (_uiFolderBrowserDlg.SelectedPath.Length == 0)
			{
				return;
			}

			_project.SourceImagePath = _uiFolderBrowserDlg.SelectedPath;
			_uiImportPathEdit.Text = _project.SourceImagePath;
			_uiImportPathEdit.Focus();
			_uiImportPathEdit.SelectAll();
		}

		/// <summary>
		/// Browse button Click Event Handler.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Args</param>
		private void OnExistingProjBtnClick(object sender, EventArgs e)
		{
			_uiOpenFileDialog.Title = "Select PriteTia 360 project or JSON data";
			_uiOpenFileDialog.Filter = "PriteTia 360|*.wr360|JSON|*.json";
			
			if (!string.IsNullOrEmpty(_uiExistingProjEdit.Text))
			{
				// Starts the file dialog in the folder of the currently referenced file.
				_uiOpenFileDialog.InitialDirectory = Path.GetDirectoryName(_uiExistingProjEdit.Text);
			}
			
			if (_uiOpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				_project.ProjectReference = _uiOpenFileDialog.FileName.ToString();
				_uiExistingProjEdit.Text = _project.ProjectReference;
			}
		}
		
		/// <summary>
		/// Advanced CheckBox Checked Event Handler.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Args</param>
		private void OnAdvancedCheckChecked(object sender, EventArgs e)
		{
			if (_uiAdvancedCheck.Checked)
			{
				// Adds or subtracts the panel height so the form's size stays in step with the
				// panel's visibility.
				Height = Height + _uiAdvancedPanel.Height;
				_uiAdvancedPanel.Visible = true;
			}
			else
			{
				Height = Height - _uiAdvancedPanel.Height;
				_uiAdvancedPanel.Visible = false;
			}
		}

		/// <summary>
		/// PixRiot Info Button Click Event Handler.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Args</param>
		void OnPixRiotInfoBtnClick(object sender, EventArgs e)
		{
			FileHelpers.OpenWithSystem("https://www.pritetia360.com/services/pixriot.aspx");
		}
		
		/// <summary>
		/// ClearRename Button Click Event Handler.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Args</param>
		void OnClearRenameBtnClick(object sender, EventArgs e)
		{
			_uiRenameImageEdit.Text = string.Empty;
		}
		
		/// <summary>
		/// Rename Image TextChanged Event Handler.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Args</param>
		void OnRenameImageEditTextChanged(object sender, EventArgs e)
		{
			// The clear button is usable only when there is text to clear;
			// OnExistingProjEditTextChanged does the same for the copy field.
			_uiClearRenameBtn.Enabled = _uiRenameImageEdit.Text.Length > 0;
		}
		
		/// <summary>
		/// Clear Copy Button Click Event Handler.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Args</param>
		void OnClearCopyBtnClick(object sender, EventArgs e)
		{
			_uiExistingProjEdit.Text = string.Empty;
		}
		
		/// <summary>
		/// Existing Project Path TextChanged Event Handler.
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Args</param>
		void OnExistingProjEditTextChanged(object sender, EventArgs e)
		{
			_uiClearCopyBtn.Enabled = _uiExistingProjEdit.Text.Length > 0;
		}

        #endregion

        #region Private Methods
        
        /// <summary>
        /// Main Thread function.
        /// Create folders and copy images.
        /// </summary>
        /// <param name="param">param</param>
        private void CreateThreaded(object param)
		{
			// Runs on the worker thread; no UI control is touched here directly.
			string exceptionTxt_ = string.Empty;
			
			// An exception from either step stops the run, and only its message is passed back to
			// the UI.
			try
			{
				CreateFolders();
				CopyImageFiles(_srcImagesFolder, _dstImagesFolder, _isResizeLowRes);
			}
			catch (Exception x)
			{
				exceptionTxt_ = x.Message;
			}

			// Always runs, on success or failure, so the UI is re-enabled.
			EndOfThread(exceptionTxt_);
		}
		
		/// <summary>
		/// Creates project folders.
		/// </summary>
		private void CreateFolders()
		{
			DirectoryInfo parentDir_ = new DirectoryInfo(_project.ProjectParentPath);
			
			// Refuses to reuse an existing folder rather than merging into it; the thrown message
			// reaches the user through EndOfThread.
			if (Directory.Exists(_project.ProjectParentPath + Path.DirectorySeparatorChar + _project.ProjectName))
			{
				throw new Exception("Project folder with the same name already exists");
			}
			
			_projectFolder = parentDir_.CreateSubdirectory(_project.ProjectName);
			_dstImagesFolder = _projectFolder.CreateSubdirectory("images");
			
			// With no import path, _srcImagesFolder is not set here.
			if (!string.IsNullOrEmpty(_project.SourceImagePath))
			{
				_srcImagesFolder = new DirectoryInfo(_project.SourceImagePath);
			}
		}
		
		/// <summary>
		/// Copy image files to a new location.
		/// </summary>
		/// <param name="source">source</param>
		/// <param name="target">target</param>
		/// <param name="isResizeImages">isResizeImages</param>
		private void CopyImageFiles(DirectoryInfo source, DirectoryInfo target, bool isResizeImages)
		{
			// A null source means there was nothing to import; this is not an error.
			if (source == null || target == null)
			{
				return;
			}
			
			// Hidden files are excluded, matching the filter used in
			// CheckFoldersAndConfirmResizeIfNeeded, so the progress maximum equals the number of
			// files copied here.
			List<FileInfo> fileList = FileHelpers.GetImageFilesFromDirInfo(source).Select(f => f).Where(f => (f.Attributes & FileAttributes.Hidden) == 0).ToList();
			int moveIdx = 0;
			bool isRenameImage = _imageRename != string.Empty;
			
			if (isRenameImage)
			{
				// Sorting only matters when renaming, because the sort order decides which file
				// gets which index.
				fileList.Sort(new FileInfoComparer());
			}
			
			foreach (var fileInfo in fileList)
			{
				string fileName = fileInfo.Name;
				
				if (isRenameImage)
				{
					// Builds the new name from prefix, zero-based index and original extension,
					// e.g. prefix "shot" gives "shot0.jpg", "shot1.jpg", and so on.
					fileName = _imageRename + moveIdx + fileInfo.Extension;
				}
				
				string destImgPath = Path.Combine(target.ToString(), fileName);
				
				if (isResizeImages)
				{
					// The resize path writes the output through ImageSaver with the dialog's width
					// and height and applies the rotation in the same pass.
					ImageSaver imgSaver = new ImageSaver(fileInfo.FullName, destImgPath, 1, new ClippingSize(_resize.Width, _resize.Height));
					imgSaver.ProcessImage(fileInfo.Name, null, new CropMargins(), _isFirstImageTransparent ? Color.FromArgb(0, 255, 255, 255) : Color.White, null, _imageFileFormat, 100, _imageFlipType, false);
				}
				else
				{
					// Overwrites any file with the same name; when files are renamed, the numeric
					// index keeps names distinct.
					fileInfo.CopyTo(destImgPath, true);
					
					if (_imageFlipType != RotateFlipType.RotateNoneFlipNone)
					{
						// Rotation is applied after copying by rewriting the destination file in
						// place, in _imageFileFormat.
						ImageSaver imgSaver = new ImageSaver(destImgPath, destImgPath);
						imgSaver.FlipAndSaveImage(_imageFileFormat, 100, _imageFlipType);
					}
				}
				
				// Progress advances once per file, after the file is written.
				MoveProgress();
				moveIdx++;
			}		
		}
		
		/// <summary>
		/// Check images resolution if require resize and show resizer UI if needed.
		/// </summary>
		/// <param name="imageFolderPath">imageFolderPath</param>
		/// <returns>isResizeLowRes</returns>
		private bool CheckFoldersAndConfirmResizeIfNeeded(string imageFolderPath)
		{
			bool isResizeLowRes = false;
			
			// A missing or empty path skips every check and the progress setup, and returns "no
			// resize".
			if (!Directory.Exists(imageFolderPath))
			{
				return isResizeLowRes;
			}

			IEnumerable<FileInfo> fileList = FileHelpers.GetImageFilesFromDirInfo(new DirectoryInfo(imageFolderPath)).Select(f => f).Where(f => (f.Attributes & FileAttributes.Hidden) == 0);
			int rowFilesCount = fileList.Count();

			if (rowFilesCount <= 0)
			{
				throw new Exception("There are no images (JPG or PNG) in the specified folder");
			}
			else if (_project.ImageRowCount > 1 && rowFilesCount % _project.ImageRowCount != 0)
			{
				throw new Exception(string.Format("All image rows should contain the same number of images per row. Found {0} images in the specified location. Rows will not activate.", rowFilesCount));
			}
			
			FileInfo firstFile = fileList.First();
			string imageFilePathFirst = firstFile.FullName;
			// Only the first file's extension picks the format for the whole set.
			string ext = Path.GetExtension(imageFilePathFirst).ToLower();
			
			if (ext.Contains("png"))
			{
				_imageFileFormat = InternalImageFormat.PNG;
			}
			else if (ext.Contains("jpg") || ext.Contains("jpeg"))
			{
				_imageFileFormat = InternalImageFormat.JPG;
			}
			else
			{
				throw new Exception("There are no JPG or PNG images in the specified folder");
			}
			
			// With no rename prefix the original names are kept, so the first file's name must
			// match the configured pattern.
			if (_project.CreateVelbetixMeta && _imageRename == string.Empty)
			{
				Regex r = new Regex(AppConfig.CONFIG.PixRiotRegex);

				if (!r.IsMatch(firstFile.Name))
				{
					throw new Exception(string.Format("PixRiot does not support one or more special characters in image file names: \"{0}\". Use Advanced Options below to rename images.", firstFile.Name));
				}
			}
			
			Image img = Bitmap.FromFile(imageFilePathFirst);

			if (_imageFileFormat == InternalImageFormat.PNG)
			{
				try
				{
					// A failure in the transparency check is logged and not fatal;
					// _isFirstImageTransparent then keeps its previous value.
					_isFirstImageTransparent = ImageSaver.IsImageWithTransparency((Bitmap)img);
				}
				catch (Exception x)
				{
					AppConfig.LogException(x);
				}
			}
			
			// Only images larger than the configured import limits show the resize dialog;
			// cancelling it leaves the images at their original size.
			if (img.Width > AppConfig.CONFIG.MaxImportImageWidth || img.Height > AppConfig.CONFIG.MaxImportImageHeight)
			{
				ProjectWizardResizeForm resizeForm = new ProjectWizardResizeForm((Bitmap)img);
				
				if (resizeForm.ShowDialog(this) == DialogResult.OK)
				{
					isResizeLowRes = true;
					_resize = resizeForm.NewResolution;
				}
				resizeForm.Dispose();
			}
			
			img.Dispose();
			// Runs on the UI thread before the worker starts, so MoveProgress steps against this
			// maximum.
			SetupProgressBar(rowFilesCount);
			
			return isResizeLowRes;
		}

		/// <summary>
		/// Get flip type of test images.
		/// </summary>
		/// <returns>flipType</returns>
		private RotateFlipType GetTestImageFlipType()
		{
			// Indexes follow the combo items: 0 none, 1 to 3 give 90, 180 and 270 degrees
			// clockwise; any other index, including -1, means no rotation.
			switch (_uiRotateImageCombo.SelectedIndex)
			{
				case 0:
				default:
					return RotateFlipType.RotateNoneFlipNone;
				case 1:
					return RotateFlipType.Rotate90FlipNone;
				case 2:
					return RotateFlipType.Rotate180FlipNone;
				case 3:
					return RotateFlipType.Rotate270FlipNone;
			}
		}
		
		/// <summary>
		/// Set progress bar value.
		/// </summary>
		/// <param name="progressMax">progressMax</param>
		private void SetupProgressBar(int progressMax)
		{
			// Resets the bar before setting the new range, with one step per image.
			_uiProgressCtrl.Value = 0;
			_uiProgressCtrl.Minimum = 0;
			_uiProgressCtrl.Maximum = progressMax;
			_uiProgressCtrl.Step = 1;
		}
		
		/// <summary>
		/// Move progress.
		/// </summary>
		private void MoveProgress()
		{
			// Called from the worker, so the update is marshalled to the UI thread without waiting
			// for it.
			BeginInvoke(
				new MethodInvoker(
					() =>
					{
						_uiProgressCtrl.PerformStep();
						
						// Wraps to 0 on reaching the maximum, e.g. with 36 files the 36th step
						// hits 36 and the bar is emptied.
						if (_uiProgressCtrl.Value == _uiProgressCtrl.Maximum)
						{
							_uiProgressCtrl.Value = 0;
						}
					}
				)
			);
		}
		
		/// <summary>
		/// Invoked when main thread ends.
		/// </summary>
		/// <param name="exceptionTxt">exceptionTxt</param>
		private void EndOfThread(string exceptionTxt)
		{
			// Marshals completion to the UI thread; queued after every MoveProgress call from the
			// same thread.
			BeginInvoke(
				new MethodInvoker(
					() =>
					{
						_uiProgressCtrl.Visible = false;
						_uiCancelBtn.Enabled = true;
						_uiCreateBtn.Enabled = true;
						ControlBox = true;
						
						// On error the buttons are usable again and the form stays open, so the
						// user can change settings and retry.
						if (exceptionTxt.Length > 0)
						{
							CustomMessageForm.ShowAndResult(this, exceptionTxt, CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
							return;
						}
						
						DialogResult = DialogResult.OK;
						Close();
					}
				)
			);
		}

        #endregion

        #region IComparer Members
		
		/// <summary>
		/// Orders files by the number formed from all digits in their names, so renamed indexes
		/// follow that numeric order.
		/// </summary>
		public class FileInfoComparer : IComparer<FileInfo>
        {
			private static double ExtractFileNumbers(String expr)
            {
				try
                {
					// Removes every non-digit and joins what is left, e.g. "img_012.jpg" gives
					// "012", which parses to 12, and "a1b2.png" gives "12".
					expr = String.Join(null, Regex.Split(expr, "[^\\d]"));
                    
					return double.Parse(expr);
                }
				catch (Exception)
                {
					// A name with no digits leaves an empty string, which fails to parse and
					// counts as 0.
					return 0;
                }
            }
            
			public int Compare(FileInfo info1, FileInfo info2)
            {
				// Turns the double difference into the -1, 0 or 1 the comparer contract expects.
				var diff = ExtractFileNumbers(info1.Name) - ExtractFileNumbers(info2.Name);
                
				if (diff > 0)
                {
					return 1;
                }
                
				if (diff == 0)
                {
					return 0;
                }
                
				return -1;
            }
        }
		#endregion
        
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">Respects any resources being used that need to be disposed</param>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectWizard));
			this._uiImportPathEdit = new System.Windows.Forms.TextBox();
			this._uiSrcBrowseBtn = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this._uiFolderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
			this._uiProgressCtrl = new System.Windows.Forms.ProgressBar();
			this.label2 = new System.Windows.Forms.Label();
			this._uiProjectNameEdit = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this._uiDestBrowseBtn = new System.Windows.Forms.Button();
			this._uiDestPathEdit = new System.Windows.Forms.TextBox();
			this._uiCancelBtn = new System.Windows.Forms.Button();
			this._uiCreateBtn = new System.Windows.Forms.Button();
			this._uiOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this._uiPixriotCompatCheck = new System.Windows.Forms.CheckBox();
			this._uiAdvancedCheck = new System.Windows.Forms.CheckBox();
			this.group10 = new System.Windows.Forms.GroupBox();
			this._uiClearCopyBtn = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this._uiIntegrationCombo = new System.Windows.Forms.ComboBox();
			this._uiClearRenameBtn = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this._uiRenameImageEdit = new System.Windows.Forms.TextBox();
			this._uiExistingProjBtn = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this._uiExistingProjEdit = new System.Windows.Forms.TextBox();
			this._uiRowsCountNum = new Spotter.CustomNumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this._uiRotateImageCombo = new System.Windows.Forms.ComboBox();
			this._uiAdvancedPanel = new System.Windows.Forms.Panel();
			this._uiPixRiotInfoBtn = new LabelButton(false);
			this.group10.SuspendLayout();
			this._uiAdvancedPanel.SuspendLayout();
			this._uiRowsCountNum.BeginInit();
			this.SuspendLayout();
			this._uiImportPathEdit.Location = new System.Drawing.Point(24, 142);
			this._uiImportPathEdit.Name = "_uiImportPathEdit";
			this._uiImportPathEdit.Size = new System.Drawing.Size(460, 20);
			this._uiImportPathEdit.TabIndex = 6;
			this._uiImportPathEdit.AutoSize = false;
			this._uiSrcBrowseBtn.Image = Properties.Resources.folder_horizontal;
			this._uiSrcBrowseBtn.Location = new System.Drawing.Point(486, 141);
			this._uiSrcBrowseBtn.Name = "_uiSrcBrowseBtn";
			this._uiSrcBrowseBtn.Size = new System.Drawing.Size(26, 22);
			this._uiSrcBrowseBtn.TabIndex = 7;
			this._uiSrcBrowseBtn.UseVisualStyleBackColor = true;
			this._uiSrcBrowseBtn.Click += new System.EventHandler(this.OnSrcBrowseBtnClick);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(23, 125);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(398, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Select folder with prepared images (images will be copied to the new project fold" +
			"er):";
			this._uiProgressCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this._uiProgressCtrl.Location = new System.Drawing.Point(-3, 486);
			this._uiProgressCtrl.Name = "_uiProgressCtrl";
			this._uiProgressCtrl.Size = new System.Drawing.Size(542, 10);
			this._uiProgressCtrl.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this._uiProgressCtrl.TabIndex = 14;
			this._uiProgressCtrl.Visible = false;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(23, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(74, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Project Name:";
			this._uiProjectNameEdit.Location = new System.Drawing.Point(99, 23);
			this._uiProjectNameEdit.Name = "_uiProjectNameEdit";
			this._uiProjectNameEdit.Size = new System.Drawing.Size(249, 20);
			this._uiProjectNameEdit.TabIndex = 1;
			this._uiProjectNameEdit.AutoSize = false;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(23, 71);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(330, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Select location on your disk where new project folder will be created:";
			this._uiDestBrowseBtn.Image = Properties.Resources.folder_horizontal;
			this._uiDestBrowseBtn.Location = new System.Drawing.Point(486, 87);
			this._uiDestBrowseBtn.Name = "_uiDestBrowseBtn";
			this._uiDestBrowseBtn.Size = new System.Drawing.Size(26, 22);
			this._uiDestBrowseBtn.TabIndex = 4;
			this._uiDestBrowseBtn.UseVisualStyleBackColor = true;
			this._uiDestBrowseBtn.Click += new System.EventHandler(this.OnDestBrowseBtnClick);
			this._uiDestPathEdit.Location = new System.Drawing.Point(24, 88);
			this._uiDestPathEdit.Name = "_uiDestPathEdit";
			this._uiDestPathEdit.Size = new System.Drawing.Size(460, 20);
			this._uiDestPathEdit.TabIndex = 3;
			this._uiDestPathEdit.AutoSize = false;
			this._uiCancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this._uiCancelBtn.Location = new System.Drawing.Point(434, 447);
			this._uiCancelBtn.Name = "_uiCancelBtn";
			this._uiCancelBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this._uiCancelBtn.Size = new System.Drawing.Size(78, 32);
			this._uiCancelBtn.TabIndex = 13;
			this._uiCancelBtn.Text = "Cancel";
			this._uiCancelBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiCancelBtn.UseVisualStyleBackColor = true;
			this._uiCancelBtn.Click += new System.EventHandler(this.OnCancelBtnClick);
			this._uiCreateBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this._uiCreateBtn.Location = new System.Drawing.Point(354, 447);
			this._uiCreateBtn.Name = "_uiCreateBtn";
			this._uiCreateBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this._uiCreateBtn.Size = new System.Drawing.Size(78, 32);
			this._uiCreateBtn.TabIndex = 12;
			this._uiCreateBtn.Text = "Create";
			this._uiCreateBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._uiCreateBtn.UseVisualStyleBackColor = true;
			this._uiCreateBtn.Click += new System.EventHandler(this.OnCreateBtnClick);
			this._uiPixriotCompatCheck.AutoSize = true;
			this._uiPixriotCompatCheck.Checked = true;
			this._uiPixriotCompatCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this._uiPixriotCompatCheck.Location = new System.Drawing.Point(23, 182);
			this._uiPixriotCompatCheck.Name = "_uiPixriotCompatCheck";
			this._uiPixriotCompatCheck.Size = new System.Drawing.Size(257, 17);
			this._uiPixriotCompatCheck.TabIndex = 8;
			this._uiPixriotCompatCheck.Text = "Make compatible with web hosting on pixriot.com";
			this._uiPixriotCompatCheck.UseVisualStyleBackColor = true;
			this._uiAdvancedCheck.AutoSize = true;
			this._uiAdvancedCheck.Location = new System.Drawing.Point(23, 208);
			this._uiAdvancedCheck.Name = "_uiAdvancedCheck";
			this._uiAdvancedCheck.Size = new System.Drawing.Size(112, 17);
			this._uiAdvancedCheck.TabIndex = 10;
			this._uiAdvancedCheck.Text = "Advanced options";
			this._uiAdvancedCheck.UseVisualStyleBackColor = true;
			this._uiAdvancedCheck.CheckedChanged += new System.EventHandler(this.OnAdvancedCheckChecked);
			this.group10.Controls.Add(this._uiClearCopyBtn);
			this.group10.Controls.Add(this.label8);
			this.group10.Controls.Add(this._uiIntegrationCombo);
			this.group10.Controls.Add(this._uiClearRenameBtn);
			this.group10.Controls.Add(this.label3);
			this.group10.Controls.Add(this._uiRenameImageEdit);
			this.group10.Controls.Add(this._uiExistingProjBtn);
			this.group10.Controls.Add(this.label7);
			this.group10.Controls.Add(this._uiExistingProjEdit);
			this.group10.Controls.Add(this._uiRowsCountNum);
			this.group10.Controls.Add(this.label6);
			this.group10.Controls.Add(this.label5);
			this.group10.Controls.Add(this._uiRotateImageCombo);
			this.group10.Location = new System.Drawing.Point(12, 3);
			this.group10.Name = "group10";
			this.group10.Size = new System.Drawing.Size(488, 208);
			this.group10.TabIndex = 0;
			this.group10.TabStop = false;
			this._uiClearCopyBtn.Enabled = false;
			this._uiClearCopyBtn.Image = Properties.Resources.minus_circle;
			this._uiClearCopyBtn.Location = new System.Drawing.Point(411, 59);
			this._uiClearCopyBtn.Name = "_uiClearCopyBtn";
			this._uiClearCopyBtn.Size = new System.Drawing.Size(26, 22);
			this._uiClearCopyBtn.TabIndex = 12;
			this._uiClearCopyBtn.UseVisualStyleBackColor = true;
			this._uiClearCopyBtn.Click += new System.EventHandler(this.OnClearCopyBtnClick);
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label8.Location = new System.Drawing.Point(81, 169);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(60, 13);
			this.label8.TabIndex = 10;
			this.label8.Text = "Integration:";
			this._uiIntegrationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._uiIntegrationCombo.FormattingEnabled = true;
			this._uiIntegrationCombo.Items.AddRange(new object[] {
            "No integration",
            "Blender (3D software)"});
			this._uiIntegrationCombo.Location = new System.Drawing.Point(147, 166);
			this._uiIntegrationCombo.Name = "_uiIntegrationCombo";
			this._uiIntegrationCombo.Size = new System.Drawing.Size(139, 21);
			this._uiIntegrationCombo.TabIndex = 11;
			this._uiClearRenameBtn.Image = Properties.Resources.minus_circle;
			this._uiClearRenameBtn.Location = new System.Drawing.Point(443, 94);
			this._uiClearRenameBtn.Name = "_uiClearRenameBtn";
			this._uiClearRenameBtn.Size = new System.Drawing.Size(26, 22);
			this._uiClearRenameBtn.TabIndex = 7;
			this._uiClearRenameBtn.UseVisualStyleBackColor = true;
			this._uiClearRenameBtn.Click += new System.EventHandler(this.OnClearRenameBtnClick);
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(89, 63);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(69, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Template:";
			this._uiRenameImageEdit.Location = new System.Drawing.Point(147, 95);
			this._uiRenameImageEdit.Name = "_uiRenameImageEdit";
			this._uiRenameImageEdit.Size = new System.Drawing.Size(294, 20);
			this._uiRenameImageEdit.TabIndex = 6;
			this._uiRenameImageEdit.AutoSize = false;
			this._uiExistingProjBtn.Image = Properties.Resources.folder_horizontal;
			this._uiExistingProjBtn.Location = new System.Drawing.Point(443, 59);
			this._uiExistingProjBtn.Name = "_uiExistingProjBtn";
			this._uiExistingProjBtn.Size = new System.Drawing.Size(26, 22);
			this._uiExistingProjBtn.TabIndex = 4;
			this._uiExistingProjBtn.UseVisualStyleBackColor = true;
			this._uiExistingProjBtn.Click += new System.EventHandler(this.OnExistingProjBtnClick);
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(13, 98);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(124, 13);
			this.label7.TabIndex = 5;
			this.label7.Text = "Rename images (no ext):";
			this._uiExistingProjEdit.Location = new System.Drawing.Point(147, 60);
			this._uiExistingProjEdit.Name = "_uiExistingProjEdit";
			this._uiExistingProjEdit.Size = new System.Drawing.Size(294, 20);
			this._uiExistingProjEdit.TabIndex = 3;
			this._uiExistingProjEdit.TextChanged += new System.EventHandler(this.OnExistingProjEditTextChanged);
			this._uiExistingProjBtn.AutoSize = false;
			this._uiRowsCountNum.Location = new System.Drawing.Point(147, 25);
			this._uiRowsCountNum.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this._uiRowsCountNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._uiRowsCountNum.Name = "_uiRowsCountNum";
			this._uiRowsCountNum.Size = new System.Drawing.Size(139, 20);
			this._uiRowsCountNum.TabIndex = 1;
			this._uiRowsCountNum.AutoSize = false;
			this._uiRowsCountNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(63, 133);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(78, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "Rotate images:";
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(21, 27);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(115, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Number of image rows:";
			this._uiRotateImageCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._uiRotateImageCombo.FormattingEnabled = true;
			this._uiRotateImageCombo.Items.AddRange(new object[] {
            "Do not rotate",
            "90° clockwise",
            "180° clockwise",
            "270° clockwise"});
			this._uiRotateImageCombo.Location = new System.Drawing.Point(147, 130);
			this._uiRotateImageCombo.Name = "_uiRotateImageCombo";
			this._uiRotateImageCombo.Size = new System.Drawing.Size(139, 21);
			this._uiRotateImageCombo.TabIndex = 9;
			this._uiAdvancedPanel.Controls.Add(this.group10);
			this._uiAdvancedPanel.Location = new System.Drawing.Point(12, 228);
			this._uiAdvancedPanel.Name = "_uiAdvancedPanel";
			this._uiAdvancedPanel.Size = new System.Drawing.Size(512, 220);
			this._uiAdvancedPanel.TabIndex = 11;
			this._uiAdvancedPanel.Visible = false;
			this._uiPixRiotInfoBtn.Cursor = System.Windows.Forms.Cursors.Hand;
			this._uiPixRiotInfoBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._uiPixRiotInfoBtn.Image = Properties.Resources.information_frame;
			this._uiPixRiotInfoBtn.Location = new System.Drawing.Point(298, 179);
			this._uiPixRiotInfoBtn.Name = "_uiPixRiotInfoBtn";
			this._uiPixRiotInfoBtn.Size = new System.Drawing.Size(26, 23);
			this._uiPixRiotInfoBtn.TabIndex = 9;
			this._uiPixRiotInfoBtn.Click += new System.EventHandler(this.OnPixRiotInfoBtnClick);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(536, 494);
			this.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Controls.Add(this._uiPixRiotInfoBtn);
			this.Controls.Add(this._uiCancelBtn);
			this.Controls.Add(this._uiCreateBtn);
			this.Controls.Add(this._uiAdvancedCheck);
			this.Controls.Add(this._uiPixriotCompatCheck);
			this.Controls.Add(this._uiAdvancedPanel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this._uiDestBrowseBtn);
			this.Controls.Add(this._uiDestPathEdit);
			this.Controls.Add(this.label2);
			this.Controls.Add(this._uiProjectNameEdit);
			this.Controls.Add(this._uiProgressCtrl);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._uiSrcBrowseBtn);
			this.Controls.Add(this._uiImportPathEdit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Project";
			this.group10.ResumeLayout(false);
			this.group10.PerformLayout();
			this._uiAdvancedPanel.ResumeLayout(false);
			this._uiRowsCountNum.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#endregion
	}
}
