/*
 * Lets the user pick an indicator image from a name-to-path map, or switch to polygonal mode and
 * set two colors and opacities. OnLoad fills the list from the map and loads the poly styles into
 * the controls. UpdateButtonState then enables either the image controls or the poly controls.
 * Additions go into the map at once, while deletions are only recorded in _deletedMap. Only on OK
 * or double-click does UpdateApplicationIndicatorResources copy new images into the user's
 * Indicators folder and apply the deletions. The caller then reads SelectedIndicatorName, IsPoly
 * and PolyStyles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Spotter.Properties;

namespace Spotter
{
    internal partial class SpotIndicatorSelectionForm : Form
    {
        /// <summary>
        /// The caller's dictionary object itself, not a copy, so every addition, path rewrite and
        /// removal made here is visible to the caller after the dialog closes.
        /// </summary>
        private Dictionary<string, string> _indicatorMap;
        private bool _isPoly;
        private HotspotPolyStyles _polyStyles;
        /// <summary>
        /// Names picked for deletion and their file paths; nothing is removed from the map or from
        /// disk until UpdateApplicationIndicatorResources runs.
        /// </summary>
        private Dictionary<string, string> _deletedMap = new Dictionary<string, string>();

        public SpotIndicatorSelectionForm(Dictionary<string, string> indicatorMap, bool isPoly, HotspotPolyStyles polyStyles)
        {
            _indicatorMap = indicatorMap;
            _isPoly = isPoly;
            _polyStyles = polyStyles;
            InitializeComponent();
        }

        public string SelectedIndicatorName { get; set; }
        public bool IsPoly => _isPoly;

        /// <summary>
        /// Built fresh from the controls on each read, so it reflects the dialog's current state; a
        /// spin value of 75 becomes an opacity of 0.75, and colors go back to hex strings.
        /// </summary>
        public HotspotPolyStyles PolyStyles => new HotspotPolyStyles()
        {
            ActiveBackground = ColorHelpers.ColorToHexConverter(_uiActiveBackColorBtn.BackColor, true),
            InactiveBackground = ColorHelpers.ColorToHexConverter(_uiInactiveBackColorBtn.BackColor, true),
            InactiveOpacity = (float)_uInactiveOpacityEdit.Value / 100.0f,
            ActiveOpacity = (float)_uActiveOpacityEdit.Value / 100.0f
        };

        protected override void OnLoad(EventArgs e)
        {
            FillInListView();

            // Setting Checked raises OnPolyHotspotCheckedChanged, which refreshes the controls;
            // when not in poly mode no event fires, so the UpdateButtonState call below is still
            // needed.
            if (_isPoly)
            {
                _uiPolyHotspot.Checked = true;
            }
           
            _uiActiveBackColorBtn.BackColor = ColorHelpers.ColorFromHexConverter(_polyStyles.ActiveBackground);
            _uiInactiveBackColorBtn.BackColor = ColorHelpers.ColorFromHexConverter(_polyStyles.InactiveBackground);

            // Opacities are stored as fractions and shown as whole percents, truncated: 0.5
            // becomes 50.
            _uInactiveOpacityEdit.Value = (int)(_polyStyles.InactiveOpacity * 100.0f);
            _uActiveOpacityEdit.Value = (int)(_polyStyles.ActiveOpacity * 100.0f);

            UpdateButtonState();
            base.OnLoad(e);
        }

        private void OnAddIndicatorBtnClick(object sender, EventArgs e)
        {
            _uiOpenFileDialog.Title = "Select Image file";
            _uiOpenFileDialog.Filter = "Image Files(*.jpg; *.png *.gif *.svg)|*.jpg; *.png; *.gif; *.svg";
            if (!string.IsNullOrEmpty(AppConfig.CONFIG.LastHotspotIndicatorSrcPath))
            {
                _uiOpenFileDialog.InitialDirectory = AppConfig.CONFIG.LastHotspotIndicatorSrcPath;
            }

            if (_uiOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                FileInfo fileInfo = new FileInfo(_uiOpenFileDialog.FileName);
                AppConfig.CONFIG.LastHotspotIndicatorSrcPath = Path.GetDirectoryName(fileInfo.FullName);
                
                string tempPath = string.Empty;
                string temFileName = fileInfo.Name;
                // A name already in the map gets the current Unix time in seconds appended before
                // the extension, e.g. "spot.png" at second 1000 becomes "spot_1000.png", so the
                // map key stays unique.
                if(_indicatorMap.TryGetValue(fileInfo.Name, out tempPath))
                {
                    long unixTime = DateTimeOffset.Now.ToUnixTimeSeconds();
                    temFileName = string.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(fileInfo.FullName), unixTime, fileInfo.Extension);
                }
                // The new entry still points at the user's original file; it is copied into the
                // Indicators folder only when the dialog is confirmed.
                _indicatorMap.Add(temFileName, fileInfo.FullName);
                AddNewListItem(temFileName, fileInfo.FullName);
            }
        }


        private void OnDeleteIndicatorBtnClick(object sender, EventArgs e)
        {
            if(_uiSpotListView.SelectedItems.Count <= 0) return;
            if (CustomMessageForm.ShowAndResult(this, "Do you want to delete this image?", CustomMessageForm.MessageType.MESSAFETYPE_YESNO, true))
            {
                ListViewItem selectedItem = _uiSpotListView.SelectedItems[0];
                string filePath = string.Empty;
                // Only the list item is removed here; its image stays in the image list and the
                // map entry is removed later, so Cancel leaves the map's deletions undone.
                if (_indicatorMap.TryGetValue(selectedItem.Text, out filePath))
                {
                    _deletedMap.Add(selectedItem.Text, filePath);
                    _uiSpotListView.Items.Remove(selectedItem);
                }
            }
        }

        private void OnOkBtnClick(object sender, EventArgs e)
        {
            // In poly mode OK is enabled with no selection, so SelectedIndicatorName keeps
            // whatever value it had before, possibly one set by the preview button.
            if(_uiSpotListView.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = _uiSpotListView.SelectedItems[0];
                SelectedIndicatorName = selectedItem.Text;
                
            }
            UpdateApplicationIndicatorResources();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnSpotListViewSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtonState();
        }

        private void OnSpotListViewItemSelectionChanged(object sender, EventArgs e)
        {
            UpdateButtonState();
        }

        private void OnSpotListViewDoubleClick(object sender, EventArgs e)
        {
            if(_uiSpotListView.SelectedItems.Count <= 0) return;

            ListViewItem selectedItem = _uiSpotListView.SelectedItems[0];
            // Same result as OK, but a double-click only counts when an item is selected.
            SelectedIndicatorName = selectedItem.Text;
            UpdateApplicationIndicatorResources();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnPreviewIndicatorBtnClick(object sender, EventArgs e)
        {
            if (_uiSpotListView.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = _uiSpotListView.SelectedItems[0];
                // Previewing also changes SelectedIndicatorName as a side effect.
                SelectedIndicatorName = selectedItem.Text;
                string filePath = string.Empty;
                if (_indicatorMap.TryGetValue(SelectedIndicatorName, out filePath))
                {
                    FileHelpers.OpenWithSystem(filePath);
                }
            }
        }

        private void OnCancelBtnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void UpdateButtonState()
        {
            // The two modes exclude each other: in poly mode the list, add, delete and preview are
            // disabled and the color and opacity controls are enabled, and the reverse otherwise.
            // OK needs a selection only in image mode.
            bool selected = _uiSpotListView.SelectedItems.Count > 0;
            _uiOkBtn.Enabled = selected || _isPoly;
            _uiDeleteIndicatorBtn.Enabled = selected && !_isPoly;
            _uiPreviewIndicatorBtn.Enabled = selected && !_isPoly;
            _uiAddIndicatorBtn.Enabled = !_isPoly;
            _uiSpotListView.Enabled = !_isPoly;

            _uiInactiveBackColorLbl.Enabled = _isPoly;
            _uiInactiveBackColorBtn.Enabled = _isPoly;
            _uInactiveOpacityLbl.Enabled = _isPoly;
            _uInactiveOpacityEdit.Enabled = _isPoly;
            _uiActiveBackColorLbl.Enabled = _isPoly;
            _uiActiveBackColorBtn.Enabled = _isPoly;
            _uActiveOpacityLbl.Enabled = _isPoly;
            _uActiveOpacityEdit.Enabled = _isPoly;
        }

        private void UpdateApplicationIndicatorResources()
        {
            try
            {
                string appConfigPath = AppConfig.GetConfigUserDir().FullName;
                // The per-user config directory gets an Indicators subfolder that holds the copied
                // indicator images.
                string targetIndicatorDir = $"{appConfigPath}{Path.DirectorySeparatorChar}Indicators";
                if (!Directory.Exists(targetIndicatorDir))
                {
                    Directory.CreateDirectory(targetIndicatorDir);
                }
                
                DirectoryInfo dirInfo = new DirectoryInfo(targetIndicatorDir);
                FileInfo[] fileInfos = dirInfo.GetFiles();
                // Loops over a copy because the body reassigns _indicatorMap values, which would
                // invalidate an enumerator over the map itself.
                foreach(var element in new Dictionary<string, string>(_indicatorMap))
                {
                    bool hasFound = false;
                    foreach(FileInfo fileInfo in fileInfos)
                    {
                        // Matching is by exact file name only; an entry whose name already exists
                        // in the folder keeps its current path and is not copied again.
                        if(fileInfo.Name == element.Key)
                        {
                            hasFound = true;
                        }
                    }
                    if(!hasFound)
                    {
                        // Entries whose source file no longer exists are skipped and keep their
                        // old path.
                        if(!File.Exists(element.Value)) continue;

                        FileInfo indicatorFileInfo = new FileInfo(element.Value);

                        string newFilePath = $"{dirInfo.FullName}{Path.DirectorySeparatorChar}{element.Key}";
                        indicatorFileInfo.CopyTo(newFilePath);
                        _indicatorMap[element.Key] = newFilePath;

                        string deletedPath = string.Empty;
                        // If a deleted entry was just copied, its delete path is moved to the
                        // copy, so the loop below removes the copy instead of the user's source
                        // file.
                        if(_deletedMap.TryGetValue(element.Key, out deletedPath))
                        {
                            _deletedMap[element.Key] = newFilePath;
                        }
                    }
                }
                // Deletions run after all copies, removing the file on disk when present and the
                // name from the map.
                foreach(var element in _deletedMap)
                {
                    if(File.Exists(element.Value))
                    {
                        File.Delete(element.Value);
                    }
                    _indicatorMap.Remove(element.Key);
                }
            }
            catch(Exception)
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Fits img inside a boxsize square without enlarging it, keeping the aspect ratio, and
        /// centers it on a transparent canvas. For a 128x64 image and box 64, the ratio is 2, so
        /// the image is drawn 64x32 at (0,16). For a 32x32 image it stays 32x32 at (16,16). A
        /// 100x100 image takes the else branch and becomes 64x64.
        /// </summary>
        private Image GetResizedImage(ImageList imgeList, Image img, int boxsize)
        {
            int width = img.Width;
            int height = img.Height;
            if (img.Width > boxsize || img.Height > boxsize)
            {
                float aspectRaio = (float)img.Width / (float)img.Height;
                if (img.Width > img.Height)
                {
                    width = boxsize;
                    height = (int)(width / aspectRaio);
                }
                else
                {
                    height = boxsize;
                    width = (int)(height * aspectRaio);
                }
            }

            var bitmap = new Bitmap(boxsize, boxsize, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var attributes = new System.Drawing.Imaging.ImageAttributes())
            {
                // Mirrored wrapping stops bicubic sampling from pulling in transparent pixels at
                // the image edges.
                attributes.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                graphics.DrawImage(img, new Rectangle((boxsize - width) / 2, (boxsize - height) / 2, width, height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attributes);
            }
            try
            {
                // The caller gets a clone, and the working bitmap is disposed in either case.
                return (Image)bitmap.Clone();
            }
            finally
            {
                bitmap.Dispose();
                bitmap = null;
            }
        }

        private void FillInListView()
        {
            foreach (var element in _indicatorMap)
            {
                AddNewListItem(element.Key, element.Value);
            }
        }

        private void AddNewListItem(string imageName, string imagePath)
        {
            // The bytes are read into memory before decoding, so the image file is not held open
            // after loading.
            if(Path.GetExtension(imagePath).ToLower() != ".svg" && File.Exists(imagePath))
            {
                using (var stream = new System.IO.MemoryStream(File.ReadAllBytes(imagePath)))
                using (Image image = Image.FromStream(stream, true))
                {
                    _uiImageList.Images.Add(GetResizedImage(_uiImageList, image, 64));
                }
            }
            else
            {
                // GDI+ cannot draw SVG, so a built-in resource named after the file is used, with
                // '-' turned into '_' (e.g. "spot-red.svg" looks up "spot_red"). Otherwise a
                // generic SVG icon is shown, also for a file that is gone.
                Image svgImage = null;
                string fileName = Path.GetFileNameWithoutExtension(imagePath);
                var res = Resources.ResourceManager.GetObject(fileName.Replace("-", "_"));
                if(res != null)
                {
                    svgImage = ((Bitmap)res).Clone() as Image;
                }
                else
                {
                    svgImage = Resources.svgindictype.Clone() as Image;
                }
                _uiImageList.Images.Add(GetResizedImage(_uiImageList, svgImage, 64));
                svgImage.Dispose();
            }
            
            ListViewItem item = new ListViewItem();
            // The item points at the image just appended. This relies on each call adding exactly
            // one image, since sorting the list does not reorder the image list.
            item.ImageIndex = _uiImageList.Images.Count - 1;
            item.Text = imageName;
            // Tag holds the file path, while Text holds the map key used by delete, OK and
            // preview.
            item.Tag = imagePath;
            _uiSpotListView.Items.Add(item);
        }

        private void ClearImageList()
        {
            // Each image is disposed before the collection is cleared.
            foreach (var element in _uiImageList.Images)
            {
                ((Image)element).Dispose();
            }
            _uiImageList.Images.Clear();
        }

        private void OnPolyHotspotCheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is the only way to change the mode after load, and the mode decides
            // which controls UpdateButtonState enables.
            _isPoly = _uiPolyHotspot.Checked;
            UpdateButtonState();
        }

        private void OnInactiveBackColorBtnClick(object sender, EventArgs e)
        {
            // The picker starts from the swatch's current color; if it is cancelled the swatch is
            // left unchanged, and the swatch's BackColor is what PolyStyles reads back.
            ColorPickerForm colorPickerForm = new ColorPickerForm(true);
            colorPickerForm.Color = _uiInactiveBackColorBtn.BackColor;
            if (colorPickerForm.ShowPicker(this) != DialogResult.OK) return;

            _uiInactiveBackColorBtn.BackColor = colorPickerForm.Color;
        }

        private void OnActiveBackColorBtnClick(object sender, EventArgs e)
        {
            // Same as the inactive color: the swatch label's BackColor is the stored value.
            ColorPickerForm colorPickerForm = new ColorPickerForm(true);
            colorPickerForm.Color = _uiActiveBackColorBtn.BackColor;
            if (colorPickerForm.ShowPicker(this) != DialogResult.OK) return;

            _uiActiveBackColorBtn.BackColor = colorPickerForm.Color;
        }
    }
}
