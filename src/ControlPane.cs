/*
 * Edits a project's rotation and control settings through a pane of form controls. Init copies the
 * Rotation and Config.Control values into the controls once per project while change events are
 * blocked; on later visits with the same project it only refreshes the list of image labels. After
 * that, OnSettingChanged reads every control back into the same two settings objects on any change
 * and raises ValuesChanged, so edits land in the project at once and Save has nothing to do. The
 * first image button uses the frame index that the main form passes through SetCurrentImage.
 * ResetAll detaches the project and keeps change events blocked until Init runs again.
 */
using System;
using System.Windows.Forms;

namespace Spotter
{
    internal partial class ControlPane : UserControl, IConfigPane, IParentNotify
    {
        // The rotate values in the order of the auto-rotate combo. The last one rotates to the
        // image label, which the config writer then saves beside it.
        private static readonly string[] ROTATE_VALUES = { "false", "true", "once", "label" };

        /// <summary>
        /// Set by Init and read by every change handler; it is null after ResetAll, which is why
        /// those handlers must stay blocked until the next Init.
        /// </summary>
        private Project _project = null;
        /// <summary>
        /// Lets Init skip refilling the controls when it is called again for the same project.
        /// </summary>
        private bool _initialized = false;
        // Set until Init has filled the controls from a project, and while it fills them, so their
        // change events write nothing back.
        private bool _blockChangeEvents = true;
        /// <summary>
        /// The frame index for the first image button, or -1 when no frame is known, in which case
        /// the button does nothing.
        /// </summary>
        private int _currentImageIndex = -1;

        /// <summary>
        /// Raised with flags telling the listener what changed and whether to apply it.
        /// </summary>
        public event PaneValuesChanged ValuesChanged;

        public ControlPane()
        {
            InitializeComponent();
        }

        public string Type { get { return "ControlPane"; } }

        /// <summary>
        /// Runs on every selection of the pane's tab; the controls are filled once per project.
        /// </summary>
        public void Init(Project project)
        {
            // A full fill happens for a new project, or after ResetAll or ResetInitialized has
            // cleared _initialized.
            if (_initialized && _project == project)
            {
                // Labels may have been set on the Images tab since the last visit.
                LoadImageLabels();
                return;
            }
            _project = project;
            Rotation rotation = _project.RotationSettings;
            Config.Control control = _project.ControlSettings;

            _blockChangeEvents = true;
            // For example, a stored "once" is at position 2 and selects the third entry, while an
            // unknown value gives -1 and falls through to the label entry.
            int rotateIndex = Array.IndexOf(ROTATE_VALUES, rotation.rotate);
            // Any other value is a rotation to the label.
            _uiRotateCombo.SelectedIndex = rotateIndex >= 0 ? rotateIndex : ROTATE_VALUES.Length - 1;
            // The label combo is editable only when the last entry, rotate to label, is chosen.
            _uiRotateLabelCombo.Enabled = _uiRotateCombo.SelectedIndex == ROTATE_VALUES.Length - 1;
            // A stored DIR_LEFT selects entry 1; every other value, including unexpected ones,
            // selects entry 0.
            _uiDirectionCombo.SelectedIndex = rotation.rotateDirection == (int)Rotationdir.DIR_LEFT ? 1 : 0;
            _uiForceDirectionCheck.Checked = rotation.forceDirection == "true";
            SetNumber(_uiRotatePeriodEdit, rotation.rotatePeriod);
            // firstImage is zero-based but is shown counting from one, so a stored 4 appears as
            // "5".
            _uiFirstImageLbl.Text = (rotation.firstImage + 1).ToString();
            _uiBounceCheck.Checked = rotation.bounce;
            _uiBounceRowsCheck.Checked = rotation.bounceRows;
            _uiAutoPlayOnReleaseCheck.Checked = rotation.autoPlayOnDragRelease;
            _uiDisableMouseCheck.Checked = control.disableMouseControl;
            // The float settings are converted to decimal because the edit's Value is decimal.
            SetNumber(_uiDragSpeedEdit, (decimal)control.dragSpeed);
            SetNumber(_uiDragAccelerationEdit, (decimal)control.dragAcceleration);
            SetNumber(_uiDragSensitivityEdit, control.dragSensitivity);
            SetNumber(_uiRowSensitivityEdit, control.rowSensitivity);
            _uiMouseHoverDragCheck.Checked = control.mouseHoverDrag;
            _uiMouseWheelDragCheck.Checked = control.mouseWheelDrag;
            _uiWheelDragZoomOnlyCheck.Checked = control.mouseWheelDragZoomOnly;
            _uiFlipHorizontalCheck.Checked = rotation.flipHorizontalInput;
            _uiFlipVerticalCheck.Checked = rotation.flipVerticalInput;
            _uiFlipAxisCheck.Checked = rotation.flipAxis;
            _uiRowsOnSingleIndexCheck.Checked = rotation.rowsOnSingleIndex;
            _uiUseInertiaCheck.Checked = rotation.useInertia;
            _uiInertiaRelCheck.Checked = rotation.inertiaRelToDragSpeed;
            SetNumber(_uiInertiaTimeEdit, rotation.inertiaTimeToStop);
            SetNumber(_uiInertiaMaxIntervalEdit, rotation.inertiaMaxInterval);
            SetNumber(_uiZoomStepsEdit, control.zoomSteps);
            SetNumber(_uiZoomSpeedEdit, control.zoomSpeed);
            SetNumber(_uiMaxZoomEdit, control.maxZoom);
            _uiDoubleClickZoomsCheck.Checked = control.doubleClickZooms;
            _uiSingleClickZoomsCheck.Checked = control.singleClickZooms;
            _uiCenterZoomCheck.Checked = control.centerZoom;
            _uiAllowPanXCheck.Checked = control.allowPanX;
            _uiAllowPanYCheck.Checked = control.allowPanY;
            _uiRotateInZoomCheck.Checked = control.allowRotateInputInZoom;
            _uiInBrowserFullScreenCheck.Checked = control.inBrowserFullScreen;
            _uiDoubleClickFullscreenCheck.Checked = control.doubleClickFullscreen;
            _uiHighresOnFullScreenCheck.Checked = control.showHighresOnFullScreen;
            _uiHideSpotsOnLoadCheck.Checked = control.hideHotspotsOnLoad;
            _uiHideSpotsOnZoomCheck.Checked = control.hideHotspotsOnZoom;
            _uiPauseOnPreloadCheck.Checked = control.pauseOnPreload;
            _uiResumeOnHoverCheck.Checked = control.resumePreloadOnHover;
            _uiSpinOnScrollCheck.Checked = rotation.spinOnPageScroll;
            _uiScrollFollowCheck.Checked = rotation.pageScrollFollow;
            SetNumber(_uiScrollDelayEdit, rotation.pageScrollDelay);
            SetNumber(_uiScrollPeriodEdit, rotation.pageScrollPeriod);
            // This also ends the blocking of the change events.
            LoadImageLabels();
            // Set only after the fill, so a SetCurrentImage call made during it is ignored.
            _initialized = true;
        }

