/*
 * A WinForms pane that edits one project's images. It covers scale, crop margins and crop fill,
 * adjustment effects (brightness, contrast, colour balance, sharpness, levels and back colour),
 * drawn selection paths, and text and image watermarks. Handlers write each change straight into
 * the Project and its ImageVault, then raise ValuesChanged with a message telling the host to
 * redraw layers, invalidate the view or apply edits. Init must run before the edit handlers, since
 * most of them use _project and _imageVault without a check; ResetAll returns the pane to its
 * empty, disabled state. Adjustment effects are created on the first slider move and added to the
 * project's effect list. Watermarks and paths call back into the pane through their OnSelected and
 * OnDeleted events.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Spotter
{
  internal partial class ImagePane : UserControl, IConfigPane, IParentNotify
  {
    // Thumbnails fit in a square of this size; the image list takes at most 256.
    private const int IMAGE_THUMB_BOXSIZE = 96;

    // The designer does not create this dialog, so it is made here.
    private OpenFileDialog _uiOpenFileDialog = new OpenFileDialog();
    /// <summary>
    /// The project being edited. It is null before Init and after ResetAll, which also disables the
    /// edit controls, and most handlers use it without a null check.
    /// </summary>
    private Project _project;
    /// <summary>
    /// Taken from the project in Init. It supplies the original image size for the crop ranges and
    /// watermark placement, the current row index and the file list used for path propagation.
    /// </summary>
    private ImageVault _imageVault;
    /// <summary>
    /// Set at the end of Init and cleared by ResetAll and ResetInitialized. Together with _project
    /// it decides whether Init may skip the rebuild.
    /// </summary>
    private bool _initialized;

    /// <summary>
    /// Each adjustment effect is created on first use by its Init method and added to the project's
    /// effect list. A null field means the effect is not active in this pane. RemoveAllEffects
    /// nulls these fields after Apply or Discard.
    /// </summary>
    private ImageEffectBrighness _brightnessEffect;
    private ImageEffectContrast _contrastEffect;
    private ImageEffectColorBalance _colorBalanceEffect;
    private ImageEffectSharpen _sharpnessEffect;
    private ImageEffectLevels _levlesEffect;
    /// <summary>
    /// Cycles through three states on clicks of its label: added, reversed, then removed, which is
    /// back to null.
    /// </summary>
    private ImageEffectBackColor _backColorEffect;
    /// <summary>
    /// The path being drawn or last picked in the list. It is null when no path is in progress, so
    /// the next Start path click creates a new one.
    /// </summary>
    private ImageEffectPath _pathEffect;
    // Black 1, white 255 and mid 128 give a factor of 2, so it starts there. MaintainMidPoint
    // divides by it.
    private float _levelsMidRangeFactor = 2.0f;

    /// <summary>
    /// The watermarks the style controls edit. Each is set on creation or when the canvas reports a
    /// selection, and cleared on delete. The current text watermark is also the source for the next
    /// new text watermark.
    /// </summary>
    private TextWatermark _currTextWatermark;
    private ImageWatermark _currImageWatermark;

    private bool _applyToAllFlag;
    private bool _applyToAllVisible;
    private bool _applyToAllLastResult;
    private bool _imageListThumbSizeSet;
    /// <summary>
    /// True only while this code fills or clears the row combo.
    /// </summary>
    private bool _blockRowComboChangeEvent;
    private bool _monitorOn;
    /// <summary>
    /// Empty when no folder is set. ResetAll also shows it as the start/stop button's tooltip.
    /// </summary>
    private string _monitorFolder = string.Empty;
    /// <summary>
    /// The name passed to SetCurrentImage, used as the file key when a path is propagated to the
    /// current image. It is null until the first call.
    /// </summary>
    private string _currentImageFileName;
    private System.Threading.Thread _thumbLoadingThread;

    /// <summary>
    /// Raised through SetValuesChanged. RedrawLayers follows watermark edits, InvlidateView follows
    /// scale, crop, effect and path changes, and ApplyImageEdits comes from Apply.
    /// </summary>
    public event PaneValuesChanged ValuesChanged;
    /// <summary>
    /// Carries a list index and is raised by SetImageChanged.
    /// </summary>
    public event Action<int> ImageChanged;

    public ImagePane()
    {
      InitializeComponent();
    }

    public string Type { get { return "ImagePane"; } }

    /// <summary>
    /// Fills the pane from a project. It adds the row numbers, loads thumbnails, effects and
    /// watermarks, then sets every control from the values stored in the project. ResetAll runs
    /// first, so a second project starts from a cleared pane.
    /// </summary>
    public void Init(Project project)
    {
      // The main form calls this on every selection of the tab, so the pane is filled only once
      // per project.
      if (_initialized && _project == project)
      {
        return;
      }
      ResetAll();
      _project = project;
      _imageVault = project.ImageVault;

      // Rows are shown 1-based. For example, three image rows give items 1, 2 and 3, and a stored
      // CurrentRowIndex of 1 selects item 2. The block flag stays true while this happens.
      _blockRowComboChangeEvent = true;
      for (int rowIdx = 0; rowIdx < _project.ImageRowCount; ++rowIdx)
      {
        _uiCurrRowCombo.Items.Add(rowIdx + 1);
      }
      // Setting SelectedIndex on an empty combo would be out of range, so it is set only when rows
      // exist.
      if (_uiCurrRowCombo.Items.Count > 0)
      {
        _uiCurrRowCombo.SelectedIndex = _imageVault.CurrentRowIndex;
      }
      _blockRowComboChangeEvent = false;
      LoadImageThumbnails();
      LoadEffects();
      // LoadWatermarks subscribes to the canvas objects already in the project, so selecting or
      // deleting them updates this pane.
      LoadWatermarks();

      _uiPreviewEditsCheck.Checked = _project.PreviewEffects;
      _uiApplyAllEditsCheck.Checked = _project.ApplyEffectsToAll;
      _uiHideMarksCheck.Checked = _project.HideWatermarks;
      _uiDisableMarkCheck.Checked = _project.LockWatermarks;
      // ImageScale is a fraction, so 0.75 becomes 75. Rounding keeps a float product just under a
      // whole number from dropping one percent, as a plain cast could.
      _uiScaleTrack.Value = (int)Math.Round(_project.ImageScale * 100.0f);
      UpdateLabelText(_uiResizePercentLbl, _uiScaleTrack.Value, true);
      // The ranges are set first, so the stored margins fit. See OnLeftCropTrackScroll for the
      // signs.
      UpdateCropSlidersMaxMin();
      _uiLeftCropTrack.Value = _project.CropMargins.Left;
      _uiRightCropTrack.Value = -_project.CropMargins.Right;
      _uiTopCropTrack.Value = -_project.CropMargins.Top;
      _uiBottomCropTrack.Value = _project.CropMargins.Bottom;
      _uiCropFillColorLbl.BackColor = _project.CropFillColor;
      // Uses the same No Fill rule as OnCropFillLblClick.
      _uiCropFillColorLbl.Text = _project.CropFillColor.A == 0 ? "No Fill" : string.Empty;

      UpdateImageRowTabLayout();
      EnableEditControls(true);
      // Set last, so if a step above throws, the next Init rebuilds everything.
      _initialized = true;
    }

    public void SetCurrentImage(int imageIndex, string imageName)
    {
      // Only the name is kept, for copying a path to the current image. ImageChanged is not raised
      // here, because the main form calls this after it has switched the image.
      _currentImageFileName = imageName;
    }

    public void Save()
    {
      // Every control writes straight into the project, so there is nothing left to save.
    }

    /// <summary>
    /// Stops the monitor and empties the row combo, thumbnail list and path list. It drops the
    /// pane's effect references while leaving the project's effect list alone, and forgets the
    /// watermarks and the project. It then disables the edit, text watermark and apply controls.
    /// </summary>
    public void ResetAll()
    {
      // The main form may call this before any project was loaded.
      if (_project != null)
      {
        StopMonitor();
      }
      _monitorFolder = string.Empty;
      _uiTooltip.SetToolTip(_uiStartStopMonBtn, _monitorFolder);
      _uiStartStopMonBtn.Enabled = false;
      _blockRowComboChangeEvent = true;
      _uiCurrRowCombo.Items.Clear();
      _blockRowComboChangeEvent = false;
      ClearImageList(_uiListView, _uiImageList);
      _uiPathList.Items.Clear();
      // With false, the project keeps its effects, and only this pane's references and sliders are
      // reset.
      RemoveAllEffects(false);
      _uiBackColorWhiteLbl.Image = null;
      _pathEffect = null;
      _currTextWatermark = null;
      _currImageWatermark = null;
      _uiImageMarkPicBox.Image = null;
      _project = null;
      _imageVault = null;
      _imageListThumbSizeSet = false;
      _initialized = false;

      UpdateImageRowTabLayout();
      EnableEditControls(false);
      UpdateTextWatermarkControls(false);
      EnabledApplyControls(false);
      // With the path list just emptied, this disables the whole path toolbar.
      CheckEnablePathToolbar();
    }

    public void ResetInitialized()
    {
      // The pane is rebuilt on its next Init.
      _initialized = false;
    }

    /// <summary>
    /// The event is raised only if the host subscribed, with the pane itself as sender.
    /// </summary>
    private void SetValuesChanged(NotifyMessages.PaneMessages message)
    {
      ValuesChanged?.Invoke(this, message);
    }

    private void SetImageChanged(int index)
    {
      // The item is selected and scrolled into view, then the main form draws that image.
      if (index >= 0 && index < _uiListView.Items.Count)
      {
        _uiListView.Items[index].Selected = true;
        _uiListView.Items[index].EnsureVisible();
      }
      // Raised even for an out-of-range index such as -1, in which case nothing is selected.
      ImageChanged?.Invoke(index);
    }

    private void EnableEditControls(bool enable)
    {
      // The designer disables the tools and filters controls until a project is loaded.
      foreach (Control control in new Control[] { _uiScaleTrack, _uiLeftCropTrack, _uiRightCropTrack, _uiTopCropTrack, _uiBottomCropTrack,
        _uiLockSlidersCheck, _uiCropFillColorLbl, _uiSimplePathBtn, _uiBrightnessTrack, _uiContrastTrack, _uiColorRedTrack, _uiColorGreenTrack,
        _uiColorBlueTrack, _uiSharpnessTrack, _uiSharpnessPreviewCheck, _uiLevelsBlacksTrack, _uiLevelsMidTrack, _uiLevelsWhitesTrack,
        _uiPreviewEditsCheck, _uiApplyAllEditsCheck })
      {
        control.Enabled = enable;
      }
    }

    private void UpdateTextWatermarkControls(bool enable)
    {
      // These controls edit the current text watermark, so they are usable only while there is one.
      foreach (Control control in new Control[] { _uiMarkSizeTrack, _uiMarkFillTrack, _uiMarkColorLbl, _uiMarkBrdTrack,
        _uiMarkBrdFillTrack, _uiMarkBrdColorLbl, _uiMarkBlurTrack, _uiMarkRotateTrack, _uiMarkFontBtn })
      {
        control.Enabled = enable;
      }
    }

    /// <summary>
    /// Each key release copies the whole edit box into the current text watermark, so typing
    /// updates it live. With no current watermark, the text waits for New.
    /// </summary>
    private void OnTextMarkEditKeyUp(object sender, KeyEventArgs e)
    {
      if (_currTextWatermark == null)
      {
        return;
      }
      _currTextWatermark.Text = _uiMarkEdit.Text;
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
    }

    /// <summary>
    /// Replaces the font with one at the trackbar's size, keeping family and style. The old font is
    /// disposed once the watermark holds the new one.
    /// </summary>
    private void OnTextMarkSizeTrackScroll(object sender, System.EventArgs e)
    {
      Font oldFont = _currTextWatermark.Font;
      _currTextWatermark.Font = new Font(oldFont.FontFamily, _uiMarkSizeTrack.Value, oldFont.Style);
      oldFont.Dispose();
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
      UpdateLabelText(_uiMarkSizeLbl, _uiMarkSizeTrack.Value, false);
    }

    private void OnTextMarkFontBtnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // The dialog gets a clone and a fresh clone is taken back, so the watermark's font is never
      // the same object as the dialog's.
      _uiFontDlg.Font = (Font)_currTextWatermark.Font.Clone();

      try
      {
        if (_uiFontDlg.ShowDialog(this) == DialogResult.OK)
        {
          _currTextWatermark.Font = (Font)_uiFontDlg.Font.Clone();
          // The size trackbar takes the font size truncated to an int, up to its maximum. For
          // example, 10.5 pt shows as 10.
          _uiMarkSizeTrack.Value = Math.Min((int)_currTextWatermark.Font.Size, _uiMarkSizeTrack.Maximum);
          // The button shows the chosen family and style at a fixed 8.25 pt, whatever the
          // watermark size.
          _uiMarkFontBtn.Font = new Font(_currTextWatermark.Font.FontFamily, 8.25f, _currTextWatermark.Font.Style);
          UpdateLabelText(_uiMarkSizeLbl, _uiMarkSizeTrack.Value, false);
        }
      }
      catch (Exception)
      {
        // Any exception in the block above is reported with this same TrueType message.
        CustomMessageForm.ShowAndResult(this, "This is not a TrueType font, only TrueType fonts are supported", CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
      }
      // Raised whether the dialog was accepted, cancelled or failed.
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
    }

    /// <summary>
    /// The new watermark is placed at the centre of the original image.
    /// </summary>
    private void OnAddNewTextMarkClick(object sender, System.EventArgs e)
    {
      PointF origin = new PointF(_imageVault.OrigImageSize.Width / 2, _imageVault.OrigImageSize.Height / 2);
      // With a current text watermark, the new one is built from it and the new origin. Only when
      // none is current is it built from the edit box text.
      if (_currTextWatermark != null)
      {
        _currTextWatermark = new TextWatermark(_currTextWatermark, origin);
      }
      else
      {
        _currTextWatermark = new TextWatermark((_uiMarkEdit.Text), origin);
      }
     
      // Added to the canvas, then hooked, so later canvas selection and deletion keep the pane's
      // current watermark in step.
      _project.CanvasObjects.AddObject(_currTextWatermark);
      _currTextWatermark.OnSelected += OnTextWatermarkSelected;
      _currTextWatermark.OnDeleted += OnTextWatermarkDeleted;

      InitTextWatermark(_currTextWatermark);
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
      UpdateTextWatermarkControls(true);
    }

    private void OnAddNewImageMarkClick(object sender, EventArgs e)
    {
      // The dialog object is reused, so title, filter and multiselect are set again on every call.
      _uiOpenFileDialog.Title = "Select Image";
      _uiOpenFileDialog.Filter = "Image Files(*.jpg; *.png)|*.jpg; *.png";
      _uiOpenFileDialog.Multiselect = false;
      // Starts in the folder of the last watermark source. That folder is stored only after the
      // copy below succeeds.
      if (!String.IsNullOrEmpty(AppConfig.CONFIG.LastWatermarkSrcPath))
      {
        _uiOpenFileDialog.InitialDirectory = AppConfig.CONFIG.LastWatermarkSrcPath;
      }
      if (_uiOpenFileDialog.ShowDialog(this) != DialogResult.OK)
      {
        return;
      }

      string srcImagePath = _uiOpenFileDialog.FileName;
      try
      {
        _applyToAllFlag = false;
        _applyToAllVisible = false;
        // The picked file is copied into the project's resources folder, and the watermark refers
        // to the returned copy, not to the original file.
        string newPath = FileHelpers.CopyFileToProjectFolder(_project, srcImagePath, "resources", OnImageCopyConfirmOverwriteCallback);
        AppConfig.CONFIG.LastWatermarkSrcPath = Path.GetDirectoryName(srcImagePath);

        _currImageWatermark = new ImageWatermark(new PointF(_imageVault.OrigImageSize.Width / 2, _imageVault.OrigImageSize.Height / 2));
        _currImageWatermark.ImagePath = newPath;
        _project.CanvasObjects.AddObject(_currImageWatermark);
        _currImageWatermark.OnSelected += OnImageWatermarkSelected;
        _currImageWatermark.OnDeleted += OnImageWatermarkDeleted;

        InitImageWatermark(_currImageWatermark);
        SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
      }
      catch (Exception ex)
      {
        // Any failure in the copy or watermark setup is shown with the exception's text, and the
        // steps after the failing one do not run.
        CustomMessageForm.ShowAndResult(this, ex.Message, CustomMessageForm.MessageType.MESSAGETYPE_ERROR, false);
      }
    }

    /// <summary>
    /// Called by a text watermark when it is selected on the canvas. Selecting the current one
    /// again skips reloading the controls. New is enabled only if the edit box has text.
    /// </summary>
    private void OnTextWatermarkSelected(ICanvasObject obj)
    {
      if (_currTextWatermark != obj)
      {
        _currTextWatermark = obj as TextWatermark;
        InitTextWatermark(_currTextWatermark);
        SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
        UpdateTextWatermarkControls(true);
      }
      _uiMarkTextNewBtn.Enabled = !String.IsNullOrEmpty(_uiMarkEdit.Text);
    }

    /// <summary>
    /// Same as the text case, without the style controls, which belong to text watermarks only.
    /// </summary>
    private void OnImageWatermarkSelected(ICanvasObject obj)
    {
      if (_currImageWatermark != obj)
      {
        _currImageWatermark = obj as ImageWatermark;
        InitImageWatermark(_currImageWatermark);
        SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
      }
    }

    private void OnTextWatermarkDeleted(ICanvasObject obj)
    {
      // After a delete the edit box is cleared and New is disabled until text is typed again. The
      // style controls are disabled, since there is no current text watermark to edit.
      _uiMarkEdit.Text = string.Empty;
      _uiMarkTextNewBtn.Enabled = false;
      _currTextWatermark = null;
      UpdateTextWatermarkControls(false);
    }

    /// <summary>
    /// Clears the preview picture and the current image watermark. Effects and other watermarks are
    /// untouched.
    /// </summary>
    private void OnImageWatermarkDeleted(ICanvasObject obj)
    {
      _uiImageMarkPicBox.Image = null;
      _currImageWatermark = null;
    }

    /// <summary>
    /// Keeps New enabled only while the edit box holds text.
    /// </summary>
    public void OnMarkEditKeyUp(object sender, KeyEventArgs e)
    {
      _uiMarkTextNewBtn.Enabled = !String.IsNullOrEmpty(_uiMarkEdit.Text);
    }

    /// <summary>
    /// The trackbar sets only the alpha of the fill colour, and the label shows it as a percentage.
    /// For example, 128 gives (int)(128 / 255 * 100) = 50%.
    /// </summary>
    private void OnTextMarkFillTrackScroll(object sender, EventArgs e)
    {
      Color color = Color.FromArgb(_uiMarkFillTrack.Value, _currTextWatermark.Color);

      _currTextWatermark.Color = color;
      _uiMarkColorLbl.BackColor = color;
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
      UpdateLabelText(_uiMarkColorLbl, (int)(_uiMarkFillTrack.Value / 255.0f * 100.0f), true);
    }

    /// <summary>
    /// The picker changes only the hue. The current alpha is kept, so opacity stays with the fill
    /// trackbar.
    /// </summary>
    private void OnTextMarkColorLblClick(object sender, EventArgs e)
    {
      ColorPickerForm colorPickerForm = new ColorPickerForm(false);
      colorPickerForm.Color = _currTextWatermark.Color;
      if (colorPickerForm.ShowPicker(this) != DialogResult.OK)
      {
        return;
      }
      _currTextWatermark.Color = Color.FromArgb(_currTextWatermark.Color.A, colorPickerForm.Color);
      _uiMarkColorLbl.BackColor = _currTextWatermark.Color;
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
    }

    /// <summary>
    /// Border width, blur and rotation take their trackbar values directly, and each label reads
    /// the value back from the watermark.
    /// </summary>
    private void OnTextMarkBrdTrackScroll(object sender, EventArgs e)
    {
      _currTextWatermark.Border = _uiMarkBrdTrack.Value;
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
      UpdateLabelText(_uiMarkBrdLbl, (int)_currTextWatermark.Border, false);
    }

    /// <summary>
    /// Same as the fill alpha, for the border colour: 255 shows as 100%.
    /// </summary>
    private void OnTextMarkBrdFillTrackScroll(object sender, EventArgs e)
    {
      Color color = Color.FromArgb(_uiMarkBrdFillTrack.Value, _currTextWatermark.BorderColor);

      _currTextWatermark.BorderColor = color;
      _uiMarkBrdColorLbl.BackColor = color;
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
      UpdateLabelText(_uiMarkBrdColorLbl, (int)(_uiMarkBrdFillTrack.Value / 255.0f * 100.0f), true);
    }

    private void OnTextMarkBrdColorLblClick(object sender, EventArgs e)
    {
      ColorPickerForm colorPickerForm = new ColorPickerForm(false);
      colorPickerForm.Color = _currTextWatermark.BorderColor;
      if (colorPickerForm.ShowPicker(this) != DialogResult.OK)
      {
        return;
      }
      _currTextWatermark.BorderColor = Color.FromArgb(_currTextWatermark.BorderColor.A, colorPickerForm.Color);
      _uiMarkBrdColorLbl.BackColor = _currTextWatermark.BorderColor;
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
    }

    private void OnTextMarkBlurTrackScroll(object sender, EventArgs e)
    {
      _currTextWatermark.Blur = _uiMarkBlurTrack.Value;
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
      UpdateLabelText(_uiMarkBlurLbl, (int)_currTextWatermark.Blur, false);
    }

    private void OnTextMarkRotateTrackScroll(object sender, EventArgs e)
    {
      _currTextWatermark.Angle = _uiMarkRotateTrack.Value;
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
      UpdateLabelText(_uiMarkAngleLbl, (int)_currTextWatermark.Angle, false);
    }

    private void OnTextDisableMarkCheckCheckedChanged(object sender, EventArgs e)
    {
      _project.LockWatermarks = _uiDisableMarkCheck.Checked;
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
    }

    /// <summary>
    /// Hiding is written both to the project and to its canvas object collection, so the two stay
    /// in step.
    /// </summary>
    private void OnHideAllMarksCheckedChanged(object sender, EventArgs e)
    {
      _project.HideWatermarks = _uiHideMarksCheck.Checked;      
      _project.CanvasObjects.IsAllHidden = _project.HideWatermarks;
      SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
    }

    private void OnScaleTrackScroll(object sender, EventArgs e)
    {
      // The trackbar is a percentage of the original size, so 50 stores an image scale of 0.5.
      _project.ImageScale = _uiScaleTrack.Value / 100.0f;
      UpdateLabelText(_uiResizePercentLbl, _uiScaleTrack.Value, true);
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
    }

    private bool CropSlidersLocked
    {
      // Holding ALT moves both sliders of a pair even when the lock is not checked.
      get { return _uiLockSlidersCheck.Checked || (ModifierKeys & Keys.Alt) == Keys.Alt; }
    }

    private void OnLeftCropTrackScroll(object sender, EventArgs e)
    {
      // Margins are in pixels: a thumb moved towards the centre crops that side, and one moved
      // outwards extends it with the fill colour. Values grow rightwards and upwards, so the right
      // and top values are negated. For example, left at 20 and right at -20 both crop 20 pixels.
      _project.CropMargins.Left = _uiLeftCropTrack.Value;
      // When locked, the opposite side gets the same margin and its slider shows it with the sign
      // flip. For example, left 30 sets the right margin to 30 and the right slider to -30.
      // Setting Value in code does not raise Scroll, so the paired handlers do not call each
      // other.
      if (CropSlidersLocked)
      {
        _project.CropMargins.Right = _project.CropMargins.Left;
        _uiRightCropTrack.Value = -_project.CropMargins.Right;
      }
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
    }

    private void OnRightCropTrackScroll(object sender, EventArgs e)
    {
      // The right slider is negated, so -30 stores a right margin of 30.
      _project.CropMargins.Right = -_uiRightCropTrack.Value;
      if (CropSlidersLocked)
      {
        _project.CropMargins.Left = _project.CropMargins.Right;
        _uiLeftCropTrack.Value = _project.CropMargins.Left;
      }
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
    }

    private void OnTopCropTrackScroll(object sender, EventArgs e)
    {
      // The top slider is negated like the right one, and the bottom slider is not.
      _project.CropMargins.Top = -_uiTopCropTrack.Value;
      if (CropSlidersLocked)
      {
        _project.CropMargins.Bottom = _project.CropMargins.Top;
        _uiBottomCropTrack.Value = _project.CropMargins.Bottom;
      }
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
    }

    private void OnBottomCropTrackScroll(object sender, EventArgs e)
    {
      _project.CropMargins.Bottom = _uiBottomCropTrack.Value;
      if (CropSlidersLocked)
      {
        _project.CropMargins.Top = _project.CropMargins.Bottom;
        _uiTopCropTrack.Value = -_project.CropMargins.Top;
      }
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
    }

    private void OnCropResetClick(object sender, EventArgs e)
    {
      // The margins are cleared in place, and the slider reach goes back to the project default.
      _project.CropMargins.Left = 0;
      _project.CropMargins.Right = 0;
      _project.CropMargins.Top = 0;
      _project.CropMargins.Bottom = 0;
      // 4 is the default reach, a quarter of the image each way.
      _project.CropMarginScale = 4.0f;
      UpdateCropSlidersMaxMin();
      _uiLeftCropTrack.Value = 0;
      _uiRightCropTrack.Value = 0;
      _uiTopCropTrack.Value = 0;
      _uiBottomCropTrack.Value = 0;
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
    }

    private void OnPlusCropMaxBtnClick(object sender, EventArgs e)
    {
      // Each click doubles the reach of the sliders, up to the whole image (scale 1).
      _project.CropMarginScale = Math.Max(1.0f, _project.CropMarginScale / 2.0f);
      UpdateCropSlidersMaxMin();
    }

    private void UpdateCropSlidersMaxMin()
    {
      // The sliders reach 1 / CropMarginScale of the image size either way. For example, a 1000
      // pixel wide image at the default scale 4 gives -250 to 250 on the left and right sliders,
      // and the label shows 0.25.
      int maxX = (int)(_imageVault.OrigImageSize.Width / _project.CropMarginScale);
      int maxY = (int)(_imageVault.OrigImageSize.Height / _project.CropMarginScale);
      _uiLeftCropTrack.SetRange(-maxX, maxX);
      _uiRightCropTrack.SetRange(-maxX, maxX);
      _uiTopCropTrack.SetRange(-maxY, maxY);
      _uiBottomCropTrack.SetRange(-maxY, maxY);
      // Shown as a fraction, such as 0.5 at scale 2 or 1 at scale 1.
      _uiCropScaleLabel.Text = String.Format("{0}", 1.0f / _project.CropMarginScale);
    }

    private void OnCropFillLblClick(object sender, EventArgs e)
    {
      ColorPickerForm colorPickerForm = new ColorPickerForm(true);
      colorPickerForm.Color = _project.CropFillColor;
      if (colorPickerForm.ShowPicker(this) != DialogResult.OK)
      {
        return;
      }
      // No Fill comes back fully transparent, and the label then says so.
      _project.CropFillColor = colorPickerForm.Color;
      _uiCropFillColorLbl.BackColor = _project.CropFillColor;
      _uiCropFillColorLbl.Text = _project.CropFillColor.A == 0 ? "No Fill" : string.Empty;
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
    }

    /// <summary>
    /// Each adjustment handler runs in the same order. It creates the effect if needed, sets its
    /// value from the trackbar, updates the label and asks the host to redraw. It then enables
    /// Apply and Discard, since there is now an unapplied edit.
    /// </summary>
    private void OnBrightnessTrackScroll(object sender, EventArgs e)
    {
      InitBrighnessEffect();
      _brightnessEffect.Brightness = _uiBrightnessTrack.Value;
      UpdateLabelText(_uiBrighnessLbl, _uiBrightnessTrack.Value, false);
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
      EnabledApplyControls(true);
    }

    private void OnContrastTrackScroll(object sender, EventArgs e)
    {
      InitContrastEffect();
      _contrastEffect.Contrast = _uiContrastTrack.Value;
      UpdateLabelText(_uiContrastLbl, _uiContrastTrack.Value, false);
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
      EnabledApplyControls(true);
    }

    private void OnColorRedTrackScroll(object sender, EventArgs e)
    {
      // The three colour sliders share one colour balance effect, and each sets only its own
      // channel.
      InitColorBalanceEffect();
      _colorBalanceEffect.R = _uiColorRedTrack.Value;
      UpdateLabelText(_uiColorRedLbl, _uiColorRedTrack.Value, false);
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
      EnabledApplyControls(true);
    }

    private void OnColorGreenTrackScroll(object sender, EventArgs e)
    {
      InitColorBalanceEffect();
      _colorBalanceEffect.G = _uiColorGreenTrack.Value;
      UpdateLabelText(_uiColorGreenLbl, _uiColorGreenTrack.Value, false);
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
      EnabledApplyControls(true);
    }

    private void OnColorBlueTrackScroll(object sender, EventArgs e)
    {
      InitColorBalanceEffect();
      _colorBalanceEffect.B = _uiColorBlueTrack.Value;     
      UpdateLabelText(_uiColorBlueLbl, _uiColorBlueTrack.Value, false);
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
      EnabledApplyControls(true);
    }

    private void OnSharpnessTrackScroll(object sender, EventArgs e)
    {
      // A new sharpen effect takes its preview flag from the preview checkbox at creation.
      InitSharpnessEffect();
      _sharpnessEffect.Sharpness = _uiSharpnessTrack.Value;
      UpdateLabelText(_uiSharpnessLbl, _uiSharpnessTrack.Value, false);
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
      EnabledApplyControls(true);
    }

    private void OnLevelsBlacksTrackScroll(object sender, EventArgs e)
    {
      InitLevelsEffect();
      // The black point may not pass the white point, so the slider is pulled back to it. The mid
      // point is then moved to keep its proportion.
      if (_uiLevelsBlacksTrack.Value > _levlesEffect.WhitePoint)
      {
        _uiLevelsBlacksTrack.Value = (int)_levlesEffect.WhitePoint;
      }
      _levlesEffect.BlackPoint = _uiLevelsBlacksTrack.Value;
      UpdateLabelText(_uiLevelsBlacksLbl, _uiLevelsBlacksTrack.Value, false);
      MaintainMidPoint();
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
      EnabledApplyControls(true);
    }

    /// <summary>
    /// The mid slider is clamped between black and white, and its position is kept as a ratio. For
    /// example, black 0, white 200 and mid 50 give a factor of 200 / 50 = 4, which MaintainMidPoint
    /// reuses when black or white move later. Mid equal to black with white above it gives an
    /// infinite factor, and MaintainMidPoint then puts the mid point on the black point.
    /// </summary>
    private void OnLevelsMidTrackScroll(object sender, EventArgs e)
    {
      InitLevelsEffect();
      if (_uiLevelsMidTrack.Value > _levlesEffect.WhitePoint)
      {
        _uiLevelsMidTrack.Value = (int)_levlesEffect.WhitePoint;
      }
      if (_uiLevelsMidTrack.Value < _levlesEffect.BlackPoint)
      {
        _uiLevelsMidTrack.Value = (int)_levlesEffect.BlackPoint;
      }
      _levlesEffect.MidPoint = _uiLevelsMidTrack.Value;
      _levelsMidRangeFactor = (_levlesEffect.WhitePoint - _levlesEffect.BlackPoint) / (_levlesEffect.MidPoint - _levlesEffect.BlackPoint);
      // An exact centre, factor 2, stores the mid point 1 higher than the slider shows. For
      // example, black 0, white 254 and mid 127 store 128.
      if (_levelsMidRangeFactor == 2.0f)
      {
        _levlesEffect.MidPoint += 1.0f;
      }
      UpdateLabelText(_uiLevelsMidLbl, _uiLevelsMidTrack.Value, false);
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
      EnabledApplyControls(true);
    }

    private void OnLevelsWhitesTrackScroll(object sender, EventArgs e)
    {
      InitLevelsEffect();
      // The white point may not fall below the black point.
      if (_uiLevelsWhitesTrack.Value < _levlesEffect.BlackPoint)
      {
        _uiLevelsWhitesTrack.Value = (int)_levlesEffect.BlackPoint;
      }
      _levlesEffect.WhitePoint = _uiLevelsWhitesTrack.Value;
      UpdateLabelText(_uiLevelsWhitesLbl, _uiLevelsWhitesTrack.Value, false);
      MaintainMidPoint();
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
      EnabledApplyControls(true);
    }

    /// <summary>
    /// Places the mid point at the same fraction of the black-to-white span: black + span / factor.
    /// For example, black 10, white 210 and factor 2 give 110, plus 1 for the centred case, so 111.
    /// The result is floored at the slider minimum, and the slider shows it truncated.
    /// </summary>
    private void MaintainMidPoint()
    {
      _levlesEffect.MidPoint = _levlesEffect.BlackPoint + (_levlesEffect.WhitePoint - _levlesEffect.BlackPoint) / _levelsMidRangeFactor;
      if (_levlesEffect.MidPoint < _uiLevelsMidTrack.Minimum)
      {
        _levlesEffect.MidPoint = _uiLevelsMidTrack.Minimum;
      }
      else if (_levelsMidRangeFactor == 2)
      {
        _levlesEffect.MidPoint += 1.0f;
      }
      _uiLevelsMidTrack.Value = (int)_levlesEffect.MidPoint;
      UpdateLabelText(_uiLevelsMidLbl, _uiLevelsMidTrack.Value, false);
    }

    /// <summary>
    /// Each Init method creates its effect at most once until RemoveAllEffects clears the field,
    /// and adds it to the project's effect list. Later scrolls then only change that object's
    /// value.
    /// </summary>
    private ImageEffectSharpen InitSharpnessEffect()
    {
      if (_sharpnessEffect == null)
      {
        _sharpnessEffect = new ImageEffectSharpen();
        _sharpnessEffect.Preview = _uiSharpnessPreviewCheck.Checked;
        _project.ImageEffects.Add(_sharpnessEffect);
      }
      return _sharpnessEffect;
    }

    private ImageEffectColorBalance InitColorBalanceEffect()
    {
      if (_colorBalanceEffect == null)
      {
        _colorBalanceEffect = new ImageEffectColorBalance();
        _project.ImageEffects.Add(_colorBalanceEffect);
      }
      return _colorBalanceEffect;
    }

    private ImageEffectContrast InitContrastEffect()
    {
      if (_contrastEffect == null)
      {
        _contrastEffect = new ImageEffectContrast();
        _project.ImageEffects.Add(_contrastEffect);
      }
      return _contrastEffect;
    }

    private ImageEffectBrighness InitBrighnessEffect()
    {
      if (_brightnessEffect == null)
      {
        _brightnessEffect = new ImageEffectBrighness();
        _project.ImageEffects.Add(_brightnessEffect);
      }
      return _brightnessEffect;
    }

    private ImageEffectBrighness InitLevelsEffect()
    {
      if (_levlesEffect == null)
      {
        _levlesEffect = new ImageEffectLevels();
        _project.ImageEffects.Add(_levlesEffect);
      }
      return _brightnessEffect;
    }


    /// <summary>
    /// The host is asked to apply while the effects are still in the project's list. After that,
    /// only the pane's references and sliders are reset, and no effect is removed from the project
    /// here.
    /// </summary>
    private void OnApplyBtnClick(object sender, EventArgs e)
    {
      SetValuesChanged(NotifyMessages.PaneMessages.ApplyImageEdits);
      RemoveAllEffects(false);
      EnabledApplyControls(false);
    }

    /// <summary>
    /// With true, the effects are also removed from the project before the view is redrawn without
    /// them.
    /// </summary>
    private void OnDiscardBtnClick(object sender, EventArgs e)
    {
      RemoveAllEffects(true);
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
      EnabledApplyControls(false);
    }

    private void OnPreviewEditsCheckedChanged(object sender, EventArgs e)
    {
      _project.PreviewEffects = _uiPreviewEditsCheck.Checked;
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
    }

    private void OnApplyAllEditsCheckChanged(object sender, EventArgs e)
    {
      // Only stored in the project, with no message raised.
      _project.ApplyEffectsToAll = _uiApplyAllEditsCheck.Checked;
    }

    private void OnSharpnessPreviewCheckedChanged(object sender, EventArgs e)
    {
      // Without a sharpen effect, the checkbox state is picked up when InitSharpnessEffect creates
      // one.
      if (_sharpnessEffect != null)
      {
        _sharpnessEffect.Preview = _uiSharpnessPreviewCheck.Checked;
      }
      SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
    }

    /// <summary>
    /// The first click adds the effect and shows edges2. The second reverses it and shows edges.
    /// The third removes it and clears the image, so a fourth click starts again.
    /// </summary>
    private void OnBackColorWhiteLblClick(object sender, EventArgs e)
    {
      if (_backColorEffect == null)
      {
        _backColorEffect = new ImageEffectBackColor();
        _project.ImageEffects.Add(_backColorEffect);
        _uiBackColorWhiteLbl.Image = Properties.Resources.edges2;
        SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
      }
      else
      {
        if (!_backColorEffect.IsReversed)
        {
          _backColorEffect.Reverse();
          _uiBackColorWhiteLbl.Image = Properties.Resources.edges;
        }
        else
        {
          _project.ImageEffects.Remove(_backColorEffect);
          _uiBackColorWhiteLbl.Image = null;
          _backColorEffect = null;
        }
        SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
      }
    }

    /// <summary>
    /// One button both starts and finishes a path. With no path in progress, or the last one
    /// finished, a new path named after the list count (the first is Path 0) is added to the
    /// project and the list, then selected, and the button reads Stop path. Otherwise the path in
    /// progress is finished and released.
    /// </summary>
    private void OnSimplePathBtnClick(object sender, EventArgs e)
    {
      if (_pathEffect == null || _pathEffect.IsFinished)
      {
        string pathName = String.Format("Path {0}",_uiPathList.Items.Count);
        
        _pathEffect = new ImageEffectPath();
        _pathEffect.Name = pathName;
        // Color is a struct, so the crop fill is copied at creation, and later crop colour changes
        // do not reach this path.
        _pathEffect.FillColor = _project.CropFillColor;
        _pathEffect.OnDeleted += OnPathEffectDeleted;
        _pathEffect.OnSelected += OnPathEffectSelected;
        _project.ImageEffects.Add(_pathEffect);
        
        ListViewItem newItem = new ListViewItem(pathName, 0);
        newItem.Tag = _pathEffect;
        _uiPathList.Items.Add(newItem);
        _uiPathList.Items[_uiPathList.Items.Count -1].Selected = true;
        _project.SelectedPathEffect = _pathEffect;
        SetPathButtonState(true);
        SetLockPathButtonState(false);
        SetInversePathButtonState(false);
      }
      else
      {
        _pathEffect.FinishPath();
        _project.SelectedPathEffect = null;
        _pathEffect = null;// after click finish reset the value so that new path can be started
        // A finished path is an unapplied edit, so Apply and Discard are enabled.
        EnabledApplyControls(true);
        SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
        SetPathButtonState(false);
      }
      CheckEnablePathToolbar();
    }

    /// <summary>
    /// Called by a path when it is selected outside the list. It selects the matching list item and
    /// shows that path's lock and inverse states. Items whose Tag is not a path are skipped.
    /// </summary>
    private void OnPathEffectSelected(IImagePathEffect obj)
    {
      for (int i = 0; i <_uiPathList.Items.Count; ++i)
      {        
        ListViewItem listItem = _uiPathList.Items[i] as ListViewItem;
        if(listItem != null)
        {
          ImageEffectPath pathEffect = listItem.Tag as ImageEffectPath;
          if (pathEffect != null && pathEffect == obj)
          {
            listItem.Selected = true;
            SetLockPathButtonState(pathEffect.Locked);
            SetInversePathButtonState(pathEffect.InversePath);
            break;
          }
        }         
      }
      CheckEnablePathToolbar();
    }

    private void OnPathEffectDeleted(IImagePathEffect obj)
    {
      // The deleted path's list item is found by matching each item's Tag against the path
      // object, whichever item is selected.
      foreach (ListViewItem listItem in _uiPathList.Items)
      {
        ImageEffectPath pathEffect = listItem.Tag as ImageEffectPath;
        if (pathEffect != null && obj == pathEffect)
        {
          _uiPathList.Items.Remove(listItem);
          // Both references are cleared even when the deleted path is not the one in progress.
          _project.SelectedPathEffect = null;
          _pathEffect = null;// after click finish reset the value so that new path can be started
          SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
          break;
        }
      }
      CheckEnablePathToolbar();
    }

    private void OnDeletePathBtnClick(object sender, EventArgs e)
    {
      if (_uiPathList.SelectedItems.Count <= 0)
      {
        return;
      }
      // Only a Yes answer deletes. The selected path is removed from the project's effect list,
      // then the last list item is selected.
      if (CustomMessageForm.ShowAndResult(this, "Do you want to delete this path?", CustomMessageForm.MessageType.MESSAFETYPE_YESNO, true))
      {
        ImageEffectPath pathEffect = _uiPathList.SelectedItems[0].Tag as ImageEffectPath;
        if(pathEffect != null)
        {
          _project.ImageEffects.Remove(pathEffect);
          if (_uiPathList.Items.Count >= 1)
          {
            _uiPathList.Items[_uiPathList.Items.Count - 1].Selected = true;
          }
        }
        CheckEnablePathToolbar();
      }
    }

    /// <summary>
    /// A double click starts in-place renaming of the selected item, and OnPathListItemNameChanged
    /// passes the result to the path.
    /// </summary>
    private void OnPathListDoubleMouseClick(object sender, EventArgs e)
    {
      if (_uiPathList.SelectedItems.Count <= 0)
      {
        return;
      }
      _uiPathList.SelectedItems[0].BeginEdit();
    }

    /// <summary>
    /// Picking a list item finishes any path still in progress. It then makes the picked path the
    /// selected one for the project and the canvas, and shows its lock and inverse states.
    /// </summary>
    private void OnPathListMouseClick(object sender, EventArgs e)
    {
      if (_uiPathList.SelectedItems.Count <= 0)
      {
        return;
      }
      ImageEffectPath pathEffect = _uiPathList.SelectedItems[0].Tag as ImageEffectPath;
      if (pathEffect != null)
      {
      
        if (_pathEffect != null)
        {
          _pathEffect.FinishPath();
        }
        _pathEffect = pathEffect;
        _project.SelectedPathEffect = pathEffect;
        pathEffect.Selected = true;
        SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
        SetPathButtonState(false);
        SetLockPathButtonState(pathEffect.Locked);
        SetInversePathButtonState(pathEffect.InversePath);
      }   
      CheckEnablePathToolbar();            
    }

    private void OnPathListItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
    }

    private void OnPathListItemNameChanged(object sender, LabelEditEventArgs e)
    {
      // A null label means the rename was cancelled, so the path keeps its name.
      if (e.Label == null)
      {
        return;
      }
      if (_uiPathList.SelectedItems.Count <= 0)
      {
        return;
      }
      ImageEffectPath pathEffect = _uiPathList.SelectedItems[0].Tag as ImageEffectPath;
      if (pathEffect != null)
      {
        pathEffect.Name = e.Label;      
      }
    }

    /// <summary>
    /// Each path toolbar action works on the first selected list item and finishes that path before
    /// changing it. This one toggles whether the path is inverted.
    /// </summary>
    private void OnInversePathBtnClick(object sender, EventArgs e)
    {
      if (_uiPathList.SelectedItems.Count <= 0)
      {
        return;
      }
      ImageEffectPath pathEffect = _uiPathList.SelectedItems[0].Tag as ImageEffectPath;
      if (pathEffect != null)
      {
        pathEffect.FinishPath();
        pathEffect.InversePath = !pathEffect.InversePath;
        SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
        SetPathButtonState(false);
        SetInversePathButtonState(pathEffect.InversePath);
      }
    }

    private void OnPropagatePathToAllBtnClick(object sender, EventArgs e)
    {
      if (_uiPathList.SelectedItems.Count <= 0)
      {
        return;
      }
      ImageEffectPath pathEffect = _uiPathList.SelectedItems[0].Tag as ImageEffectPath;
      if (pathEffect != null)
      {
        pathEffect.FinishPath();
        // FileInfo.Name has no directory, so the path is propagated by bare file name to every
        // file in the vault's combined list.
        foreach(FileInfo fileInfo in _imageVault.CombinedFileInfos)
        {
          pathEffect.PropagatePath(fileInfo.Name);
        }
        SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
        SetPathButtonState(false);
      }
    }

    private void OnPropagatePathToCurrentBtnClick(object sender, EventArgs e)
    {
      if (_uiPathList.SelectedItems.Count <= 0)
      {
        return;
      }
      ImageEffectPath pathEffect = _uiPathList.SelectedItems[0].Tag as ImageEffectPath;
      if (pathEffect != null)
      {
        pathEffect.FinishPath();
        // Uses the name from SetCurrentImage, which is null until that has been called.
        pathEffect.PropagatePath(_currentImageFileName);
        SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
        SetPathButtonState(false);
      }
    }

    private void OnLockPathBtnClick(object sender, EventArgs e)
    {
      if (_uiPathList.SelectedItems.Count <= 0)
      {
        return;
      }
      ImageEffectPath pathEffect = _uiPathList.SelectedItems[0].Tag as ImageEffectPath;
      if (pathEffect != null)
      {
        pathEffect.FinishPath();
        // Toggles the lock, and the button image follows the new state.
        pathEffect.Locked = !pathEffect.Locked;
        SetPathButtonState(false);
        SetLockPathButtonState(pathEffect.Locked);
      }
    }

    /// <summary>
    /// The path toolbar is enabled only when the first selected list item holds a path.
    /// </summary>
    private void CheckEnablePathToolbar()
    {
      bool isSelected = false;
      if (_uiPathList.SelectedItems.Count > 0)
      {
        isSelected = _uiPathList.SelectedItems[0].Tag is ImageEffectPath;

      }
      _uiInversePathBtn.Enabled = isSelected;
      _uiPropPathToCurentBtn.Enabled = isSelected;
      _uiPropPathToAllBtn.Enabled = isSelected;
      _uiLockPathBtn.Enabled = isSelected;
      _uiDeletePathBtn.Enabled = isSelected;
      _uiInversePathBtn.Enabled = isSelected;
    }   

    /// <summary>
    /// Only the button image changes to show the state.
    /// </summary>
    private void SetInversePathButtonState(bool inversed)
    {
      _uiInversePathBtn.Image = inversed ? Properties.Resources.image_resize_actual1 : Properties.Resources.image_resize1;      
    }

    private void SetLockPathButtonState(bool locked)
    {
      _uiLockPathBtn.Image = locked? Properties.Resources._lock : Properties.Resources.lock_unlock;
    }

    /// <summary>
    /// Only the label changes: true means a path is being drawn.
    /// </summary>
    private void SetPathButtonState(bool started)
    {
      _uiSimplePathBtn.Text = started ? "Stop path" : "Start path";      
    }

    private void EnabledApplyControls(bool enable)
    {
      _uiApplyBtn.Enabled = enable;
      _uiDiscardBtn.Enabled = enable;
    }

    /// <summary>
    /// Drops the pane's reference to each active effect and resets its sliders and labels. Sliders
    /// of effects that were never created are left as they are. Only with removeFromProject does
    /// the project's effect list lose its effects, through RemoveEffects(true). _pathEffect is not
    /// touched here.
    /// </summary>
    private void RemoveAllEffects(bool removeFromProject)
    {
      if (_levlesEffect != null)
      {
        _levlesEffect = null;
        // The trackbars are reset to their neutral values: levels 1, 128 and 255, and 0 for the
        // others. The label updates keep the text matching, and the mid-range factor goes back
        // to the 2.0 those levels give.
        _levelsMidRangeFactor = 2.0f;
        _uiLevelsBlacksTrack.Value = ImageEffectLevels.DEFBLACKPOINT;
        _uiLevelsMidTrack.Value = ImageEffectLevels.DEFMIDPOINT;
        _uiLevelsWhitesTrack.Value = ImageEffectLevels.DEFWHITEPOINT;
        UpdateLabelText(_uiLevelsBlacksLbl, _uiLevelsBlacksTrack.Value, false);
        UpdateLabelText(_uiLevelsMidLbl, _uiLevelsMidTrack.Value, false);
        UpdateLabelText(_uiLevelsWhitesLbl, _uiLevelsWhitesTrack.Value, false);
      }
      if (_brightnessEffect != null)
      {
        _brightnessEffect = null;
        _uiBrightnessTrack.Value = 0;
        UpdateLabelText(_uiBrighnessLbl, 0, false);
      }
      if (_contrastEffect != null)
      {
        _contrastEffect = null;
        _uiContrastTrack.Value = 0;
        UpdateLabelText(_uiContrastLbl, 0, false);
      }
      if (_sharpnessEffect != null)
      {
        _sharpnessEffect = null;
        _uiSharpnessTrack.Value = 0;
        UpdateLabelText(_uiSharpnessLbl, 0, false);
      }
      if (_colorBalanceEffect != null)
      {
        _colorBalanceEffect = null;
        _uiColorRedTrack.Value = 0;
        _uiColorGreenTrack.Value = 0;
        _uiColorBlueTrack.Value = 0;
        UpdateLabelText(_uiColorRedLbl, 0, false);
        UpdateLabelText(_uiColorGreenLbl, 0, false);
        UpdateLabelText(_uiColorBlueLbl, 0, false);
      }
      _backColorEffect = null;
      if (_project != null)
      {
        if (removeFromProject)
        {
          _project.ImageEffects.RemoveEffects(true);
        }
      }
    }

    /// <summary>
    /// percent adds a % sign, so 40 shows as 40% or as 40.
    /// </summary>
    private void UpdateLabelText(Label label, int val, bool percent = false)
    {
      label.Text = percent ? String.Format("{0}%", val) : String.Format("{0}", val);
    }

    /// <summary>
    /// Subscribes the pane to each watermark already on the canvas. An object that is neither type
    /// gets no handler.
    /// </summary>
    private void LoadWatermarks()
    {
      foreach (ICanvasObject obj in _project.CanvasObjects.Values)
      {
        if (obj is TextWatermark)
        {
          obj.OnSelected += OnTextWatermarkSelected;
          obj.OnDeleted += OnTextWatermarkDeleted;
        }
        if (obj is ImageWatermark)
        {
          obj.OnSelected += OnImageWatermarkSelected;
          obj.OnDeleted += OnImageWatermarkDeleted;
        }
      }
    }
  }
}
