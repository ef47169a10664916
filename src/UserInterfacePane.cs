using System;
using System.IO;
using System.Windows.Forms;

namespace Spotter
{
    internal partial class UserInterfacePane : UserControl, IConfigPane, IParentNotify
    {
        private Project _project = null;
        private bool _initialized = false;
        // Set until Init has filled the controls from a project, and while it fills them, so their
        // change events write nothing back.
        private bool _blockChangeEvents = true;

        public event PaneValuesChanged ValuesChanged;

        public UserInterfacePane()
        {
            InitializeComponent();
        }

        public string Type { get { return "UserInterfacePane"; } }

        /// <summary>
        /// Runs on every selection of the pane's tab; the controls are filled once per project.
        /// </summary>
        public void Init(Project project)
        {
            if (_initialized && _project == project)
            {
                // Images may have been added or removed on the Images tab since the last visit.
                LoadPreloaderImages();
                return;
            }
            _project = project;
            UserInterface ui = _project.UserInterface;

            _blockChangeEvents = true;
            _uiViewerWidthEdit.Text = _project.ViewerSize.Width.ToString();
            _uiViewerHeightEdit.Text = _project.ViewerSize.Height.ToString();
            _uiSkinCombo.SelectedIndex = (int)_project.SkinType;
            _uiViewerBackColorLbl.BackColor = _project.ViewerBackColor;
            _uiCursorClassEdit.Text = ui.customCursorClass;
            _uiViewerHintEdit.Text = ui.viewerHint;
            _uiToolbarAlignCombo.SelectedIndex = _uiToolbarAlignCombo.Items.IndexOf(ui.toolbarAlign);
            SetNumber(_uiToolbarPositionEdit, ui.toolbarPosition);
            _uiToolbarBackColorLbl.BackColor = ColorHelpers.ColorFromHexConverter(ui.toolbarBackColor);
            SetNumber(_uiToolbarBackAlphaEdit, (decimal)ui.toolbarBackAlpha);
            SetNumber(_uiToolbarAlphaEdit, (decimal)ui.toolbarAlpha);
            _uiToolbarAutohideCheck.Checked = ui.toolbarAutohide;
            _uiToolbarOnLoadCheck.Checked = ui.showToolbarOnLoadStart;
            _uiShowArrowsCheck.Checked = ui.showArrows;
            _uiShowPlayCheck.Checked = ui.showTogglePlayButton;
            _uiShowZoomCheck.Checked = ui.showZoomButtons;
            _uiShowFullScreenCheck.Checked = ui.showFullScreenButton;
            _uiShowHotspotsCheck.Checked = ui.showHotspotsButton;
            _uiShowToolTipsCheck.Checked = ui.showToolTips;
            _uiFullScreenToolbarCheck.Checked = ui.showFullScreenToolbar;
            _uiFullScreenBackColorLbl.BackColor = ColorHelpers.ColorFromHexConverter(ui.fullScreenBackColor);
            _uiProgressPulseCheck.Checked = ui.showProgressPulse;
            _uiProgressNumbersCheck.Checked = ui.showProgressNumbers;
            _uiProgressBarCheck.Checked = ui.showProgressBar;
            // This also ends the blocking of the change events.
            LoadPreloaderImages();
            _initialized = true;
        }

        public void SetCurrentImage(int imageIndex, string imageName)
        {
            // No setting here depends on the current image.
        }

        /// <summary>
        /// The pane writes straight into the project, so there is nothing left to save.
        /// </summary>
        public void Save()
        {
        }

        public void ResetAll()
        {
            // The change events stay blocked until the next Init.
            _blockChangeEvents = true;
            _uiPreloaderCombo.Items.Clear();
            _project = null;
            _initialized = false;
        }

        public void ResetInitialized()
        {
            _initialized = false;
        }

        private void SetValuesChanged(NotifyMessages.PaneMessages message)
        {
            ValuesChanged?.Invoke(this, message);
        }

        /// <summary>
        /// Lists the image files and selects the preloader's. An empty preloader shows the first
        /// image, which is what the config writer saves for it.
        /// </summary>
        private void LoadPreloaderImages()
        {
            _blockChangeEvents = true;
            _uiPreloaderCombo.Items.Clear();
            foreach (FileInfo info in _project.ImageVault.CombinedFileInfos)
            {
                _uiPreloaderCombo.Items.Add(info.Name);
            }
            if (_uiPreloaderCombo.Items.Count > 0)
            {
                _uiPreloaderCombo.SelectedIndex = Math.Max(0, _project.ImageVault.GetPreloaderImageIndex(_project.PreloaderSettings.image));
            }
            _blockChangeEvents = false;
        }