        public void SetCurrentImage(int imageIndex, string imageName)
        {
            // Kept for the first image button; the main form calls this on every frame step.
            if (_initialized)
            {
                _currentImageIndex = imageIndex;
            }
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
            // Clears the label list so the next project never shows labels from this one.
            _uiRotateLabelCombo.Items.Clear();
            _project = null;
            _currentImageIndex = -1;
            _initialized = false;
        }

        public void ResetInitialized()
        {
            // Leaves the project and the blocking flag as they are; the next Init then refills
            // every control even for the same project.
            _initialized = false;
        }

        private void SetValuesChanged(NotifyMessages.PaneMessages message)
        {
            // With no subscriber the message is simply dropped.
            ValuesChanged?.Invoke(this, message);
        }

        /// <summary>
        /// Lists the image labels to rotate to; the stored label stays in the box even when no
        /// image carries it.
        /// </summary>
        private void LoadImageLabels()
        {
            // Blocked here as well because clearing the items and setting Text can fire change
            // events; the flag is cleared at the end, so after this method the pane always writes
            // changes back, also on the early return path of Init.
            _blockChangeEvents = true;
            _uiRotateLabelCombo.Items.Clear();
            foreach (ImageVault.ImageProperty property in _project.ImageVault.GetAllImageLabels())
            {
                // Images with no label give no entry to rotate to.
                if (!string.IsNullOrEmpty(property.Label))
                {
                    _uiRotateLabelCombo.Items.Add(property.Label);
                }
            }
            // Text is set after the items, so a stored label is shown even when it is not in the
            // list.
            _uiRotateLabelCombo.Text = _project.RotationSettings.label;
            _blockChangeEvents = false;
        }

        /// <summary>
        /// A stored value outside the control's range would throw, so it is shown clamped.
        /// </summary>
        private static void SetNumber(CustomNumericUpDown edit, decimal value)
        {
            // For example, a stored 250 in an edit with Maximum 100 shows 100, and because
            // OnSettingChanged writes every edit back, the next change to any control stores 100
            // in place of 250.
            edit.Value = Math.Min(Math.Max(value, edit.Minimum), edit.Maximum);
        }

