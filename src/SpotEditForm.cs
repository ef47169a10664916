/*
 * Edits one Hotspot in a modal dialog with tabs for the spot itself, its rollover text and styles,
 * a rollover image and a click action. The constructor fills each tab from the hotspot through the
 * Init methods while _isLoaded is false, so the shared Update helpers read the hotspot rather than
 * controls that are not filled yet. Edits then live in controls and private fields until OK, which
 * checks the name and writes them all back through the Save methods. A style copy from another
 * hotspot writes into the hotspot at once and re-runs the Init methods, and closing without OK
 * puts the saved styles back. CSS text and the layout string are parsed into controls on load and
 * rebuilt on save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Spotter
{
    internal partial class SpotEditForm : Form
    {
        /// <summary>
        /// The hotspot being edited; OK writes every tab into it, and a style copy writes into it
        /// before OK.
        /// </summary>
        private Hotspot _spot;
        /// <summary>
        /// A style copy writes into _spot at once, so the old styles are kept here for Cancel.
        /// </summary>
        private Hotspot _savedStyles = new Hotspot();
        /// <summary>
        /// Keyed by hotspot name; fills the copy and activate lists, backs the name check on OK,
        /// supplies style sources and is passed on to AnimationStepForm.
        /// </summary>
        private Dictionary<string, Hotspot> _allHotspots;
        /// <summary>
        /// Frame labels, empty ones included; only the non-empty ones go into the label combo, but
        /// the load check in InitActionTab uses the full list.
        /// </summary>
        private List<string> _imageLabels;
        /// <summary>
        /// Indicator file name to full path, rebuilt from the Indicators folder by InitSpotTab and
        /// handed to SpotIndicatorSelectionForm.
        /// </summary>
        private Dictionary<string, string> _indicatorMap = new Dictionary<string, string>();
        /// <summary>
        /// Step for a PlayToLabel action: loaded from ClickDataParam, handed to AnimationStepForm,
        /// and stored back as its ToString text.
        /// </summary>
        private AnimationStep _playToStep = new AnimationStep();
        /// <summary>
        /// Content layout for lightbox text, handed to HotspotContentLayoutForm and packed into
        /// LightboxPosition on save.
        /// </summary>
        private HotspotContentLayout _extraTextLayout = new HotspotContentLayout();
        /// <summary>
        /// False while the Init methods run, so TryParseFrameUrl and the Update helpers read the
        /// hotspot instead of the text box and _savedImagePath.
        /// </summary>
        private bool _isLoaded;
        /// <summary>
        /// The URL inside "[[...]]" text, or empty; set only by TryParseFrameUrl.
        /// </summary>
        private string _frameUrl = string.Empty;
        /// <summary>
        /// The image tab's path, set only through SetImagePath and copied into RolloverImgPath on
        /// OK.
        /// </summary>
        private string _savedImagePath = string.Empty;
        /// <summary>
        /// Line height in pixels; 0 means SaveTextTab writes no line-height style.
        /// </summary>
        private int _lineHeight;

        // Indicator settings from the two indicator dialogs, written into _spot on OK.
        private string _indicatorImage;
        private bool _isPoly;
        private HotspotPolyStyles _polyStyles;
        private string _effects;
        private string _link;
        private int _contentFadeIn;
        private int _contentFadeOut;
        private int _minIndicatorScale;

        /// <summary>
        /// OK writes every tab into spot, Cancel leaves it unchanged. allHotspots maps names to
        /// hotspots (spot included) for copying styles and for actions; imageLabels are the frame
        /// labels for label actions. Renaming is left to the caller: after OK, spot.Name may
        /// differ from its key in allHotspots.
        /// </summary>
        public SpotEditForm(Hotspot spot, Dictionary<string, Hotspot> allHotspots, List<string> imageLabels)
        {
            // The designer controls must exist before anything below fills them.
            InitializeComponent();
            _spot = spot;
            _allHotspots = allHotspots;
            _imageLabels = imageLabels;
            _savedStyles.CopyStyles(spot);

            // Index 0 of the copy combo is the placeholder. The spot itself is in neither list.
            _uiCopyCombo.Items.Add("Select a hotspot");
            // Both combos get the same names in the same order, but the copy combo's placeholder
            // shifts its indexes by one.
            foreach (string name in allHotspots.Keys)
            {
                // A hotspot cannot copy styles from, or activate, itself.
                if (name == spot.Name) continue;
                _uiCopyCombo.Items.Add(name);
                _uiToolActHotspotCombo.Items.Add(name);
            }
            _uiCopyCombo.SelectedIndex = 0;

            // Order matters: InitTextTab runs before InitImageTab sets _savedImagePath, which is
            // why the helpers read the hotspot's RolloverImgPath while _isLoaded is false.
            InitSpotTab();
            InitTextTab();
            InitImageTab();
            InitActionTab();
            // From here on, text and image state is read from the controls.
            _isLoaded = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Enter then clicks the OK button and Esc the Cancel button, so both go through their
            // click handlers.
            AcceptButton = _uiOkBtn;
            CancelButton = _uiCancelBtn;
            base.OnLoad(e);
        }

        private void InitSpotTab()
        {
            _uiNameEdit.Text = _spot.Name;
            // The radio button number is the RenderMode value (Hotspot.RenderModeTypes).
            _uiRenderMode0.Checked = _spot.RenderMode == 0;
            _uiRenderMode1.Checked = _spot.RenderMode == 1;
            _uiRenderMode2.Checked = _spot.RenderMode == 2;
            // A RenderMode outside 0 to 3 leaves every radio button unchecked, and SaveSpotTab
            // then writes 0.
            _uiRenderMode3.Checked = _spot.RenderMode == 3;

            // Indicator settings are copied into fields so the two indicator dialogs can change
            // them without touching the hotspot before OK.
            _indicatorImage = _spot.IndicatorImage;
            _isPoly = _spot.IsPoly;
            _polyStyles = _spot.PolyStyles;
            _effects = _spot.Effects;
            _link = _spot.Link;
            _contentFadeIn = _spot.ContentFadeIn;
            _contentFadeOut = _spot.ContentFadeOut;
            _minIndicatorScale = _spot.MinIndicatorScale;
            UpdateIndicatorLbl();

            // The indicator library is the folder SpotIndicatorSelectionForm copies the images
            // into, keyed by file name.
            DirectoryInfo indicatorDir = new DirectoryInfo(Path.Combine(AppConfig.GetConfigUserDir().FullName, "Indicators"));
            // A missing folder leaves the map empty.
            if (indicatorDir.Exists)
            {
                foreach (FileInfo file in indicatorDir.GetFiles())
                {
                    // The indexer, unlike Add, overwrites an existing key instead of throwing.
                    _indicatorMap[file.Name] = file.FullName;
                }
            }
        }

        private void InitTextTab()
        {
            // Custom CSS keeps the text as HTML in RolloverCDATA, which the page styles, so the
            // style controls do not apply to it.
            _uiTxtCustomCSSCheck.Checked = _spot.RolloverCDATA.Length > 0;
            _uiSpotDescrTxt.Text = _uiTxtCustomCSSCheck.Checked ? _spot.RolloverCDATA : _spot.RolloverText;

            Dictionary<string, string> css = ParseCss(_spot.RolloverTxtCSS);
            // Styles missing from the CSS text fall back to the given defaults.
            string Css(string name, string defaultValue) => css.TryGetValue(name, out string value) ? value : defaultValue;
            _uiTxtFontCombo.Text = Css("font-family", "Default");
            // "14px" becomes "14"; the "Default" fallback stays as it is.
            _uiTxtFontHeightCombo.Text = Css("font-size", "Default").Replace("px", string.Empty);
            _uiTxtColorBtn.BackColor = ColorHelpers.ColorFromHexConverter(Css("color", "#333333"));
            // The text box shows the alignment, and SaveTextTab turns it back into text-align.
            string align = Css("text-align", "left");
            _uiSpotDescrTxt.TextAlign = align == "center" ? HorizontalAlignment.Center : align == "right" ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            // "20px" gives 20; a missing or unreadable value gives 0, since TryParse writes 0 when
            // it fails.
            int.TryParse(Css("line-height", "0").Replace("px", string.Empty), out _lineHeight);
            int.TryParse(Css("width", "0").Replace("px", string.Empty), out int width);
            // NumericUpDown throws when Value is outside its range, so the width is clamped: -5
            // gives 0, and a width above the box's Maximum gives that Maximum.
            _uiTxtWidthEdit.Value = Math.Min(Math.Max(width, 0), _uiTxtWidthEdit.Maximum);
            Color backColor = ParseRgba(Css("background-color", "rgba(255,255,255,1)"));
            _uiTxtBackColorBtn.BackColor = backColor;
            // Alpha 127 gives 127 * 100 / 255 = 49.8, shown as 50 percent.
            _uiTxtOpacityEdit.Value = Math.Round(backColor.A * 100m / 255);

            _uiTxtCloseColorBtn.BackColor = ColorHelpers.ColorFromHexConverter(_spot.LightboxCloseColor);
            // A fully transparent close colour is labelled "Hide".
            _uiTxtCloseColorBtn.Text = _uiTxtCloseColorBtn.BackColor.A == 0 ? "Hide" : string.Empty;

            // LightboxPosition holds the content layout as "height,maxWidth,maxHeight,position".
            // Empty or unreadable text gives the defaults.
            string[] layout = _spot.LightboxPosition.Split(',');
            _extraTextLayout = new HotspotContentLayout();
            // "200,500,400,center" gives Height 200, MaxWidth 500, MaxHeight 400 and Position
            // "center"; any part count other than four, or a non-number in the first three parts,
            // keeps the defaults.
            if (layout.Length == 4 && int.TryParse(layout[0], out int height) && int.TryParse(layout[1], out int maxWidth) && int.TryParse(layout[2], out int maxHeight))
            {
                _extraTextLayout = new HotspotContentLayout { Height = height, MaxWidth = maxWidth, MaxHeight = maxHeight, Position = layout[3] };
            }

            // Applied once by hand, because the handlers below are attached only after the combos
            // are filled.
            UpdateTextStyles();
            // Attached after filling so that loading does not fire them;
            // OnCopyComboSelectedIndexChanged detaches them before calling this method again so
            // they are never attached twice.
            _uiTxtFontHeightCombo.TextChanged += OnTxtFontHeightComboTextChanged;
            _uiTxtFontCombo.TextChanged += OnTxtFontComboTextChanged;
            _uiSpotDescrTxt.TextChanged += OnSpotDescrTextChanged;
            _uiSpotDescrTxt.Click += OnSpotDescrTextClicked;
            // Sets _frameUrl and the enabled states for the loaded values.
            OnCustomCSSCheckCheckedChanged(this, EventArgs.Empty);
        }

        private void InitImageTab()
        {
            // SetImagePath also refreshes the lightbox and frame-mode controls, which depend on
            // whether an image is set.
            SetImagePath(_spot.RolloverImgPath);
        }

        private void SaveSpotTab()
        {
            // Trimmed in the same way OnOkBtnClick checked it.
            _spot.Name = _uiNameEdit.Text.Trim();
            // With no radio button checked the render mode is saved as 0.
            _spot.RenderMode = _uiRenderMode1.Checked ? 1 : _uiRenderMode2.Checked ? 2 : _uiRenderMode3.Checked ? 3 : 0;
            _spot.IndicatorImage = _indicatorImage;
            _spot.IsPoly = _isPoly;
            _spot.PolyStyles = _polyStyles;
            _spot.Effects = _effects;
            _spot.Link = _link;
            _spot.ContentFadeIn = _contentFadeIn;
            _spot.ContentFadeOut = _contentFadeOut;
            _spot.MinIndicatorScale = _minIndicatorScale;
        }

        private void SaveTextTab()
        {
            bool customCss = _uiTxtCustomCSSCheck.Checked;
            // After saving, only one of RolloverCDATA and RolloverText can be non-empty; a
            // non-empty RolloverCDATA is what makes InitTextTab tick custom CSS again.
            _spot.RolloverCDATA = customCss ? _uiSpotDescrTxt.Text : string.Empty;
            // Line breaks become <br>, because the text is written into an XML attribute.
            _spot.RolloverText = customCss ? string.Empty : Hotspot.CRLtoBR(_uiSpotDescrTxt.Text);

            // Styles without a control here (padding, border and so on) are kept. An empty value
            // drops the style. For example, the defaults give "...;color:#333333;...;
            // background-color:rgba(255,255,255,1);".
            Dictionary<string, string> css = ParseCss(_spot.RolloverTxtCSS);
            // Index 0 of the font combo writes no font-family.
            css["font-family"] = _uiTxtFontCombo.SelectedIndex == 0 ? null : _uiTxtFontCombo.Text;
            // "14" gives "14px"; "Default", 0 or any text that is not a number drops font-size.
            css["font-size"] = int.TryParse(_uiTxtFontHeightCombo.Text, out int size) && size > 0 ? size + "px" : null;
            css["color"] = ColorHelpers.ColorToHexConverter(_uiTxtColorBtn.BackColor);
            // Center gives "center" and Right gives "right"; Left writes nothing, since left is
            // what InitTextTab assumes when text-align is missing.
            css["text-align"] = _uiSpotDescrTxt.TextAlign == HorizontalAlignment.Left ? null : _uiSpotDescrTxt.TextAlign.ToString().ToLower();
            css["line-height"] = _lineHeight > 0 ? _lineHeight + "px" : null;
            // Whole pixels only; 0 drops the style.
            css["width"] = _uiTxtWidthEdit.Value > 0 ? (int)_uiTxtWidthEdit.Value + "px" : null;
            Color backColor = _uiTxtBackColorBtn.BackColor;
            // Opacity 50 gives "0.5" and 100 gives "1"; the invariant culture keeps a dot as
            // decimal separator on every locale. The button colour's own alpha is not used here.
            css["background-color"] = string.Format("rgba({0},{1},{2},{3})", backColor.R, backColor.G, backColor.B, ((int)_uiTxtOpacityEdit.Value / 100m).ToString(CultureInfo.InvariantCulture));
            // Null and empty values are filtered out here, which is how a null above removes a
            // style.
            _spot.RolloverTxtCSS = string.Concat(css.Where(p => !string.IsNullOrEmpty(p.Value)).Select(p => p.Key + ":" + p.Value + ";"));

            _spot.LightboxCloseColor = ColorHelpers.ColorToHexConverter(_uiTxtCloseColorBtn.BackColor);
            // The default layout is stored as empty text, so ConfigWriter leaves lbxPosition out.
            string Pack(HotspotContentLayout l) => string.Format("{0},{1},{2},{3}", l.Height, l.MaxWidth, l.MaxHeight, l.Position);
            // A layout equal to a new HotspotContentLayout packs to the same text, so an untouched
            // layout saves as empty.
            _spot.LightboxPosition = Pack(_extraTextLayout) == Pack(new HotspotContentLayout()) ? string.Empty : Pack(_extraTextLayout);
        }

        private void OnOkBtnClick(object sender, EventArgs e)
        {
            // The name is the hotspot's key in the project, so it must be set and unique.
            string name = _uiNameEdit.Text.Trim();
            // Keeping the hotspot's current name is allowed even though it is a key in the
            // dictionary; an empty or whitespace-only name, or one used by another hotspot, keeps
            // the dialog open.
            if (name.Length == 0 || (name != _spot.Name && _allHotspots.ContainsKey(name)))
            {
                CustomMessageForm.ShowAndResult(this, "Enter a name that no other hotspot uses.", CustomMessageForm.MessageType.MESSAGETYPE_WARNING);
                return;
            }

            // Nothing reaches the hotspot until the name check passes.
            SaveSpotTab();
            SaveTextTab();
            _spot.RolloverImgPath = _savedImagePath;
            SaveActionTab();
            // Set before Close so OnFormClosed sees OK and keeps the edits.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancelBtnClick(object sender, EventArgs e)
        {
            // Any result but OK makes OnFormClosed restore the saved styles.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Cancel, Esc and the close box all undo a style copy.
            if (DialogResult != DialogResult.OK) _spot.CopyStyles(_savedStyles);
            base.OnFormClosed(e);
        }

        private void OnTxtOpacityEditValueChanged(object sender, EventArgs e)
        {
            // Percent to alpha: 50 gives 50 * 255 / 100 = 127.5, cut to 127; 100 gives 255. The
            // RGB part is kept.
            int alpha = (int)((float)_uiTxtOpacityEdit.Value * 255.0f / 100.0f);
            _uiTxtBackColorBtn.BackColor = Color.FromArgb(alpha, _uiTxtBackColorBtn.BackColor);
        }

        private void OnTxtCloseColorBtnClick(object sender, EventArgs e)
        {
            using (ColorPickerForm colorForm = new ColorPickerForm(true))
            {
                colorForm.Color = _uiTxtCloseColorBtn.BackColor;
                // Cancelling the picker keeps the old colour and label.
                if (colorForm.ShowPicker(this) != DialogResult.OK) return;

                _uiTxtCloseColorBtn.BackColor = colorForm.Color;
            }
            // A transparent pick shows "Hide"; any other colour clears the label.
            _uiTxtCloseColorBtn.Text = _uiTxtCloseColorBtn.BackColor.A == 0 ? "Hide" : string.Empty;
        }

        private void OnCustomCSSCheckCheckedChanged(object sender, EventArgs e)
        {
            // The URL is parsed first because UpdateFrameModeControls reads _frameUrl, and
            // UpdateFrameModeControls runs last so its rule for the shared style controls wins
            // over UpdateCustomCSSControls.
            TryParseFrameUrl();
            UpdateLightbox2TextOnlyControls();
            UpdateCustomCSSControls();
            UpdateFrameModeControls();
        }

        private void OnExtraTextLayoutBtnClick(object sender, EventArgs e)
        {
            // The dialog result is not checked here; SaveTextTab packs whatever _extraTextLayout
            // holds at OK.
            HotspotContentLayoutForm dlg = new HotspotContentLayoutForm(_extraTextLayout);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        private void OnSpotDescrTextChanged(object sender, EventArgs e)
        {
            // Typing or removing "[[...]]" turns frame mode on or off as the text changes.
            TryParseFrameUrl();
            UpdateFrameModeControls();
        }

        private void OnSpotDescrTextClicked(object sender, EventArgs e)
        {
            // A read-only text box stands for a frame URL, so clicking it opens the URL dialog,
            // but only while the frame button itself is enabled.
            if (_uiSpotDescrTxt.ReadOnly && _uiTxtIFrameBtn.Enabled)
            {
                ShowSetFrameUrlDialog();
            }
        }

        private void ShowSetFrameUrlDialog()
        {
            HotspotFrameUrlForm dlg = new HotspotFrameUrlForm(_frameUrl);
            // Any result other than Cancel is applied.
            if (dlg.ShowDialog(this) != DialogResult.Cancel)
            {
                // Clearing the URL in the dialog also clears the "[[url]]" text; an empty URL with
                // no previous one leaves the text as it is.
                if (!string.IsNullOrEmpty(_frameUrl) && string.IsNullOrEmpty(dlg.Url))
                {
                    _uiSpotDescrTxt.Text = string.Empty; // remove [[url]]
                }
                else
                {
                    if (!string.IsNullOrEmpty(dlg.Url))
                    {
                        // "page.html" gives "[[page.html]]", replacing all existing text.
                        _uiSpotDescrTxt.Text = string.Format("[[{0}]]", dlg.Url);
                    }
                }

                // Parsed again from the new text so _frameUrl matches it.
                TryParseFrameUrl();

                UpdateFrameModeControls();
            }
            dlg.Dispose();
        }

        private void UpdateTextStyles()
        {
            // 13 pixels whenever the size combo is at index 0, empty, not a number or not
            // positive.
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
            // Pixels to points: 13 * 72 / 96 = 9.75 points at 96 DPI.
            float emSize = (fontHeigth * 72) / gr.DpiX;
            gr.Dispose();

            string fontName = "Arial";
            if (_uiTxtFontCombo.SelectedIndex != 0 &&
                !string.IsNullOrEmpty(_uiTxtFontCombo.Text))
            {
                fontName = _uiTxtFontCombo.Text;
            }

            try
            {
                // Any exception from creating the font leaves the text box with its previous font.
                _uiSpotDescrTxt.Font = new Font(fontName, emSize);
            }
            catch (Exception)
            {
            }
        }

        private void TryParseFrameUrl()
        {
            // While _isLoaded is false the hotspot's RolloverText is read instead of the text box.
            string text = _isLoaded ? _uiSpotDescrTxt.Text : _spot.RolloverText;
            // The text must start with "[[" and end with "]]": "[[a.html]]" gives "a.html", "[[]]"
            // gives an empty URL and so no frame mode, and "x[[a]]" does not match.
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
            // Custom CSS disables every style control, including the additional styles group,
            // which UpdateFrameModeControls does not touch.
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
            // Lightbox text-only mode means render mode 3 with no image; while loading, the image
            // comes from the hotspot because _savedImagePath is not set yet.
            bool enabled = _uiRenderMode3.Checked && string.IsNullOrEmpty((_isLoaded) ? _savedImagePath : _spot.RolloverImgPath);
            _uiExtraTextLayoutBtn.Enabled = enabled;
            // Custom CSS also disables the frame button, since a frame URL is kept as plain
            // "[[url]]" text.
            _uiTxtIFrameBtn.Enabled = enabled && !_uiTxtCustomCSSCheck.Checked;
            _uiTxtCloseColorBtn.Enabled = enabled;
            // Preview is offered only outside lightbox text-only mode.
            _uiTxtPreviewBtn.Enabled = !enabled;
        }

        private void UpdateFrameModeControls()
        {
            // False only when a frame URL is set, no image is set, render mode 3 is checked and
            // custom CSS is off; for example "[[a.html]]" in mode 3 with no image makes the text
            // box read-only and disables formatting.
            bool enabled = (string.IsNullOrEmpty(_frameUrl) || !string.IsNullOrEmpty((_isLoaded) ? _savedImagePath : _spot.RolloverImgPath) || !_uiRenderMode3.Checked) || _uiTxtCustomCSSCheck.Checked;
            // Style controls also need custom CSS off, matching UpdateCustomCSSControls.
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
            // Action combo indexes: 0 none, 1 hyperlink, 2 toolbar action, 3 frame label, 4
            // callback; SaveActionTab and OnActionTypeComboSelectedIndexChanged use the same
            // order.
            _uiActionTypeCombo.SelectedIndex = 0;
            // Attached before the URL is loaded below, so a loaded URL enables the target combo
            // through this handler.
            _uiURLEdit.TextChanged += OnURLEditTextChanged;
            _uiURLTarget.Enabled = false;
            _uiURLTarget.SelectedIndex = 0;

            foreach (string s in _imageLabels)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    _uiImagesLablesCombo.Items.Add(s);
                }
            }

            // The label controls are enabled only when at least one non-empty label exists.
            if (_uiImagesLablesCombo.Items.Count > 0)
            {
                _uiLabelSettingsGroup.Enabled = true;
                _uiPlayToLabelBtn.Enabled = true;
            }

            // A non-empty URL wins over any ClickAction.
            if (!string.IsNullOrEmpty(_spot.URL))
            {
                _uiActionTypeCombo.SelectedIndex = 1;
                _uiURLEdit.Text = _spot.URL;
                // The enum value serves as the combo index, and SaveActionTab casts the index
                // back.
                _uiURLTarget.SelectedIndex = (int)_spot.UrlTarget;
            }
            else
            {
                // These ten actions all load as toolbar actions, each with its own check box.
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
                        // A name missing from the combo, such as this spot's own, leaves no
                        // hotspot selected.
                        string name = _spot.ClickData;
                        if (_uiToolActHotspotCombo.Items.Contains(name))
                        {
                            _uiToolActHotspotCombo.SelectedItem = name;
                        }
                    }
                }
                else if (_spot.ClickAction == Hotspot.ActionType.PlayToLabel || _spot.ClickAction == Hotspot.ActionType.JumpToLabel)
                {
                    string s = _spot.ClickData;
                    // If the label is no longer among the frame labels, the action type stays at
                    // index 0, so OK then saves no action.
                    if (_imageLabels.Contains(s))
                    {
                        _uiActionTypeCombo.SelectedIndex = 3;
                        int n = 0;
                        // Found by text; the first matching entry is selected.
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
                            // Play-to settings do not apply to a jump.
                            _uiPlayToLabelBtn.Enabled = false;
                        }
                        else
                        {
                            // Only PlayToLabel keeps a step in ClickDataParam.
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
            // Every action field is cleared first so only the chosen type's fields end up set;
            // index 0 returns from the default case and leaves the hotspot with no action.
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
                        // The first checked box in this order wins; with none checked, ClickAction
                        // stays None.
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
                            // With no hotspot chosen, ActivateHotspot is saved with empty
                            // ClickData and ClickDataParam.
                            if (_uiToolActHotspotCombo.SelectedItem != null)
                            {
                                _spot.ClickData = _uiToolActHotspotCombo.SelectedItem.ToString();
                                _spot.ClickDataParam = "1200000";
                            }
                        }
                        break;
                    case 3:
                        // An empty label leaves the action at None.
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
                                // Stored as text so InitActionTab can rebuild the step from
                                // ClickDataParam.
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
            // The label settings can be used only once a label is chosen.
            _uiLabelSettingsGroup.Enabled = !string.IsNullOrEmpty(_uiImagesLablesCombo.Text);
        }

        private void OnPlayToLabelBtnClick(object sender, EventArgs e)
        {
            // The dialog result is not checked; SaveActionTab stores whatever _playToStep holds at
            // OK.
            AnimationStepForm dlg = new AnimationStepForm(_uiImagesLablesCombo.Text, _playToStep, _allHotspots, _imageLabels, false);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        protected void OnURLEditTextChanged(object sender, EventArgs eventArgs)
        {
            // The target only matters once there is a URL.
            _uiURLTarget.Enabled = (_uiURLEdit.Text.Length != 0);
        }

        private void OnActionTypeComboSelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the group for the chosen type and hides the rest; index 0 hides them all, and
            // any index outside 0 to 4 changes nothing.
            switch (_uiActionTypeCombo.SelectedIndex)
            {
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
            // Index 0 is the placeholder, so setting it back below re-enters this handler without
            // doing anything.
            if (_uiCopyCombo.SelectedIndex > 0)
            {
                if (CustomMessageForm.ShowAndResult(this, string.Format("Copy styles from \"{0}\"?", _uiCopyCombo.Text), CustomMessageForm.MessageType.MESSAFETYPE_YESNO, true))
                {
                    // With _isLoaded false, the Init methods and the helpers they call read the
                    // copied styles from the hotspot, not from the controls being refilled.
                    _isLoaded = false;
                    // Filled again by InitSpotTab.
                    _indicatorMap = new Dictionary<string, string>();
                    // Writes into _spot at once; _savedStyles still holds the styles from when the
                    // dialog opened, so closing without OK undoes this copy too.
                    _spot.CopyStyles(_allHotspots[_uiCopyCombo.Text]);
                    // Detached because InitTextTab attaches them again; without this each handler
                    // would run twice per change.
                    _uiTxtFontHeightCombo.TextChanged -= OnTxtFontHeightComboTextChanged;
                    _uiTxtFontCombo.TextChanged -= OnTxtFontComboTextChanged;
                    _uiSpotDescrTxt.TextChanged -= OnSpotDescrTextChanged;
                    _uiSpotDescrTxt.Click -= OnSpotDescrTextClicked;

                    // Refilling the spot and text tabs replaces any unsaved edits on them, the
                    // name box included, with what _spot now holds; InitActionTab is not re-run,
                    // so the action tab keeps its controls.
                    InitSpotTab();
                    InitTextTab();
                    InitImageTab();
                    _isLoaded = true;
                }
                // Back to the placeholder whether or not the copy was confirmed.
                _uiCopyCombo.SelectedIndex = 0;
            }
        }

        private void UpdateIndicatorLbl()
        {
            // Polygon mode is shown even when an image name is also set.
            _uiIndicatorLbl.Text = _isPoly ? "Polygon" : string.IsNullOrEmpty(_indicatorImage) ? "None" : _indicatorImage;
        }

        private void OnIndicatorBtnClick(object sender, EventArgs e)
        {
            SpotIndicatorSelectionForm dlg = new SpotIndicatorSelectionForm(_indicatorMap, _isPoly, _polyStyles);
            // Kept when OK is pressed with no image selected (polygon mode).
            dlg.SelectedIndicatorName = _indicatorImage;
            // Cancel leaves the indicator fields untouched.
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            _indicatorImage = dlg.SelectedIndicatorName;
            _isPoly = dlg.IsPoly;
            _polyStyles = dlg.PolyStyles;
            UpdateIndicatorLbl();
        }

        private void OnIndicatorStylesBtnClick(object sender, EventArgs e)
        {
            // The dialog gets the current render mode 3 state and polygon flag; its values are
            // kept only on OK.
            IndicatorStylesForm dlg = new IndicatorStylesForm(_effects, _link, _contentFadeIn, _contentFadeOut, _minIndicatorScale, _uiRenderMode3.Checked, _isPoly);
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            _effects = dlg.Effects;
            _link = dlg.Link;
            _contentFadeIn = dlg.ContentFadeIn;
            _contentFadeOut = dlg.ContentFadeOut;
            _minIndicatorScale = dlg.MinIndicatorScale;
        }

        private void OnRenderMode3CheckedChanged(object sender, EventArgs e)
        {
            // Switching render mode 3 can enter or leave lightbox text-only mode and frame mode.
            UpdateLightbox2TextOnlyControls();
            UpdateFrameModeControls();
        }

        private void OnTxtFontComboTextChanged(object sender, EventArgs e)
        {
            UpdateTextStyles();
        }

        private void OnTxtFontHeightComboTextChanged(object sender, EventArgs e)
        {
            UpdateTextStyles();
        }

        private void OnTxtColorBtnClick(object sender, EventArgs e)
        {
            // Serves both the text and the background colour.
            Label colorBtn = (Label)sender;
            ColorPickerForm colorForm = new ColorPickerForm(false);
            // The picker starts from the button colour made opaque.
            colorForm.Color = Color.FromArgb(255, colorBtn.BackColor);
            if (colorForm.ShowPicker(this) != DialogResult.OK) return;

            colorBtn.BackColor = colorForm.Color;
            // The background takes its alpha from the opacity box again.
            OnTxtOpacityEditValueChanged(sender, e);
        }

        private void OnTxtTagBtnClick(object sender, EventArgs e)
        {
            // The button's Tag is "open|close", so the bold button turns "sale" into "<b>sale</b>".
            string[] tags = ((string)((Control)sender).Tag).Split('|');
            // With no selection the tags go in at the caret as an empty pair, such as "<b></b>".
            _uiSpotDescrTxt.SelectedText = tags[0] + _uiSpotDescrTxt.SelectedText + tags[1];
        }

        private void OnTxtAlignBtnClick(object sender, EventArgs e)
        {
            // Any sender other than the centre and right buttons means left.
            _uiSpotDescrTxt.TextAlign = sender == _uiTxtCenterAlignBtn ? HorizontalAlignment.Center : sender == _uiTxtRightAlignBtn ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }

        private void OnTxtLineHeightBtnClick(object sender, EventArgs e)
        {
            DecimalAquireForm dlg = new DecimalAquireForm(_lineHeight, "Line Height", "Line height in pixels (0 = default):");
            // The cast drops fractions, so 18.7 gives 18; Cancel keeps the old value.
            if (dlg.ShowDialog(this) == DialogResult.OK) _lineHeight = (int)dlg.Number;
        }

        private void OnTxtIFrameBtnClick(object sender, EventArgs e)
        {
            ShowSetFrameUrlDialog();
        }

        private void OnTxtPreviewBtnClick(object sender, EventArgs e)
        {
            // Shows the text and background colours in the text box; the opacity is left out.
            _uiSpotDescrTxt.ForeColor = _uiTxtColorBtn.BackColor;
            _uiSpotDescrTxt.BackColor = Color.FromArgb(255, _uiTxtBackColorBtn.BackColor);
        }

        private void OnSetImageBtnClick(object sender, EventArgs e)
        {
            // Cancelling the file dialog changes nothing.
            if (_uiOpenFileDialog.ShowDialog(this) == DialogResult.OK) SetImagePath(_uiOpenFileDialog.FileName);
        }

        private void OnClearImageBtnClick(object sender, EventArgs e)
        {
            // An empty path turns the clear button off and may bring back lightbox text-only mode.
            SetImagePath(string.Empty);
        }

        private void SetImagePath(string path)
        {
            // With an image the spot is no longer lightbox text only.
            _savedImagePath = path;
            _uiImagePathEdit.Text = path;
            _uiClearImageBtn.Enabled = path.Length > 0;
            UpdateLightbox2TextOnlyControls();
            UpdateFrameModeControls();
        }

        /// <summary>
        /// "color:#333;width:200px;" gives color → #333 and width → 200px. Parts without a colon
        /// are dropped.
        /// </summary>
        private static Dictionary<string, string> ParseCss(string css)
        {
            Dictionary<string, string> styles = new Dictionary<string, string>();
            foreach (string part in css.Split(';'))
            {
                int colon = part.IndexOf(':');
                // colon > 0 drops parts that start with a colon; only the first colon splits, so a
                // value may hold more colons, and a later duplicate key overwrites an earlier one.
                if (colon > 0) styles[part.Substring(0, colon).Trim()] = part.Substring(colon + 1).Trim();
            }
            return styles;
        }

        /// <summary>
        /// "rgba(255,0,0,0.5)" gives red with alpha 127. Any other form gives opaque white.
        /// </summary>
        private static Color ParseRgba(string value)
        {
            // Only "rgba(" and ")" are removed, so "rgb(1,2,3)" leaves three parts, parts[3]
            // throws and white is returned; an alpha above 1 also makes FromArgb throw.
            string[] parts = value.Replace("rgba(", string.Empty).Replace(")", string.Empty).Split(',');
            try
            {
                return Color.FromArgb((int)(float.Parse(parts[3], CultureInfo.InvariantCulture) * 255), int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]));
            }
            catch (Exception)
            {
                return Color.White;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, disposed only on an explicit
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