        /// <summary>
        /// A stored value outside the control's range would throw, so it is shown clamped.
        /// </summary>
        private static void SetNumber(CustomNumericUpDown edit, decimal value)
        {
            edit.Value = Math.Min(Math.Max(value, edit.Minimum), edit.Maximum);
        }

        private void OnSettingChanged(object sender, EventArgs e)
        {
            if (_blockChangeEvents)
            {
                return;
            }
            UserInterface ui = _project.UserInterface;
            _project.SkinType = (ViewerSkin.SkinType)_uiSkinCombo.SelectedIndex;
            ui.customCursorClass = _uiCursorClassEdit.Text;
            ui.viewerHint = _uiViewerHintEdit.Text;
            ui.toolbarAlign = (string)_uiToolbarAlignCombo.SelectedItem ?? ui.toolbarAlign;
            ui.toolbarPosition = (int)_uiToolbarPositionEdit.Value;
            ui.toolbarBackAlpha = (float)_uiToolbarBackAlphaEdit.Value;
            ui.toolbarAlpha = (float)_uiToolbarAlphaEdit.Value;
            ui.toolbarAutohide = _uiToolbarAutohideCheck.Checked;
            ui.showToolbarOnLoadStart = _uiToolbarOnLoadCheck.Checked;
            ui.showArrows = _uiShowArrowsCheck.Checked;
            ui.showTogglePlayButton = _uiShowPlayCheck.Checked;
            ui.showZoomButtons = _uiShowZoomCheck.Checked;
            ui.showFullScreenButton = _uiShowFullScreenCheck.Checked;
            ui.showHotspotsButton = _uiShowHotspotsCheck.Checked;
            ui.showToolTips = _uiShowToolTipsCheck.Checked;
            ui.showFullScreenToolbar = _uiFullScreenToolbarCheck.Checked;
            ui.showProgressPulse = _uiProgressPulseCheck.Checked;
            ui.showProgressNumbers = _uiProgressNumbersCheck.Checked;
            ui.showProgressBar = _uiProgressBarCheck.Checked;
            // The preview draws the toolbar guide at the skin's toolbar height.
            SetValuesChanged(NotifyMessages.PaneMessages.RedrawLayers);
        }

        private void OnViewerSizeEditTextChanged(object sender, EventArgs e)
        {
            if (_blockChangeEvents)
            {
                return;
            }
            // The validator keeps the last good value for text that is no number, and cuts a
            // value over the maximum viewer size by its last digit.
            if (sender == _uiViewerWidthEdit)
            {
                _project.ViewerSize.Width = TextBoxValidators.ValidateIntEdit(_uiViewerWidthEdit, _project.ViewerSize.Width, AppConfig.CONFIG.MaxViewerWidth, 1);
            }
            else
            {
                _project.ViewerSize.Height = TextBoxValidators.ValidateIntEdit(_uiViewerHeightEdit, _project.ViewerSize.Height, AppConfig.CONFIG.MaxViewerHeight, 1);
            }
            // The preview fits the images into the viewer box and draws the box at this size.
            SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
        }

        private void OnColorLblClick(object sender, EventArgs e)
        {
            Label colorLbl = (Label)sender;
            ColorPickerForm colorPickerForm = new ColorPickerForm(false);
            colorPickerForm.Color = colorLbl.BackColor;
            if (colorPickerForm.ShowPicker(this) != DialogResult.OK)
            {
                return;
            }
            colorLbl.BackColor = colorPickerForm.Color;
            if (colorLbl == _uiViewerBackColorLbl)
            {
                _project.ViewerBackColor = colorPickerForm.Color;
            }
            else if (colorLbl == _uiToolbarBackColorLbl)
            {
                _project.UserInterface.toolbarBackColor = ColorHelpers.ColorToHexConverter(colorPickerForm.Color);
            }
            else
            {
                _project.UserInterface.fullScreenBackColor = ColorHelpers.ColorToHexConverter(colorPickerForm.Color);
            }
            // The viewer back colour fills the preview in viewer box mode.
            SetValuesChanged(NotifyMessages.PaneMessages.InvlidateView);
        }

        private void OnPreloaderComboSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_blockChangeEvents)
            {
                return;
            }
            _project.PreloaderSettings.image = _project.ImageVault.GetImageXMLPathFromIndex(_uiPreloaderCombo.SelectedIndex);
            SetValuesChanged(NotifyMessages.PaneMessages.ValuesChanged);
        }
    }
}
