/*
 * Runs the row tab of the image pane: it loads the project's stored effects into their sliders,
 * builds thumbnails for the current row on a worker thread, and keeps the list view and thumbnail
 * image list in step with the project's image vault as images are added, replaced, deleted or
 * moved and as rows are created or removed. Each edit changes the vault first, then mirrors the
 * change in the list, then reports it through SetValuesChanged. State shared across methods
 * includes the one-time thumbnail size flag, the apply-to-all overwrite answers, the flag that
 * suppresses the row combo's change handler, and the monitored folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Spotter
{
    partial class ImagePane : UserControl, IConfigPane, IParentNotify
    {
        /// <summary>
        /// Copies each stored effect's values into its track bars and labels and keeps a reference
        /// in the matching field, so later slider edits change that same effect object. Path
        /// effects instead get their delete and select events hooked and a list entry whose Tag
        /// holds the effect. The apply controls are only turned on here when at least one effect
        /// exists; with none they are left as they were.
        /// </summary>
        void LoadEffects()
        {
            if (_project.ImageEffects.Values.Count() > 0)
            {
                EnabledApplyControls(true);
            }
            foreach (IImageEffect imgEffect in _project.ImageEffects.Values)
            {
                // The else-if chain means each effect goes into exactly one branch, tested in this
                // order.
                if (imgEffect is ImageEffectBrighness)
                {
                    _brightnessEffect = imgEffect as ImageEffectBrighness;
                    // The cast truncates toward zero, so a stored 12.7 shows as 12. A stored value
                    // outside the track's Minimum to Maximum range makes the TrackBar.Value setter
                    // throw.
                    _uiBrightnessTrack.Value = (int)_brightnessEffect.Brightness;
                    UpdateLabelText(_uiBrighnessLbl, _uiBrightnessTrack.Value);
                }
                else if (imgEffect is ImageEffectColorBalance)
                {
                    _colorBalanceEffect = imgEffect as ImageEffectColorBalance;
                    _uiColorRedTrack.Value = (int)_colorBalanceEffect.R;
                    _uiColorGreenTrack.Value = (int)_colorBalanceEffect.G;
                    _uiColorBlueTrack.Value = (int)_colorBalanceEffect.B;
                    UpdateLabelText(_uiColorRedLbl, _uiColorRedTrack.Value);
                    UpdateLabelText(_uiColorGreenLbl, _uiColorGreenTrack.Value);
                    UpdateLabelText(_uiColorBlueLbl, _uiColorBlueTrack.Value);
                }
                else if (imgEffect is ImageEffectContrast)
                {
                    _contrastEffect = imgEffect as ImageEffectContrast;
                    _uiContrastTrack.Value = (int)_contrastEffect.Contrast;
                    UpdateLabelText(_uiContrastLbl, _uiContrastTrack.Value);
                }
                else if (imgEffect is ImageEffectLevels)
                {
                    _levlesEffect = imgEffect as ImageEffectLevels;
                    _uiLevelsBlacksTrack.Value = (int)_levlesEffect.BlackPoint;
                    _uiLevelsMidTrack.Value = (int)_levlesEffect.MidPoint;
                    _uiLevelsWhitesTrack.Value = (int)_levlesEffect.WhitePoint;
                    UpdateLabelText(_uiLevelsBlacksLbl, _uiLevelsBlacksTrack.Value);
                    UpdateLabelText(_uiLevelsMidLbl, _uiLevelsMidTrack.Value);
                    UpdateLabelText(_uiLevelsWhitesLbl, _uiLevelsWhitesTrack.Value);
                }
                else if (imgEffect is ImageEffectSharpen)
                {
                    _sharpnessEffect = imgEffect as ImageEffectSharpen;
                    _uiSharpnessTrack.Value = (int)_sharpnessEffect.Sharpness;
                    _uiSharpnessPreviewCheck.Checked = _sharpnessEffect.Preview;
                    UpdateLabelText(_uiSharpnessLbl, _uiSharpnessTrack.Value);
                }
                else if (imgEffect is IImagePathEffect)
                {
                    IImagePathEffect pathEffect = imgEffect as IImagePathEffect;
                    // These events are how the pane learns that a path effect was deleted or
                    // selected elsewhere.
                    pathEffect.OnDeleted += OnPathEffectDeleted;
                    pathEffect.OnSelected += OnPathEffectSelected;
                    // Icon 0 of the path list's image list; the Tag lets the event handlers map a
                    // list row back to its effect.
                    ListViewItem listItem = new ListViewItem(imgEffect.Name, 0);
                    listItem.Tag = pathEffect;
                    _uiPathList.Items.Add(listItem);
                }
            }
        }

        /// <summary>
        /// Fills the text watermark controls from the given watermark. Only the font size is
        /// clamped to its track's range; the other values go straight into their tracks.
        /// </summary>
        private void InitTextWatermark(TextWatermark watermark)
        {
            _uiMarkEdit.Text = watermark.Text;
            // A 72 pt font on a track with Maximum 48 shows as 48.
            _uiMarkSizeTrack.Value = Math.Min((int)watermark.Font.Size, _uiMarkSizeTrack.Maximum);
            _uiMarkFillTrack.Value = watermark.Color.A;
            _uiMarkColorLbl.BackColor = watermark.Color;
            _uiMarkBrdTrack.Value = (int)watermark.Border;
            _uiMarkBrdFillTrack.Value = watermark.BorderColor.A;
            _uiMarkBrdColorLbl.BackColor = watermark.BorderColor;
            _uiMarkBlurTrack.Value = (int)watermark.Blur;
            _uiMarkRotateTrack.Value = (int)watermark.Angle;

            // These three labels read _currTextWatermark rather than the argument, so they match
            // the argument only when that field holds the same watermark.
            UpdateLabelText(_uiMarkBrdLbl, (int)_currTextWatermark.Border);
            UpdateLabelText(_uiMarkBlurLbl, (int)_currTextWatermark.Blur);
            UpdateLabelText(_uiMarkSizeLbl, _uiMarkSizeTrack.Value);
            // Alpha is shown as a percent: an alpha of 128 gives 128 / 255 * 100 = 50.2, truncated
            // to 50.
            UpdateLabelText(_uiMarkColorLbl, (int)((_uiMarkFillTrack.Value / 255f) * 100), true);
            UpdateLabelText(_uiMarkBrdColorLbl, (int)((_uiMarkBrdFillTrack.Value / 255f) * 100), true);
            UpdateLabelText(_uiMarkAngleLbl, (int)_currTextWatermark.Angle);
        }

        /// <summary>
        /// Loads the watermark image from disk into the preview box, reading the whole file into
        /// memory first. A missing or unreadable file makes ReadAllBytes or FromStream throw to the
        /// caller.
        /// </summary>
        private void InitImageWatermark(ImageWatermark watermark)
        {
            using (MemoryStream imgMemStream = new MemoryStream(File.ReadAllBytes(watermark.ImagePath)))
            {
                Image img = Image.FromStream(imgMemStream, true);
                // Larger than the box in either dimension means the image is scaled down to fit
                // with Zoom; otherwise it is shown at natural size, centred.
                if (img.Width > _uiImageMarkPicBox.Width || img.Height > _uiImageMarkPicBox.Height)
                {
                    _uiImageMarkPicBox.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else
                {
                    _uiImageMarkPicBox.SizeMode = PictureBoxSizeMode.CenterImage;
                }
                _uiImageMarkPicBox.Image = img;
            }
        }

        /// <summary>
        /// Worker thread body started by SwitchCurrentRow. The vault row switch and auto path
        /// update run here, off the UI thread, while all control work is marshalled back with
        /// BeginInvoke.
        /// </summary>
        private void ThumbLoadThread(object selIndexObj)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                SetWaitCursor(true);
            }));

            // The row index arrives boxed through Thread.Start's object parameter.
            _project.ImageVault.SwitchCurrentRowIndex(Convert.ToInt32(selIndexObj));

            // The current hotspot's automatic path is recalculated against the new row only when
            // the project uses auto paths and a hotspot is selected.
            if (_project.HotspotsSettings.CurrentSpot != null && _project.UseAutoPath)
            {
                _project.HotspotsSettings.CurrentSpot.UpdateAutoPath(_project.ImageVault);
            }
            // Queued after the first BeginInvoke, so the UI thread runs them in order: thumbnails
            // are loaded only after the vault already points at the new row.
            BeginInvoke(new MethodInvoker(() =>
            {
                LoadImageThumbnails();
                SetValuesChanged(NotifyMessages.PaneMessages.UserControlChangesDone);
                SetWaitCursor(false);
            }));
        }

        /// <summary>
        /// Rebuilds the thumbnail list from the vault's current row, pairing vault image i with
        /// list item i. The list and image list are expected to be empty on entry, as
        /// SwitchCurrentRow clears them first; the list and row combo are disabled while items are
        /// added.
        /// </summary>
        private void LoadImageThumbnails()
        {
            SetWaitCursor(true);
            _uiListView.Enabled = false;
            if (_uiCurrRowCombo.Visible)
            {
                _uiCurrRowCombo.Enabled = false;
            }
            // Start editing to speed up adding new items
            _uiListView.BeginUpdate();
            int index = 0;
            foreach (Image img in _imageVault.DrawingImages)
            {
                // Label and delay of this frame decide whether its thumbnail gets the marker dot.
                var imgProp = _imageVault.GetLabelForImageIndex(index, true);

                // A frame is marked when it has a non-empty label or a delay above zero.
                Image resized = GetResizedImage(img, IMAGE_THUMB_BOXSIZE, !string.IsNullOrEmpty(imgProp.Label) || (imgProp.Delay > 0));

                // The image list uses one size for all images, so the first thumbnail fixes it
                // until the flag is reset when the last image or row is deleted.
                if (_imageListThumbSizeSet == false)
                {
                    _uiImageList.ImageSize = new Size(resized.Width, resized.Height);
                    _imageListThumbSizeSet = true;
                }

                string name = _imageVault.GetFileInfoFromImageIndex(index, true).Name;
                _uiImageList.Images.Add(resized);
                var listItem = new ListViewItem();
                // Each item points at the thumbnail just appended, so here item order and image
                // list order match.
                listItem.ImageIndex = _uiImageList.Images.Count - 1;
                // A frame file "frame01.png" labelled "intro" shows as "frame01.png / intro".
                listItem.Text = string.IsNullOrEmpty(imgProp.Label) ? name : $"{name} / {imgProp.Label}";
                _uiListView.Items.Add(listItem);
                ++index;
            }
            // Deselect any item
            foreach (ListViewItem item in _uiListView.SelectedItems)
            {
                item.Selected = false;
            }
            _uiListView.EndUpdate();
            _uiListView.Enabled = true;
            if (_uiCurrRowCombo.Visible)
            {
                _uiCurrRowCombo.Enabled = true;
            }
            SetWaitCursor(false);
        }

        /// <summary>
        /// Starts a row switch only when a project is loaded and the change did not come from code
        /// that set SelectedIndex with the block flag raised, which avoids a second thumbnail load.
        /// </summary>
        private void OnCurrRowComboSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_project != null && !_blockRowComboChangeEvent)
            {
                SwitchCurrentRow(_uiCurrRowCombo.SelectedIndex);
            }
        }

        /// <summary>
        /// Clears the thumbnails, waits for any earlier load thread to end, then starts a new one
        /// for the chosen row. Join blocks the UI thread until that thread finishes and returns at
        /// once if it already has; this keeps two threads from switching vault rows at the same
        /// time.
        /// </summary>
        private void SwitchCurrentRow(int newRowIndex)
        {
            ClearImageList(_uiListView, _uiImageList);
            if (_thumbLoadingThread != null)
            {
                _thumbLoadingThread.Join();
            }
            _thumbLoadingThread = new Thread(ThumbLoadThread);
            // A foreground thread keeps the process running until the load ends.
            _thumbLoadingThread.IsBackground = false;
            _thumbLoadingThread.Start(newRowIndex);
        }

        /// <summary>
        /// Shows a multi-select open dialog for jpg and png files. Returns null when the user
        /// cancels, otherwise the chosen paths; the folder of the first file is stored in AppConfig
        /// and reused as the starting folder next time.
        /// </summary>
        private string[] GetFileOpenImageImportSelection()
        {
            _uiOpenFileDialog.Title = "Select Image";
            _uiOpenFileDialog.Filter = "Image Files(*.jpg; *.png)|*.jpg; *.png";
            _uiOpenFileDialog.Multiselect = true;
            if (!string.IsNullOrEmpty(AppConfig.CONFIG.LastProjImportExtSrcPath))
            {
                _uiOpenFileDialog.InitialDirectory = AppConfig.CONFIG.LastProjImportExtSrcPath;
            }

            if (_uiOpenFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return null;
            }

            if (_uiOpenFileDialog.FileNames.Count() > 0)
            {
                string singleFilePath = _uiOpenFileDialog.FileNames[0];
                AppConfig.CONFIG.LastProjImportExtSrcPath = Path.GetDirectoryName(singleFilePath);
            }

            return _uiOpenFileDialog.FileNames;
        }

        private void SetWaitCursor(bool on)
        {
        }

        /// <summary>
        /// Overwrite prompt passed to the project file copy. With a single file it is a plain
        /// yes/no question defaulting to "No". With several files the dialog has an apply-to-all
        /// check; once ticked, every later file in the batch gets the last answer without asking.
        /// Callers reset _applyToAllFlag before each batch.
        /// </summary>
        private bool OnImageCopyConfirmOverwriteCallback(string fileName)
        {
            string reqMsg = fileName + " already exists in project's images folder. Overwrite?";
            if (_applyToAllVisible == false)
            {
                // "No" should be the default answer
                return CustomMessageForm.ShowAndResult(this, reqMsg, CustomMessageForm.MessageType.MESSAFETYPE_YESNO, true);
            }
            else
            {
                if (_applyToAllFlag == false)
                {
                    // The out argument records whether the user ticked apply-to-all for the rest
                    // of the batch.
                    _applyToAllLastResult = CustomMessageForm.ShowAndResultWithApplyCheck(this, reqMsg, CustomMessageForm.MessageType.MESSAFETYPE_YESNO, true, out _applyToAllFlag);
                    return _applyToAllLastResult;
                }
                else
                {
                    return _applyToAllLastResult;
                }
            }
        }

        private void OnRowImageAddButtonClick(object sender, EventArgs e)
        {
            string[] selectionFilePaths = GetFileOpenImageImportSelection();
            if (selectionFilePaths == null || selectionFilePaths.Length == 0)
            {
                return;
            }
            AddNewImages(selectionFilePaths);
        }

        /// <summary>
        /// Copies each file into the project's "images" folder, skipping any for which the copy
        /// returns null, imports the copies into the vault, and inserts matching thumbnails at the
        /// same positions. Any exception is shown in an error box. The folder watcher passes
        /// alwaysAtEnd so new files go after the last image regardless of selection.
        /// </summary>
        private void AddNewImages(string[] filePathStrings, bool alwaysAtEnd = false)
        {
            try
            {
                SetWaitCursor(true);
                _applyToAllFlag = false;
                _applyToAllVisible = filePathStrings.Length > 1;

                List<FileInfo> usableFileInfos = new List<FileInfo>();
                foreach (string filePath in filePathStrings)
                {
                    string projFilePath = FileHelpers.CopyFileToProjectFolder(_project, filePath, "images", OnImageCopyConfirmOverwriteCallback);
                    if (projFilePath != null)
                    {
                        usableFileInfos.Add(new FileInfo(projFilePath));
                    }
                }

                ListView.SelectedIndexCollection selIdxColl = _uiListView.SelectedIndices;
                // With items {2, 5} selected among 8, images go in from index 3; with no
                // selection, or with alwaysAtEnd, they start at 8.
                int startIdx = selIdxColl.Count > 0 && !alwaysAtEnd ? selIdxColl[0] + 1 : _uiListView.Items.Count;
                _project.ImageVault.ImportImagesFromSelection(startIdx, usableFileInfos);

                _uiListView.BeginUpdate();
                _uiListView.View = View.List;
                foreach (FileInfo fileInfo in usableFileInfos)
                {
                    // The thumbnail comes from the vault image at startIdx, which after the import
                    // holds the newly placed image; startIdx advances per file, so the n-th file
                    // maps to position start + n. Imported thumbnails carry no marker dot.
                    Image resized = GetResizedImage(_imageVault.DrawingImages[startIdx], IMAGE_THUMB_BOXSIZE);

                    if (_imageListThumbSizeSet == false)
                    {
                        _uiImageList.ImageSize = new Size(resized.Width, resized.Height);
                        _imageListThumbSizeSet = true;
                    }

                    _uiImageList.Images.Add(resized);
                    var listItem = new ListViewItem();
                    listItem.ImageIndex = _uiImageList.Images.Count - 1;
                    listItem.Text = fileInfo.Name;
                    // The item is inserted at its row position while its thumbnail is appended to
                    // the image list, so after inserts the two orders differ; code elsewhere
                    // always reaches a thumbnail through item.ImageIndex, never through the item's
                    // position.
                    _uiListView.Items.Insert(startIdx, listItem);
                    ++startIdx;
                }
                _uiListView.View = View.LargeIcon;
                _uiListView.EndUpdate();

                UpdateCropSlidersMaxMin();
                // The last inserted image becomes the current one. With no usable files startIdx
                // never moved, so this is the item just before the insertion point.
                int newImageIndex = startIdx - 1;
                SetImageChanged(newImageIndex);
                SetValuesChanged(NotifyMessages.PaneMessages.UserControlChangesDone);

                SetWaitCursor(false);
            }
            catch (Exception ex)
            {
                CustomMessageForm.ShowAndResult(this, ex.Message, CustomMessageForm.MessageType.MESSAGETYPE_ERROR);
            }
        }

        /// <summary>
        /// Replaces the selected images with files chosen by the user. At most one file per
        /// selected item is copied in, the vault replaces those positions, and each selected item
        /// then gets a new thumbnail in its existing image list slot and a new item carrying the
        /// new file name.
        /// </summary>
        private void OnRowImagesReplaceBtnClick(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection selIdxColl = _uiListView.SelectedIndices;
            if (selIdxColl.Count <= 0)
            {
                return;
            }

            string[] selectionFilePaths = GetFileOpenImageImportSelection();
            if (selectionFilePaths == null || selectionFilePaths.Length == 0)
            {
                return;
            }

            try
            {
                SetWaitCursor(true);
                _applyToAllFlag = false;
                _applyToAllVisible = selectionFilePaths.Length > 1;

                List<FileInfo> usableFileInfos = new List<FileInfo>();
                foreach (string filePath in selectionFilePaths)
                {
                    string projFilePath = FileHelpers.CopyFileToProjectFolder(_project, filePath, "images", OnImageCopyConfirmOverwriteCallback);
                    if (projFilePath != null)
                    {
                        usableFileInfos.Add(new FileInfo(projFilePath));
                        // With 3 items selected and 5 files chosen, copying stops after the third
                        // file that copies successfully.
                        if (usableFileInfos.Count == selIdxColl.Count)
                        {
                            break;
                        }
                    }
                }

                // The indices are copied into an array because the selected index collection
                // reflects the control's live selection, which the item replacements below change.
                int[] selIdx = new int[selIdxColl.Count];
                selIdxColl.CopyTo(selIdx, 0);
                _project.ImageVault.ReplaceImagesFromSelection(selIdx, usableFileInfos);

                _uiListView.BeginUpdate();
                int idxOfNewFile = 0;
                // The n-th selected index is paired with the n-th usable file; with fewer files
                // than selections the inner loop starts over, so 3 selections and 2 files give the
                // names file1, file2, file1. The thumbnail always comes from the vault image at
                // that position.
                for (; idxOfNewFile < selIdx.Length && usableFileInfos.Count > 0;)
                {
                    foreach (FileInfo fileInfo in usableFileInfos)
                    {
                        if (idxOfNewFile >= selIdx.Length)
                        {
                            break;
                        }
                        int visualIdx = selIdx[idxOfNewFile++];
                        var listItem = _uiListView.Items[visualIdx];
                        Image oldImg = _uiImageList.Images[listItem.ImageIndex];
                        // The new thumbnail takes the same slot, so ImageIndex stays valid; the
                        // previous image is disposed only after it has been replaced in the slot.
                        _uiImageList.Images[listItem.ImageIndex] = GetResizedImage(_imageVault.DrawingImages[visualIdx], IMAGE_THUMB_BOXSIZE);
                        oldImg.Dispose();
                        var newItem = new ListViewItem();
                        newItem.ImageIndex = listItem.ImageIndex;
                        newItem.Text = fileInfo.Name;
                        // A fresh item replaces the old one rather than editing it in place.
                        _uiListView.Items[visualIdx] = newItem;
                        ++visualIdx;
                    }
                }
                _uiListView.EndUpdate();

                SetValuesChanged(NotifyMessages.PaneMessages.UserControlChangesDone);

                SetWaitCursor(false);
            }
            catch (Exception ex)
            {
                CustomMessageForm.ShowAndResult(this, ex.Message, CustomMessageForm.MessageType.MESSAGETYPE_ERROR);
            }
        }

        /// <summary>
        /// Toggles selection: if every item is already selected, all are deselected, otherwise all
        /// are selected. On an empty list nothing happens.
        /// </summary>
        private void OnRowImagesSelectAllBtnClick(object sender, EventArgs e)
        {
            bool isAllSelected = true;
            foreach (ListViewItem item in _uiListView.Items)
            {
                if (!item.Selected)
                {
                    isAllSelected = false;
                    break;
                }
            }
            foreach (ListViewItem item in _uiListView.Items)
            {
                item.Selected = !isAllSelected;
            }
        }

        /// <summary>
        /// After confirmation, removes the selected images from the vault and from the list. Items
        /// and their thumbnails are first collected by index and then removed by reference, because
        /// removing by index would shift the positions of later selections.
        /// </summary>
        private void OnRowImagesDeleteBtnClick(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection selIdxColl = _uiListView.SelectedIndices;
            if (selIdxColl.Count <= 0)
            {
                return;
            }

            if (CustomMessageForm.ShowAndResult(this, "Do you want to delete selected image(s)?", CustomMessageForm.MessageType.MESSAFETYPE_YESNO, true) == false)
            {
                return;
            }

            int[] sel = new int[selIdxColl.Count];
            selIdxColl.CopyTo(sel, 0);
            _project.ImageVault.DeleteImagesFromSelection(sel);

            _uiListView.BeginUpdate();
            List<ListViewItem> thumbToRemoveList = new List<ListViewItem>();
            List<Image> imgToRemoveList = new List<Image>();
            foreach (int idx in sel)
            {
                ListViewItem item = _uiListView.Items[idx];
                thumbToRemoveList.Add(item);
                imgToRemoveList.Add(_uiImageList.Images[item.ImageIndex]);
            }
            foreach (Image remove in imgToRemoveList)
            {
                remove.Dispose();
            }
            // Only the list items are removed; the image list slots stay, so the ImageIndex of
            // each remaining item still points at its own thumbnail.
            foreach (ListViewItem remove in thumbToRemoveList)
            {
                _uiListView.Items.Remove(remove);
            }
            _uiListView.EndUpdate();
            // An emptied row resets the thumbnail size flag so the next image can set a new size,
            // and reports that all images are gone.
            if (_project.ImageVault.DrawingImages.Count <= 0)
            {
                _imageListThumbSizeSet = false;
                SetValuesChanged(NotifyMessages.PaneMessages.AllImagesRemoved);
            }
            else
            {
                // The frame before the first deleted one becomes current: deleting {4, 6} selects
                // 3, and deleting {0, 3} is clamped to 0.
                int newIdx = sel.Min() - 1;
                if (newIdx < 0)
                {
                    newIdx = 0;
                }
                SetImageChanged(newIdx);
            }
            SetValuesChanged(NotifyMessages.PaneMessages.UserControlChangesDone);
        }

        /// <summary>
        /// The vault's folder monitor calls this with a file path; the work is marshalled to the UI
        /// thread with BeginInvoke and the file is always appended at the end of the row.
        /// </summary>
        public void OnImageFolderWatcherCallback(string path)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                AddNewImages(new string[] { path}, true);
            }));
        }

        /// <summary>
        /// Asks for a number of rows and an optional image folder. With a folder containing images,
        /// its non-hidden files are copied into the project and the vault builds the rows from
        /// them; without one, empty rows are added. Cancelling or asking for 0 rows changes
        /// nothing.
        /// </summary>
        private void OnRowAddBtnClick(object sender, EventArgs e)
        {
            AddRowsForm form = new AddRowsForm(1, _monitorOn);
            if (form.ShowDialog(this) != DialogResult.OK || form.Number == 0)
            {
                return;
            }
            List<FileInfo> usedFileInfos = new List<FileInfo>();
            FileInfo[] filesInfoInImageDir = new FileInfo[0];
            if (string.IsNullOrEmpty(form.ImagePath) == false)
            {
                filesInfoInImageDir = FileHelpers.GetImageFilesFromDirInfo(new DirectoryInfo(form.ImagePath));
            }
            bool dirIsChosenAndFilled = filesInfoInImageDir.Length > 0;

            if (dirIsChosenAndFilled)
            {
                // Prevent adding images when the existing rows hold none
                if (_project.ImageVault.ImageRowCount > 0 && _project.ImageVault.ImagesNumPerRow == 0)
                {
                    // Returns before any copying, so neither the vault nor the UI is changed.
                    return;
                }

                SetWaitCursor(true);
                _applyToAllFlag = false;
                // The apply-to-all check is offered even when the folder holds a single file.
                _applyToAllVisible = true;
                // Select is an identity projection; only the Where filter, which drops hidden
                // files, has an effect.
                foreach (FileInfo fileInfo in filesInfoInImageDir.Select(f => f).Where(f => (f.Attributes & FileAttributes.Hidden) == 0))
                {
                    string projFilePath = FileHelpers.CopyFileToProjectFolder(_project, fileInfo.FullName, "images", OnImageCopyConfirmOverwriteCallback);
                    if (projFilePath != null)
                    {
                        usedFileInfos.Add(new FileInfo(projFilePath));
                    }
                }
                _project.ImageVault.CreateExtraRowsFromFolder(form.Number, usedFileInfos);
                // The project row count is taken from the vault, which may have created fewer rows
                // than were asked for.
                _project.ImageRowCount = _project.ImageVault.ImageRowCount;
                UpdateImageRowTabLayout();
                int oldRowCount = _uiCurrRowCombo.Items.Count;
                // One entry per row the vault really has: it adds no rows when the folder holds
                // fewer images than rows were asked for.
                while (_uiCurrRowCombo.Items.Count < _project.ImageRowCount)
                {
                    _uiCurrRowCombo.Items.Add(_uiCurrRowCombo.Items.Count + 1);
                }
                // Unlike AddEmptyRows, this sets the first row without the block flag, so the
                // combo's change handler runs and starts a thumbnail load for row 0.
                if (oldRowCount == 0 && _uiCurrRowCombo.Items.Count > 0)
                {
                    _uiCurrRowCombo.SelectedIndex = 0;
                }
                SetWaitCursor(false);
            }
            else
            {
                AddEmptyRows(form.Number);
            }

            // Any non-empty folder path, even one with no images, makes frame 0 current;
            // monitoring is set up only when the folder exists, and it starts only if it is not
            // already running and the dialog asked for it.
            if (string.IsNullOrEmpty(form.ImagePath) == false)
            {
                SetImageChanged(0);
                if (Directory.Exists(form.ImagePath))
                {
                    _uiStartStopMonBtn.Enabled = true;
                    _monitorFolder = form.ImagePath;
                    _uiTooltip.SetToolTip(_uiStartStopMonBtn, _monitorFolder);
                    if (_monitorOn == false && form.MonitorOn == true)
                    {
                        StartMonitor(form.ImagePath);
                    }
                }
            }
            SetValuesChanged(NotifyMessages.PaneMessages.UserControlChangesDone);
        }

        /// <summary>
        /// After confirmation, deletes the row shown in the combo; the vault returns the row to
        /// show next. The combo is rebuilt with the block flag raised so clearing and reselecting
        /// do not start a load, and SwitchCurrentRow then starts that load explicitly. When no rows
        /// remain, the row controls are disabled, the thumbnails are cleared and folder monitoring
        /// is stopped.
        /// </summary>
        private void OnSelectedRowDeleteBtnClick(object sender, EventArgs e)
        {
            string warningMsg = "Do you really want to delete selected row?";
            if (CustomMessageForm.ShowAndResult(this, warningMsg, CustomMessageForm.MessageType.MESSAFETYPE_YESNO, true) == false)
            {
                return;
            }

            int newRowIndex = _project.ImageVault.DeleteRow(_uiCurrRowCombo.SelectedIndex);
            _project.ImageRowCount = _project.ImageVault.ImageRowCount;
            _blockRowComboChangeEvent = true;
            _uiCurrRowCombo.Items.Clear();
            _blockRowComboChangeEvent = false;
            if (_project.ImageRowCount == 0)
            {
                // Set it to false, so another thumb size may be set when adding new image thumbs
                _imageListThumbSizeSet = false;
                UpdateImageRowTabLayout();
                ClearImageList(_uiListView, _uiImageList);

                StopMonitor();
                _monitorFolder = string.Empty;
                _uiTooltip.SetToolTip(_uiStartStopMonBtn, _monitorFolder);
                _uiStartStopMonBtn.Enabled = false;
            }
            else
            {
                // Entries are the numbers 1 to N, one for each remaining row.
                for (int rowCtxIdx = 0; rowCtxIdx < _project.ImageRowCount; ++rowCtxIdx)
                {
                    _uiCurrRowCombo.Items.Add(rowCtxIdx + 1);
                }
                _blockRowComboChangeEvent = true;
                _uiCurrRowCombo.SelectedIndex = newRowIndex;
                _blockRowComboChangeEvent = false;
            }
            // The row switch's thread tells the main window once the vault shows the row left.
            SwitchCurrentRow(newRowIndex);
        }

        /// <summary>
        /// Moves each selected image up one place in the vault and in the list, in ascending index
        /// order so a contiguous block shifts as a unit. With A B C D and {2, 3} selected, C swaps
        /// with B to give A C B D, then D swaps with B to give A C D B.
        /// </summary>
        private void OnRowImageMoveUpBtnClick(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection selColl = _uiListView.SelectedIndices;
            if (selColl.Count <= 0)
            {
                return;
            }
            // Get first starting index
            int firstSelIndex = selColl[0];
            // When the first selected item is already at the top, nothing moves, so a block cannot
            // rise past index 0.
            if (firstSelIndex <= 0) // Nothing to be done, or at the upper limit
            {
                return;
            }

            int newIndex = firstSelIndex - 1;
            _uiListView.BeginUpdate();
            foreach (int idx in selColl)
            {
                _project.ImageVault.MoveImageIndexUp(idx);
                SwapTwoRowImages(idx, idx - 1);
            }
            _uiListView.EndUpdate();
            // Scrolls so the block's new top item is visible.
            _uiListView.Items[newIndex].EnsureVisible();

            SetValuesChanged(NotifyMessages.PaneMessages.UserControlChangesDone);
            // The first moved frame, now one place higher, becomes the current image.
            SetImageChanged(firstSelIndex - 1);
        }

        /// <summary>
        /// Moves each selected image down one place, walking the selection from last to first so a
        /// contiguous block shifts as a unit; nothing moves when the last selected item is already
        /// at the bottom.
        /// </summary>
        private void OnRowImageMoveDownBtnClick(object sender, EventArgs e)
        {
            ListView.SelectedIndexCollection selColl = _uiListView.SelectedIndices;
            if (selColl.Count <= 0)
            {
                return;
            }
            // Get last starting index
            int lastSelIndex = selColl[selColl.Count - 1];
            // Nothing to be done, or at the lower limit
            if (lastSelIndex >= _uiListView.Items.Count - 1)
            {
                return;
            }

            int firstSelIndex = selColl[0];

            int newIndex = lastSelIndex + 1;
            _uiListView.BeginUpdate();
            for (int i = selColl.Count; --i >= 0;)
            {
                int idx = selColl[i];
                _project.ImageVault.MoveImageIndexDown(idx);
                SwapTwoRowImages(idx, idx + 1);
            }
            _uiListView.EndUpdate();
            _uiListView.Items[newIndex].EnsureVisible();

            SetValuesChanged(NotifyMessages.PaneMessages.UserControlChangesDone);
            // The first moved frame, now one place lower, becomes the current image.
            SetImageChanged(firstSelIndex + 1);
        }

        /// <summary>
        /// Swaps two adjacent list items by inserting copies and removing the originals, since an
        /// item already in a ListView cannot be inserted again. For (3, 2) the copy of item 2 goes
        /// in at 3, item 3 is removed, the copy of item 3 goes in at 2 and item 2 is removed; the
        /// same steps work for (2, 3). Only ImageIndex and Text are carried over, and only the
        /// moved copy ends up selected.
        /// </summary>
        private void SwapTwoRowImages(int movingIdx, int replaceIdx)
        {
            var movingItem = _uiListView.Items[movingIdx];
            var replaceItem = _uiListView.Items[replaceIdx];
            var replaceCopy = new ListViewItem();
            var movingCopy = new ListViewItem();
            replaceCopy.ImageIndex = replaceItem.ImageIndex;
            replaceCopy.Text = replaceItem.Text;
            movingCopy.ImageIndex = movingItem.ImageIndex;
            movingCopy.Text = movingItem.Text;
            _uiListView.Items.Insert(movingIdx, replaceCopy);
            _uiListView.Items.Remove(movingItem);
            _uiListView.Items.Insert(replaceIdx, movingCopy);
            _uiListView.Items.Remove(replaceItem);
            movingCopy.Selected = true;
        }

        /// <summary>
        /// Rows and their images can be edited only while the project has at least one row.
        /// </summary>
        private void UpdateImageRowTabLayout()
        {
            // A missing project counts as having no rows, so every listed control is disabled.
            bool hasRows = _project != null && _project.ImageRowCount > 0;
            foreach (Control control in new Control[] { _uiCurrRowCombo, _uiRowDeleteBtn, _uiListView, _uiImgAddBtn,
                _uiImgReplaceBtn, _uiImgDeleteBtn, _uiImgSelectAllBtn, _uiImgMoveUpBtn, _uiImgMoveDownBtn })
            {
                control.Enabled = hasRows;
            }
        }

        /// <summary>
        /// Clears the items first, then disposes each image the collection yields before emptying
        /// the image list.
        /// </summary>
        private void ClearImageList(ListView listView, ImageList imageList)
        {
            listView.Items.Clear();
            foreach (Image img in imageList.Images)
            {
                img.Dispose();
            }
            imageList.Images.Clear();
        }

        /// <summary>
        /// Returns a new bitmap that fits in a boxSize square with the aspect ratio kept. A marked
        /// frame, one with a label or a delay, gets a small dot in its top right corner.
        /// </summary>
        private Image GetResizedImage(Image img, int boxSize, bool marked = false)
        {
            // A 1200 by 800 frame in a 96 box gives 96 by 64.
            float scale = Math.Min((float)boxSize / img.Width, (float)boxSize / img.Height);
            // Max(1, …) keeps a very thin image from producing a zero-size bitmap, which the
            // Bitmap constructor rejects: a 2000 by 5 image in a 96 box scales by 0.048 to a
            // height of 0.24, stored as 1.
            Bitmap resized = new Bitmap(Math.Max(1, (int)(img.Width * scale)), Math.Max(1, (int)(img.Height * scale)), PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(resized))
            {
                // Bicubic interpolation keeps small thumbnails smooth when large frames are scaled
                // down.
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(img, 0, 0, resized.Width, resized.Height);
                if (marked)
                {
                    // The dot is 8 pixels wide, 2 pixels below the top edge and 2 pixels in from
                    // the right edge.
                    g.FillEllipse(Brushes.OrangeRed, resized.Width - 10, 2, 8, 8);
                }
            }
            return resized;
        }

        /// <summary>
        /// Adds empty rows to the vault and one combo entry per requested row, numbered after the
        /// existing ones. When the combo was empty, row 0 is selected with the block flag raised,
        /// so no thumbnail load is started here.
        /// </summary>
        private void AddEmptyRows(int addRowCount)
        {
            _project.ImageVault.AddEmptyRows(addRowCount);
            _project.ImageRowCount = _project.ImageVault.ImageRowCount;
            UpdateImageRowTabLayout();
            int oldRowCount = _uiCurrRowCombo.Items.Count;
            for (int idx = 0; idx < addRowCount; ++idx)
            {
                _uiCurrRowCombo.Items.Add(_uiCurrRowCombo.Items.Count + 1);
            }
            if (oldRowCount == 0)
            {
                _blockRowComboChangeEvent = true;
                _uiCurrRowCombo.SelectedIndex = 0;
                _blockRowComboChangeEvent = false;
            }
        }

        /// <summary>
        /// Only records the chosen folder and enables the start button; monitoring does not start
        /// until that button is pressed.
        /// </summary>
        private void OnMonFolderBtnClick(object sender, EventArgs e)
        {
            FolderBrowserDialog folderSelectDlg = new FolderBrowserDialog();
            folderSelectDlg.Description = "Select folder to monitor";
            if (folderSelectDlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            if (Directory.Exists(folderSelectDlg.SelectedPath))
            {
                _monitorFolder = folderSelectDlg.SelectedPath;
                _uiTooltip.SetToolTip(_uiStartStopMonBtn, _monitorFolder);
                _uiStartStopMonBtn.Enabled = true;
            }
        }

        private void OnStartStopMonBtnClick(object sender, EventArgs e)
        {
            if (_monitorOn)
            {
                StopMonitor();
            }
            else
            {
                StartMonitor(_monitorFolder);
            }            
        }

        /// <summary>
        /// Shows the watching icon and disables the folder button while monitoring, so the watched
        /// folder cannot be changed until monitoring stops. The vault reports file paths through
        /// OnImageFolderWatcherCallback.
        /// </summary>
        private void StartMonitor(string path)
        {
            _uiStartStopMonBtn.Enabled = true;
            _uiStartStopMonBtn.Image = Properties.Resources.eye;
            _monitorFolder = path;
            _monitorOn = true;
            this._uiMonFolderBtn.Enabled = false;
            _project.ImageVault.StartFolderMonitor(_monitorFolder, OnImageFolderWatcherCallback);
        }

        /// <summary>
        /// Also runs when the last row is deleted, whether or not monitoring was on; it re-enables
        /// the folder button.
        /// </summary>
        private void StopMonitor()
        {
            _monitorOn = false;
            _uiStartStopMonBtn.Image = Properties.Resources.eye_half;
            _project.ImageVault.StopFolderMonitor();
            _uiMonFolderBtn.Enabled = true;
        }

        private void OnImageListMouseClick(object sender, MouseEventArgs e)
        {
            // A click on a thumbnail shows that frame in the preview.
            ListViewItem item = _uiListView.GetItemAt(e.X, e.Y);
            if (item != null)
                SetImageChanged(item.Index);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds one thumbnail per list item; all of its images share a single ImageSize, set by
        /// the first thumbnail added.
        /// </summary>
        private System.Windows.Forms.ImageList _uiImageList;
        private System.Windows.Forms.TabControl _uiTabControl;
        private System.Windows.Forms.TabPage _uiToolsTab;
        private System.Windows.Forms.GroupBox groupBox10;
        private LabelButton _uiLockPathBtn;
        private LabelButton _uiPropPathToCurentBtn;
        private LabelButton _uiPropPathToAllBtn;
        private LabelButton _uiInversePathBtn;
        private LabelButton _uiDeletePathBtn;
        private System.Windows.Forms.ListView _uiPathList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList _uiPathIconList;
        private System.Windows.Forms.Button _uiSimplePathBtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private LabelButton _uiCropScaleLabel;
        private LabelButton _uiPlusCropMaxBtn;
        private System.Windows.Forms.Button _uiCropReset;
        private System.Windows.Forms.Label _uiCropFillColorLbl;
        private System.Windows.Forms.CheckBox _uiLockSlidersCheck;
        private System.Windows.Forms.TrackBar _uiBottomCropTrack;
        private System.Windows.Forms.TrackBar _uiTopCropTrack;
        private System.Windows.Forms.TrackBar _uiRightCropTrack;
        private System.Windows.Forms.TrackBar _uiLeftCropTrack;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label _uiResizePercentLbl;
        private System.Windows.Forms.TrackBar _uiScaleTrack;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckBox _uiPreviewEditsCheck;
        private System.Windows.Forms.CheckBox _uiApplyAllEditsCheck;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label _uiBackColorWhiteLbl;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label _uiLevelsWhitesLbl;
        private System.Windows.Forms.TrackBar _uiLevelsWhitesTrack;
        private System.Windows.Forms.Label _uiLevelsMidLbl;
        private System.Windows.Forms.TrackBar _uiLevelsMidTrack;
        private System.Windows.Forms.Label _uiLevelsBlacksLbl;
        private System.Windows.Forms.TrackBar _uiLevelsBlacksTrack;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label _uiColorBlueLbl;
        private System.Windows.Forms.TrackBar _uiColorBlueTrack;
        private System.Windows.Forms.Label _uiColorGreenLbl;
        private System.Windows.Forms.TrackBar _uiColorGreenTrack;
        private System.Windows.Forms.Label _uiColorRedLbl;
        private System.Windows.Forms.TrackBar _uiColorRedTrack;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox _uiSharpnessPreviewCheck;
        private System.Windows.Forms.Label _uiSharpnessLbl;
        private System.Windows.Forms.TrackBar _uiSharpnessTrack;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label _uiContrastLbl;
        private System.Windows.Forms.TrackBar _uiContrastTrack;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label _uiBrighnessLbl;
        private System.Windows.Forms.TrackBar _uiBrightnessTrack;
        private System.Windows.Forms.Button _uiDiscardBtn;
        private System.Windows.Forms.Button _uiApplyBtn;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button _uiMarkImageNewBtn;
        private System.Windows.Forms.PictureBox _uiImageMarkPicBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label _uiMarkAngleLbl;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TrackBar _uiMarkRotateTrack;
        private System.Windows.Forms.Button _uiMarkTextNewBtn;
        private System.Windows.Forms.LinkLabel _uiMarkFontBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label _uiMarkBlurLbl;
        private System.Windows.Forms.Label _uiMarkBrdLbl;
        private System.Windows.Forms.Label _uiMarkSizeLbl;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TrackBar _uiMarkBlurTrack;
        private System.Windows.Forms.Label _uiMarkBrdColorLbl;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TrackBar _uiMarkBrdFillTrack;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TrackBar _uiMarkBrdTrack;
        private System.Windows.Forms.Label _uiMarkColorLbl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar _uiMarkFillTrack;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar _uiMarkSizeTrack;
        private System.Windows.Forms.TextBox _uiMarkEdit;
        private System.Windows.Forms.CheckBox _uiHideMarksCheck;
        private System.Windows.Forms.CheckBox _uiDisableMarkCheck;
        private System.Windows.Forms.TabPage _uiTabPageRow;
        private LabelButton _uiRowAddExtBtn;
        private LabelButton _uiImgMoveDownBtn;
        private LabelButton _uiImgSelectAllBtn;
        private LabelButton _uiImgReplaceBtn;
        private LabelButton _uiImgDeleteBtn;
        private LabelButton _uiImgAddBtn;
        private LabelButton _uiImgMoveUpBtn;
        private System.Windows.Forms.Panel _uiRowSelectionGroup2;
        private LabelButton _uiStartStopMonBtn;
        private LabelButton _uiMonFolderBtn;
        private LabelButton _uiRowDeleteBtn;
        private System.Windows.Forms.ComboBox _uiCurrRowCombo;
        private System.Windows.Forms.ListView _uiListView;
        private System.Windows.Forms.FontDialog _uiFontDlg;
        private System.Windows.Forms.ToolTip _uiTooltip;
        #endregion
    }
}
