using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Spotter
{
    internal partial class SpotEditForm : Form
    {
        private void OnTxtOpacityEditValueChanged(object sender, EventArgs e)
        {
            // Converts the 0-100 percent to a 0-255 alpha and keeps the RGB. For example, 50%
            // gives 127 (127.5 truncated).
            int alpha = (int)((float)_uiTxtOpacityEdit.Value * 255.0f / 100.0f);
            _uiTxtBackColorBtn.BackColor = Color.FromArgb(alpha, _uiTxtBackColorBtn.BackColor);
        }

        private void OnTxtCloseColorBtnClick(object sender, EventArgs e)
        {
            ColorPickerForm colorForm = new ColorPickerForm(true);
            colorForm.Color = ColorHelpers.ColorFromHexConverter(_spot.LightboxCloseColor);
            if (colorForm.ShowPicker(this) != DialogResult.OK) return;

            _uiTxtCloseColorBtn.BackColor = colorForm.Color;
            // Zero alpha means the close button is not shown, and the "Hide" caption says so.
            _uiTxtCloseColorBtn.Text = _uiTxtCloseColorBtn.BackColor.A == 0 ? "Hide" : string.Empty;
        }

        private void OnCustomCSSCheckCheckedChanged(object sender, EventArgs e)
        {
            // TryParseFrameUrl must run first so _frameUrl is current. UpdateFrameModeControls
            // must run after UpdateCustomCSSControls, because it sets the same Enabled flags again
            // with frame mode taken into account.
            TryParseFrameUrl();
            UpdateLightbox2TextOnlyControls();
            UpdateCustomCSSControls();
            UpdateFrameModeControls();
        }

        private void OnExtraTextLayoutBtnClick(object sender, EventArgs e)
        {
            HotspotContentLayoutForm dlg = new HotspotContentLayoutForm(_extraTextLayout);
            dlg.ShowDialog(this);
        }

        private void OnSpotDescrTextChanged(object sender, EventArgs e)
        {
            TryParseFrameUrl();
            UpdateFrameModeControls();
        }

        private void OnSpotDescrTextClicked(object sender, EventArgs e)
        {
            // A click only opens the URL dialog when the text is locked in frame mode.
            if (_uiSpotDescrTxt.ReadOnly && _uiTxtIFrameBtn.Enabled)
            {
                ShowSetFrameUrlDialog();
            }
        }

        private void ShowSetFrameUrlDialog()
        {
            HotspotFrameUrlForm dlg = new HotspotFrameUrlForm(_frameUrl);
            if (dlg.ShowDialog(this) != DialogResult.Cancel)
            {
                // Clearing the URL of an existing frame link empties the text. If both are empty,
                // any plain text is left as is.
                if (!string.IsNullOrEmpty(_frameUrl) && string.IsNullOrEmpty(dlg.Url))
                {
                    _uiSpotDescrTxt.Text = string.Empty; // remove [[url]]
                }
                else
                {
                    if (!string.IsNullOrEmpty(dlg.Url))
                    {
                        // Wrapped in [[ ]] so TryParseFrameUrl recognises it as a frame link.
                        _uiSpotDescrTxt.Text = string.Format("[[{0}]]", dlg.Url);
                    }
                }

                TryParseFrameUrl();

                UpdateFrameModeControls();
            }
        }

        private void UpdateTextStyles()
        {
            // The default of 13 px is used when the first entry is chosen or the text is not a
            // positive integer.
            int fontHeigth = 13;
            if (_uiTxtFontHeightCombo.SelectedIndex != 0 &&
                !string.IsNullOrEmpty(_uiTxtFontHeightCombo.Text))
            {
                int height = 0;
                if (int.TryParse(_uiTxtFontHeightCombo.Text, out height) && height > 0)
                {
                    fontHeigth = height;
                }
            }

            Graphics gr = CreateGraphics();
            // Converts the pixel height to points for Font. For example, 13 px at 96 DPI gives 13
            // * 72 / 96 = 9.75 pt.
            float emSize = (fontHeigth * 72) / gr.DpiX;
            gr.Dispose();

            string fontName = "Arial";
            if (_uiTxtFontCombo.SelectedIndex != 0 &&
                !string.IsNullOrEmpty(_uiTxtFontCombo.Text))
            {
                fontName = _uiTxtFontCombo.Text;
            }

            // If the font cannot be created, the text box keeps its previous font.
            try
            {
                _uiSpotDescrTxt.Font = new Font(fontName, emSize);
            }
            catch (Exception)
            {
            }
        }

        private void TryParseFrameUrl()
        {
            // Before loading finishes, the text box is not the source yet, so the spot's saved
            // text is read instead.
            string text = _isLoaded ? _uiSpotDescrTxt.Text : _spot.RolloverText;
            // Frame-link form is the whole text wrapped as "[[...]]". For example, "[[page.html]]"
            // gives "page.html". "[[]]" yields an empty URL and counts as no frame.
            if (text.IndexOf("[[") == 0 && text.LastIndexOf("]]") == text.Length - 2)
            {
                string frameUrl = text.Substring(2, text.Length - 4);
                if (frameUrl.Length > 0)
                {
                    _frameUrl = frameUrl;
                    return;
                }
            }

            _frameUrl = string.Empty;
        }

        private void UpdateCustomCSSControls()
        {
            bool enabled = !_uiTxtCustomCSSCheck.Checked;
            _uiTxtFontCombo.Enabled = enabled;
            _uiTxtFontHeightCombo.Enabled = enabled;
            _uiTxtColorBtn.Enabled = enabled;
            _uiTxtLeftAlignBtn.Enabled = enabled;
            _uiTxtCenterAlignBtn.Enabled = enabled;
            _uiTxtRightAlignBtn.Enabled = enabled;
            _uiTxtLineHeightBtn.Enabled = enabled;
            _uiAdditionalStylesGroup.Enabled = enabled;
        }

        private void UpdateLightbox2TextOnlyControls()
        {
            // Lightbox text-only means render mode 3 with no rollover image.
            bool enabled = _uiRenderMode3.Checked && string.IsNullOrEmpty((_isLoaded) ? _savedImagePath : _spot.RolloverImgPath);
            _uiExtraTextLayoutBtn.Enabled = enabled;
            // The frame URL button also needs custom CSS to be off.
            _uiTxtIFrameBtn.Enabled = enabled && !_uiTxtCustomCSSCheck.Checked;
            _uiTxtCloseColorBtn.Enabled = enabled;
            _uiTxtPreviewBtn.Enabled = !enabled;
        }

        private void UpdateFrameModeControls()
        {
            // Text styling stays editable unless the spot is in lightbox text-only mode with a
            // frame URL set. Custom CSS keeps the text box editable even then. When disabled, the
            // text box turns read-only, so the [[url]] can only change through the frame URL
            // dialog.
            bool enabled = (string.IsNullOrEmpty(_frameUrl) || !string.IsNullOrEmpty((_isLoaded) ? _savedImagePath : _spot.RolloverImgPath) || !_uiRenderMode3.Checked) || _uiTxtCustomCSSCheck.Checked;
            _uiTxtFontCombo.Enabled = enabled && !_uiTxtCustomCSSCheck.Checked;
            _uiTxtFontHeightCombo.Enabled = enabled && !_uiTxtCustomCSSCheck.Checked;
            _uiTxtColorBtn.Enabled = enabled && !_uiTxtCustomCSSCheck.Checked;
            _uiTxtLeftAlignBtn.Enabled = enabled && !_uiTxtCustomCSSCheck.Checked;
            _uiTxtCenterAlignBtn.Enabled = enabled && !_uiTxtCustomCSSCheck.Checked;
            _uiTxtRightAlignBtn.Enabled = enabled && !_uiTxtCustomCSSCheck.Checked;
            _uiTxtLineHeightBtn.Enabled = enabled && !_uiTxtCustomCSSCheck.Checked;
            _uiSpotDescrTxt.ReadOnly = !enabled;
            _uiTxtBoldBtn.Enabled = enabled;
            _uiTxtItalicBtn.Enabled = enabled;
            _uiTxtUrlBtn.Enabled = enabled;
        }

        private void InitActionTab()
        {
            // Action combo indices are 0 none, 1 URL, 2 toolbar, 3 label and 4 callback.
            // SaveActionTab and OnActionTypeComboSelectedIndexChanged rely on the same order.
            _uiActionTypeCombo.SelectedIndex = 0;
            // Attached before the URL text is filled in, so loading a saved URL also enables the
            // target combo.
            _uiURLEdit.TextChanged += OnURLEditTextChanged;
            _uiURLTarget.Enabled = false;
            _uiURLTarget.SelectedIndex = 0;

            // Empty labels are skipped, so combo positions can differ from _imageLabels positions.
            // The loop below therefore searches the combo items by value.
            foreach (string s in _imageLabels)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    _uiImagesLablesCombo.Items.Add(s);
                }
            }

            if (_uiImagesLablesCombo.Items.Count > 0)
            {
                _uiLabelSettingsGroup.Enabled = true;
                _uiPlayToLabelBtn.Enabled = true;
            }

            // A non-empty URL takes precedence over any stored ClickAction.
            if (!string.IsNullOrEmpty(_spot.URL))
            {
                _uiActionTypeCombo.SelectedIndex = 1;
                _uiURLEdit.Text = _spot.URL;
                _uiURLTarget.SelectedIndex = (int)_spot.UrlTarget;
            }
            else
            {
                if (_spot.ClickAction == Hotspot.ActionType.StartPlayback || 
                    _spot.ClickAction == Hotspot.ActionType.StopPlayback || 
                    _spot.ClickAction == Hotspot.ActionType.MoveStepForward || 
                    _spot.ClickAction == Hotspot.ActionType.MoveStepBack || 
                    _spot.ClickAction == Hotspot.ActionType.ZoomToggle ||
                    _spot.ClickAction == Hotspot.ActionType.HotspotToggle || 
                    _spot.ClickAction == Hotspot.ActionType.OpenFullscreen ||
                    _spot.ClickAction == Hotspot.ActionType.ZoomToHotspot ||
                    _spot.ClickAction == Hotspot.ActionType.PlaybackToggle ||
                    _spot.ClickAction == Hotspot.ActionType.ActivateHotspot)
                {
                    _uiActionTypeCombo.SelectedIndex = 2;
                    if (_spot.ClickAction == Hotspot.ActionType.StartPlayback)
                    {
                        _uiToolActStartPlayCheck.Checked = true;
                    }
                    else if (_spot.ClickAction == Hotspot.ActionType.StopPlayback)
                    {
                        _uiToolActStopPlayCheck.Checked = true;
                    }
                    else if (_spot.ClickAction == Hotspot.ActionType.MoveStepForward)
                    {
                        _uiToolActMoveFwdCheck.Checked = true;
                    }
                    else if (_spot.ClickAction == Hotspot.ActionType.MoveStepBack)
                    {
                        _uiToolActMoveBwdCheck.Checked = true;
                    }
                    else if(_spot.ClickAction == Hotspot.ActionType.HotspotToggle)
                    {
                        _uiToolActSpotToggleCheck.Checked = true;
                    }
                    else if(_spot.ClickAction == Hotspot.ActionType.ZoomToggle)
                    {
                        _uiToolActZoomToggleCheck.Checked = true;
                    }
                    else if(_spot.ClickAction == Hotspot.ActionType.OpenFullscreen)
                    {
                        _uiToolActFullscreenCheck.Checked = true;
                    }
                    else if (_spot.ClickAction == Hotspot.ActionType.PlaybackToggle)
                    {
                        _uiToolActPlayToggleCheck.Checked = true;
                    }
                    else if (_spot.ClickAction == Hotspot.ActionType.ZoomToHotspot)
                    {
                        _uiToolActZoomHotspotCheck.Checked = true;
                    }
                    else if (_spot.ClickAction == Hotspot.ActionType.ActivateHotspot)
                    {
                        _uiToolActHotspotCheck.Checked = true;
                        _uiToolActHotspotCombo.Enabled = true;
                        string name = _spot.ClickData;
                        // If the named hotspot is not in the list, the combo is left unselected.
                        // Saving then stores ActivateHotspot with empty ClickData.
                        if (_uiToolActHotspotCombo.Items.Contains(name))
                        {
                            _uiToolActHotspotCombo.SelectedItem = name;
                        }
                    }
                }
                else if (_spot.ClickAction == Hotspot.ActionType.PlayToLabel || _spot.ClickAction == Hotspot.ActionType.JumpToLabel)
                {
                    string s = _spot.ClickData;
                    // If the saved label no longer exists, the action combo stays at "none", so
                    // saving drops the action.
                    if (_imageLabels.Contains(s))
                    {
                        _uiActionTypeCombo.SelectedIndex = 3;
                        int n = 0;
                        foreach (string s_loop in _uiImagesLablesCombo.Items)
                        {
                            if (s_loop == s)
                            {
                                _uiImagesLablesCombo.SelectedIndex = n;
                                _uiLabelSettingsGroup.Enabled = true;
                                break;
                            }
                            n++;
                        }

                        if (_spot.ClickAction == Hotspot.ActionType.JumpToLabel)
                        {
                            _uiJumpToLabelCheck.Checked = true;
                            _uiPlayToLabelBtn.Enabled = false;
                        }
                        else
                        {
                            // Only PlayToLabel restores the step from ClickDataParam. JumpToLabel
                            // leaves _playToStep as it was.
                            _playToStep = new AnimationStep(_spot.ClickDataParam);
                        }
                    }
                }
                else if (_spot.ClickAction == Hotspot.ActionType.Callback)
                {
                    _uiActionTypeCombo.SelectedIndex = 4;
                    _uiJSCallbackEdit.Text = _spot.ClickData;
                }
            }
        }

        private void SaveActionTab()
        {
            // Every action field is reset first so switching types leaves no stale data. With
            // index 0, or any unmatched index, the spot ends up with no action.
            _spot.URL = string.Empty;
            _spot.UrlTarget = Hotspot.URLTarget._blank;
            _spot.ClickData = string.Empty;
            _spot.ClickAction = Hotspot.ActionType.None;
            _spot.ClickDataParam = string.Empty;

            switch (_uiActionTypeCombo.SelectedIndex)
            {
                    default:
                        return;

                    case 1:
                        _spot.URL = _uiURLEdit.Text;
                        _spot.UrlTarget = (Hotspot.URLTarget)_uiURLTarget.SelectedIndex;
                        break;
                    case 2:
                        if (_uiToolActStartPlayCheck.Checked)
                        {
                            _spot.ClickAction = Hotspot.ActionType.StartPlayback;
                        }
                        else if (_uiToolActStopPlayCheck.Checked)
                        {
                            _spot.ClickAction = Hotspot.ActionType.StopPlayback;
                        }
                        else if (_uiToolActMoveFwdCheck.Checked)
                        {
                            _spot.ClickAction = Hotspot.ActionType.MoveStepForward;
                        }
                        else if (_uiToolActMoveBwdCheck.Checked)
                        {
                            _spot.ClickAction = Hotspot.ActionType.MoveStepBack;
                        }
                        else if (_uiToolActSpotToggleCheck.Checked)
                        {
                            _spot.ClickAction = Hotspot.ActionType.HotspotToggle;
                        }
                        else if(_uiToolActZoomToggleCheck.Checked)
                        {
                            _spot.ClickAction = Hotspot.ActionType.ZoomToggle;
                        }
                        else if(_uiToolActFullscreenCheck.Checked)
                        {
                            _spot.ClickAction = Hotspot.ActionType.OpenFullscreen;
                        }
                        else if(_uiToolActPlayToggleCheck.Checked)
                        {
                            _spot.ClickAction = Hotspot.ActionType.PlaybackToggle;
                        }
                        else if(_uiToolActZoomHotspotCheck.Checked)
                        {
                            _spot.ClickAction = Hotspot.ActionType.ZoomToHotspot;
                        }
                        else if(_uiToolActHotspotCheck.Checked)
                        {
                            _spot.ClickAction = Hotspot.ActionType.ActivateHotspot;
                            // ClickData and ClickDataParam are only filled in when a target
                            // hotspot is selected.
                            if (_uiToolActHotspotCombo.SelectedItem != null)
                            {
                                _spot.ClickData = _uiToolActHotspotCombo.SelectedItem.ToString();
                                _spot.ClickDataParam = "1200000";
                            }
                        }
                        break;
                    case 3:
                        // An empty label leaves the action as None.
                        if (!string.IsNullOrEmpty(_uiImagesLablesCombo.Text))
                        {
                            _spot.ClickData = _uiImagesLablesCombo.Text;
                            if (_uiJumpToLabelCheck.Checked)
                            {
                                _spot.ClickAction = Hotspot.ActionType.JumpToLabel;
                            }
                            else
                            {
                                _spot.ClickAction = Hotspot.ActionType.PlayToLabel;
                                // The step edited through the play-to button is stored with the
                                // label.
                                _spot.ClickDataParam = _playToStep.ToString();
                            }
                        }
                        break;
                    case 4:
                        _spot.ClickAction = Hotspot.ActionType.Callback;
                        _spot.ClickData = _uiJSCallbackEdit.Text;
                        break;
                }
        }

        private void OnToolActHotspotCheckChanged(object sender, EventArgs e)
        {
            _uiToolActHotspotCombo.Enabled = _uiToolActHotspotCheck.Checked;
        }

        private void OnJumpToLabelCheckCheckedChanged(object sender, EventArgs e)
        {
            bool enabled = !_uiJumpToLabelCheck.Checked;
            _uiPlayToLabelBtn.Enabled = enabled;
        }

        private void OnImagesLablesComboSelectedIndexChanged(object sender, EventArgs e)
        {
            _uiLabelSettingsGroup.Enabled = !string.IsNullOrEmpty(_uiImagesLablesCombo.Text);
        }

        private void OnPlayToLabelBtnClick(object sender, EventArgs e)
        {
            AnimationStepForm dlg = new AnimationStepForm(_uiImagesLablesCombo.Text, _playToStep, _allHotspots, _imageLabels, false);
            dlg.ShowDialog(this);
        }

        protected void OnURLEditTextChanged(object sender, EventArgs eventArgs)
        {
            // A link target only applies when a URL is entered.
            _uiURLTarget.Enabled = (_uiURLEdit.Text.Length != 0);
        }

        private void OnActionTypeComboSelectedIndexChanged(object sender, EventArgs e)
        {
            switch (_uiActionTypeCombo.SelectedIndex)
            {
                // An unmatched index, such as -1 with no selection, leaves the group visibility
                // unchanged.
                default:
                    return;

                case 0:
                    _uiHyperlinkActionGroup.Visible = false;
                    _uiToolbarActionGroup.Visible = false;
                    _uiImageLabelActionGroup.Visible = false;
                    _uiJavaScriptActionGroup.Visible = false;
                    break;
                case 1:
                    _uiHyperlinkActionGroup.Visible = true;
                    _uiToolbarActionGroup.Visible = false;
                    _uiImageLabelActionGroup.Visible = false;
                    _uiJavaScriptActionGroup.Visible = false;
                    break;
                case 2:
                    _uiHyperlinkActionGroup.Visible = false;
                    _uiToolbarActionGroup.Visible = true;
                    _uiImageLabelActionGroup.Visible = false;
                    _uiJavaScriptActionGroup.Visible = false;
                    break;
                case 3:
                    _uiHyperlinkActionGroup.Visible = false;
                    _uiToolbarActionGroup.Visible = false;
                    _uiImageLabelActionGroup.Visible = true;
                    _uiJavaScriptActionGroup.Visible = false;
                    break;
                case 4:
                    _uiHyperlinkActionGroup.Visible = false;
                    _uiToolbarActionGroup.Visible = false;
                    _uiImageLabelActionGroup.Visible = false;
                    _uiJavaScriptActionGroup.Visible = true;
                    break;
            }
        }

        private void OnCopyComboSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder entry. Resetting to it below re-enters this handler, and
            // this check stops that call.
            if (_uiCopyCombo.SelectedIndex > 0)
            {
                if (CustomMessageForm.ShowAndResult(this, string.Format("Copy styles from \"{0}\"?", _uiCopyCombo.Text), CustomMessageForm.MessageType.MESSAFETYPE_YESNO, true))
                {
                    // With _isLoaded false, TryParseFrameUrl and the Update methods read from
                    // _spot, which now holds the copied styles, rather than from the controls.
                    _isLoaded = false;
                    _indicatorMap = new Dictionary<string, string>();
                    // The combo text is the key into _allHotspots.
                    _spot.CopyStyles(_allHotspots[_uiCopyCombo.Text]);
                    // These handlers are removed so TryParseFrameUrl and the style updates do not
                    // fire on each control change while the tabs are refilled.
                    _uiTxtFontHeightCombo.TextChanged -= OnTxtFontHeightComboTextChanged;
                    _uiTxtFontCombo.TextChanged -= OnTxtFontComboTextChanged;
                    _uiSpotDescrTxt.TextChanged -= OnSpotDescrTextChanged;
                    _uiSpotDescrTxt.Click -= OnSpotDescrTextClicked;

                    // The action tab is not re-initialised, so the click action survives a style
                    // copy.
                    InitSpotTab();
                    InitTextTab();
                    InitImageTab();
                    _isLoaded = true;
                }
                // Reset in both branches so the same source can be picked again.
                _uiCopyCombo.SelectedIndex = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