        private void OnSettingChanged(object sender, EventArgs e)
        {
            // Blocked while Init fills the controls and after ResetAll, when _project may be null.
            if (_blockChangeEvents)
            {
                return;
            }
            Rotation rotation = _project.RotationSettings;
            Config.Control control = _project.ControlSettings;
            // A stored rotate value that Init mapped to the label entry is saved back as "label",
            // not as its old text.
            rotation.rotate = ROTATE_VALUES[_uiRotateCombo.SelectedIndex];
            // Saved whatever the rotate choice, so the label survives switching away from label
            // rotation and back.
            rotation.label = _uiRotateLabelCombo.Text;
            _uiRotateLabelCombo.Enabled = _uiRotateCombo.SelectedIndex == ROTATE_VALUES.Length - 1;
            // Mirrors Init: entry 1 means DIR_LEFT, and anything else is saved as DIR_RIGHT.
            rotation.rotateDirection = _uiDirectionCombo.SelectedIndex == 1 ? (int)Rotationdir.DIR_LEFT : (int)Rotationdir.DIR_RIGHT;
            rotation.forceDirection = _uiForceDirectionCheck.Checked ? "true" : "false";
            // The cast to int drops any fraction the edit allows, for example 2.7 becomes 2.
            rotation.rotatePeriod = (int)_uiRotatePeriodEdit.Value;
            rotation.bounce = _uiBounceCheck.Checked;
            rotation.bounceRows = _uiBounceRowsCheck.Checked;
            rotation.autoPlayOnDragRelease = _uiAutoPlayOnReleaseCheck.Checked;
            control.disableMouseControl = _uiDisableMouseCheck.Checked;
            control.dragSpeed = (float)_uiDragSpeedEdit.Value;
            control.dragAcceleration = (float)_uiDragAccelerationEdit.Value;
            control.dragSensitivity = (int)_uiDragSensitivityEdit.Value;
            control.rowSensitivity = (int)_uiRowSensitivityEdit.Value;
            control.mouseHoverDrag = _uiMouseHoverDragCheck.Checked;
            control.mouseWheelDrag = _uiMouseWheelDragCheck.Checked;
            control.mouseWheelDragZoomOnly = _uiWheelDragZoomOnlyCheck.Checked;
            rotation.flipHorizontalInput = _uiFlipHorizontalCheck.Checked;
            rotation.flipVerticalInput = _uiFlipVerticalCheck.Checked;
            rotation.flipAxis = _uiFlipAxisCheck.Checked;
            rotation.rowsOnSingleIndex = _uiRowsOnSingleIndexCheck.Checked;
            rotation.useInertia = _uiUseInertiaCheck.Checked;
            rotation.inertiaRelToDragSpeed = _uiInertiaRelCheck.Checked;
            rotation.inertiaTimeToStop = (int)_uiInertiaTimeEdit.Value;
            rotation.inertiaMaxInterval = (int)_uiInertiaMaxIntervalEdit.Value;
            control.zoomSteps = (int)_uiZoomStepsEdit.Value;
            control.zoomSpeed = (int)_uiZoomSpeedEdit.Value;
            control.maxZoom = (int)_uiMaxZoomEdit.Value;
            control.doubleClickZooms = _uiDoubleClickZoomsCheck.Checked;
            control.singleClickZooms = _uiSingleClickZoomsCheck.Checked;
            control.centerZoom = _uiCenterZoomCheck.Checked;
            control.allowPanX = _uiAllowPanXCheck.Checked;
            control.allowPanY = _uiAllowPanYCheck.Checked;
            control.allowRotateInputInZoom = _uiRotateInZoomCheck.Checked;
            control.inBrowserFullScreen = _uiInBrowserFullScreenCheck.Checked;
            control.doubleClickFullscreen = _uiDoubleClickFullscreenCheck.Checked;
            control.showHighresOnFullScreen = _uiHighresOnFullScreenCheck.Checked;
            control.hideHotspotsOnLoad = _uiHideSpotsOnLoadCheck.Checked;
            control.hideHotspotsOnZoom = _uiHideSpotsOnZoomCheck.Checked;
            control.pauseOnPreload = _uiPauseOnPreloadCheck.Checked;
            control.resumePreloadOnHover = _uiResumeOnHoverCheck.Checked;
            rotation.spinOnPageScroll = _uiSpinOnScrollCheck.Checked;
            rotation.pageScrollFollow = _uiScrollFollowCheck.Checked;
            rotation.pageScrollDelay = (int)_uiScrollDelayEdit.Value;
            rotation.pageScrollPeriod = (int)_uiScrollPeriodEdit.Value;
            // The main window recalculates its spin timers from the period and the drag speed.
            SetValuesChanged(NotifyMessages.PaneMessages.ValuesChanged | NotifyMessages.PaneMessages.ApplyChanges);
        }

        private void OnFirstImageBtnClick(object sender, EventArgs e)
        {
            // Stays -1 until SetCurrentImage has run after Init, so a click before the main form
            // reports a frame changes nothing.
            if (_currentImageIndex < 0)
            {
                return;
            }
            // Stored zero-based, so frame index 4 is saved as 4 and shown as "5".
            _project.RotationSettings.firstImage = _currentImageIndex;
            _uiFirstImageLbl.Text = (_currentImageIndex + 1).ToString();
            // Only ValuesChanged is raised here, without ApplyChanges, unlike a setting change.
            SetValuesChanged(NotifyMessages.PaneMessages.ValuesChanged);
        }
    }
}
