/*
 * Runs a fixed-size dialog that edits a hotspot indicator's animation, an optional link line
 * between indicator and content, content fade times and a minimum indicator scale. The constructor
 * takes the effect and link settings as comma-separated strings, parses them into private fields,
 * and pushes those values into the controls. Event handlers keep each control's enabled state in
 * step with the link checkbox and the chosen animation. After the dialog closes, the caller reads
 * the public properties, which rebuild the same comma-separated formats from the controls' current
 * values.
 */
namespace Spotter
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Windows.Forms.PropertyGridInternal;

    
    internal class IndicatorStylesForm : Form
    {
        /// <summary>
        /// Link defaults, used when the link string is empty or has fewer than six parts; each
        /// later field fills one comma position of that string.
        /// </summary>
        private Color _linkColor = ColorHelpers.ColorFromHexConverter("#e3e3e3");
        private float _linkOpacity = 0.7f;
        private int _linkWidth = 1;
        private int _linkOffsetContent = 0;
        private int _linkOffsetIndicator = 0;
        /// <summary>
        /// One-based alignment position; the default 5 maps to combo index 4, "Center-center".
        /// </summary>
        private int _linkAlign = 5;
        private int _effectSpeed = 2000;
        /// <summary>
        /// Flag read from the third effect part; only 1 checks "Stop on activation".
        /// </summary>
        private int _effectStopOnActive = 0;

        /// <summary>
        /// Stays empty when no effects string is given, which the constructor maps to "No
        /// animation".
        /// </summary>
        private string _effectName = String.Empty;

        private IContainer components;
        private Button _uiSaveBtn;
        private Button _uiCancelBtn;
        private OpenFileDialog _uiOpenFileDialog;
        private CheckBox _uiStopAnimOnActive;
        private CheckBox _uiLinkCheck;
        private GroupBox _uiLinkStyleGroup;
        private CustomNumericUpDown _uiLinkOpacityEdit;
        private Label _uiLinkOpacityLbl;
        private Label _uiLinkColorBtn;
        private Label _uiLinkColorLbl;
        private CustomNumericUpDown _uiLinkContOffsetEdit;
        private Label _uiLinkContOffsetLbl;
        private CustomNumericUpDown _uiLinkWidthEdit;
        private Label _uiLinkWidthLbl;
        private CustomNumericUpDown _uiLinkIndicOffsetEdit;
        private Label _uiLinkIndicOffsetLbl;
        private GroupBox groupBox1;
        private CustomNumericUpDown _uiContFadeOutEdit;
        private Label label2;
        private Label label3;
        private CustomNumericUpDown _uiContFadeInEdit;
        private GroupBox groupBox2;
        private Label _uiMinScaleLbl;
        private CustomNumericUpDown _uiIndicatorScaleEdit;
        private Label label1;
        private ComboBox _uiLinkAlign;
        private Label label4;
        private ComboBox _uiAnimationCombo;
        private CustomNumericUpDown _uiIndicSpeedEdit;
        private Label _uiIndicSpeedLbl;

        /// <summary>
        /// Member names mirror the effect strings used in the constructor and in Effects, in the
        /// same order as the animation combo's items 0 to 8.
        /// </summary>
        enum AnimTypes
        {
            None,
            scaleUp,
            pulseSimple,
            pulseOuter,
            pulseDoubleOuter,
            pulseRipple,
            pulseRinged,
            spin,
            flash
        }

        /// <summary>
        /// Order matters here. Link fields are parsed before they are copied to the controls. The
        /// link checkbox is set only after that, and UpdateLinkControlEnable is then called
        /// directly, because CheckedChanged fires only on an actual change. Leaving the box
        /// unchecked would otherwise leave the link controls enabled.
        /// </summary>
        public IndicatorStylesForm(string effects, string link, int contentFadeIn, int contentFadeOut, int minIndicatorScale, bool isLightbox, bool isPoly)
        {
            this.InitializeComponent();

            if (!String.IsNullOrEmpty(link))
            {
                ExtractLinkStyles(link);
            }

            _uiLinkWidthEdit.Value = _linkWidth;
            _uiLinkContOffsetEdit.Value = _linkOffsetContent;
            _uiLinkIndicOffsetEdit.Value = _linkOffsetIndicator;
            _uiLinkColorBtn.BackColor = _linkColor;
            _uiLinkOpacityEdit.Value = (int)(_linkOpacity * 100);

            // The stored alignment is one-based and the combo is zero-based. A link part that
            // fails to parse gives 0, which becomes index -1 and selects nothing.
            _uiLinkAlign.SelectedIndex = _linkAlign - 1;

            // Only disables the checkbox; its checked state still follows whether a link string
            // was passed.
            if (isLightbox)
            {
                this._uiLinkCheck.Enabled = false;
            }

            _uiMinScaleLbl.Enabled = !isPoly;
            _uiIndicatorScaleEdit.Enabled = !isPoly;
           

            _uiLinkCheck.Checked = !String.IsNullOrEmpty(link);

            _uiContFadeInEdit.Value = contentFadeIn;
            _uiContFadeOutEdit.Value = contentFadeOut;
            _uiIndicatorScaleEdit.Value = minIndicatorScale;

            UpdateLinkControlEnable(_uiLinkCheck.Checked);

            if (!String.IsNullOrEmpty(effects))
            {
                ExtractEffectStyles(effects);
            }

            // Setting SelectedIndex raises SelectedIndexChanged, which enables or disables the
            // speed and stop controls. An unrecognised effect name is appended as a tenth item so
            // it survives a round trip through Effects.
            switch(_effectName)
            {
                case "":
                    _uiAnimationCombo.SelectedIndex = 0;
                    break;
                case "scaleUp":
                    _uiAnimationCombo.SelectedIndex = 1;
                    break;
                case "pulseSimple":
                    _uiAnimationCombo.SelectedIndex = 2;
                    break;
                case "pulseOuter":
                    _uiAnimationCombo.SelectedIndex = 3;
                    break;
                case "pulseDoubleOuter":
                    _uiAnimationCombo.SelectedIndex = 4;
                    break;
                case "pulseRipple":
                    _uiAnimationCombo.SelectedIndex = 5;
                    break;
                case "pulseRinged":
                    _uiAnimationCombo.SelectedIndex = 6;
                    break;
                case "spin":
                    _uiAnimationCombo.SelectedIndex = 7;
                    break;
                case "flash":
                    _uiAnimationCombo.SelectedIndex = 8;
                    break;
                default:
                    _uiAnimationCombo.Items.Add(_effectName);
                    _uiAnimationCombo.SelectedIndex = _uiAnimationCombo.Items.Count - 1;
                    break;
            }

            // Registered after the initial selection so setup does not trigger it. The combo uses
            // the default editable style, so typing a name re-enables the speed and stop controls
            // even without a list selection.
            _uiAnimationCombo.TextChanged += (sender, eventArgs) =>
            {
                _uiStopAnimOnActive.Enabled = true;
                _uiIndicSpeedEdit.Enabled = true;
            };

            _uiStopAnimOnActive.Checked = _effectStopOnActive == 1;
            // Set after the selection so the speed keeps its value whatever enabled state the
            // combo handler chose.
            _uiIndicSpeedEdit.Value = _effectSpeed;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Lets Enter and Escape run the Save and Cancel handlers.
            this.AcceptButton = _uiSaveBtn;            
            this.CancelButton = _uiCancelBtn;
            base.OnLoad(e);
        }

        

        /// <summary>
        /// Parts are positional: name, speed, stop flag. Extra parts are ignored and missing ones
        /// keep the field defaults; "spin,1500" leaves _effectStopOnActive at 0.
        /// </summary>
        private void ExtractEffectStyles(string effects)
        {
            var parts = effects.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        _effectName = parts[0];
                        break;
                    case 1:
                        _effectSpeed = GetSafeIntFromString(parts[1], 2000);
                        break;
                    case 2:
                        _effectStopOnActive = GetSafeIntFromString(parts[2], 0);
                        break;
                }
            }
        }

        /// <summary>
        /// Positional parts: colour, opacity, width, content offset, indicator offset, alignment.
        /// Any part that is absent keeps its field default, while a part that is present but
        /// unparseable falls back to the default given here.
        /// </summary>
        private void ExtractLinkStyles(string link)
        {
            var parts = link.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        _linkColor = ColorHelpers.ColorFromHexConverter(parts[0]);
                        break;
                    case 1:
                        _linkOpacity = GetSafeFloatFromString(parts[1], 1);
                        break;                    
                    case 2:
                        _linkWidth = GetSafeIntFromString(parts[2], 0);
                        break;
                    case 3:
                        _linkOffsetContent = GetSafeIntFromString(parts[3], 0);
                        break;
                    case 4:
                        _linkOffsetIndicator = GetSafeIntFromString(parts[4], 0);
                        break;
                    case 5:
                        _linkAlign = GetSafeIntFromString(parts[5], 0);
                        break;
                }
            }
        }

        void OnSaveBtnClick(object sender, EventArgs e)
        {            
            // Setting DialogResult before Close lets ShowDialog return this value to the caller.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        void OnCancelBtnClick(object sender, EventArgs e)
        {            
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Rebuilds "name[,speed][,1]". For example, index 3 with speed 2000 and the stop box
        /// checked gives "pulseOuter,2000,1". Index -1 (typed text) and indexes of 9 or more fall
        /// to the default branch and use the combo text.
        /// </summary>
        public string Effects
        {
            get
            {
                string effects = string.Empty;
                switch(_uiAnimationCombo.SelectedIndex)
                {
                    case 0:
                        effects = string.Empty;
                        break;
                    case 1:
                        effects = "scaleUp";
                        break;
                    case 2:
                        effects = "pulseSimple";
                        break;
                    case 3:
                        effects = "pulseOuter";
                        break;
                    case 4:
                        effects = "pulseDoubleOuter";
                        break;
                    case 5:
                        effects = "pulseRipple";
                        break;
                    case 6:
                        effects = "pulseRinged";
                        break;
                    case 7:
                        effects = "spin";
                        break;
                    case 8:
                        effects = "flash";
                        break;
                    default:
                        effects = _uiAnimationCombo.Text;
                        break;
                }

                // The speed edit is enabled only for indexes above 1 or after typing. "No
                // animation" therefore yields an empty string and "Scale up" yields just its name.
                if (_uiIndicSpeedEdit.Enabled)
                {
                    effects += "," + _uiIndicSpeedEdit.Value.ToString();
                }

                // When the stop box is unchecked, no third part is written, and parsing later
                // defaults the flag to 0.
                if (!String.IsNullOrEmpty(effects) && _uiStopAnimOnActive.Enabled && _uiStopAnimOnActive.Checked)
                {
                    effects += ",1";
                }

                return effects;
            }
        }

        /// <summary>
        /// Produces all six parts, or an empty string when no link is wanted. For example, opacity
        /// 70, width 1 and Center-center give "&lt;hex&gt;,0.7,1,0,0,5". The invariant culture
        /// keeps the opacity's decimal point from being read as a separator.
        /// </summary>
        public string Link
        {
            get
            {
                if (!_uiLinkCheck.Checked)
                {
                    return string.Empty;
                }

                return string.Format("{0},{1},{2},{3},{4},{5}", ColorHelpers.ColorToHexConverter(_uiLinkColorBtn.BackColor, true),
                    ((float)_uiLinkOpacityEdit.Value / 100).ToString(CultureInfo.InvariantCulture),
                    _uiLinkWidthEdit.Value,
                    _uiLinkContOffsetEdit.Value,
                    _uiLinkIndicOffsetEdit.Value,
                    _uiLinkAlign.SelectedIndex + 1);
            }
        }

        public int ContentFadeIn
        {
            get
            {
                return (int)_uiContFadeInEdit.Value;
            }
        }

        public int ContentFadeOut
        {
            get
            {
                return (int)_uiContFadeOutEdit.Value;
            }
        }

        public int MinIndicatorScale
        {
            get
            {
                return (int)_uiIndicatorScaleEdit.Value;
            }
        }

        /// <summary>
        /// Wired to CheckedChanged in InitializeComponent.
        /// </summary>
        void OnLinkCheckCheckedChanged(object sender, EventArgs e)
        {
            UpdateLinkControlEnable(_uiLinkCheck.Checked);
        }

        void UpdateLinkControlEnable(bool enable)
        {
            _uiLinkWidthLbl.Enabled = enable;
            _uiLinkWidthEdit.Enabled = enable;
            _uiLinkContOffsetEdit.Enabled = enable;
            _uiLinkContOffsetLbl.Enabled = enable;
            _uiLinkIndicOffsetEdit.Enabled = enable;
            _uiLinkIndicOffsetLbl.Enabled = enable;
            _uiLinkColorBtn.Enabled = enable;
            _uiLinkColorLbl.Enabled = enable;
            _uiLinkOpacityEdit.Enabled = enable;
            _uiLinkOpacityLbl.Enabled = enable;
            _uiLinkAlign.Enabled = enable;
        }

        /// <summary>
        /// Returns defaultVal for blank or non-numeric text, so a malformed part never throws
        /// during construction.
        /// </summary>
        int GetSafeIntFromString(string num, int defaultVal)
        {
            num = num.Trim();
            int tmpNum;
            if (int.TryParse(num, out tmpNum))
            {
                return tmpNum;
            }
            else
            {
                return defaultVal;
            }
        }

        /// <summary>
        /// The fixed en-US culture makes "0.5" parse the same on any machine. The style allows no
        /// sign or surrounding whitespace, so the text is trimmed first and "-0.5" falls back to
        /// defaultVal.
        /// </summary>
        float GetSafeFloatFromString(string num, float defaultVal)
        {
            num = num.Trim();
            NumberStyles style = NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands;
            CultureInfo provider = CultureInfo.CreateSpecificCulture("en-US");
            float tmpNum;
            if (float.TryParse(num, style, provider, out tmpNum))
            {
                return tmpNum;
            }
            else
            {
                return defaultVal;
            }
        }

        /// <summary>
        /// The label acts as a colour swatch, and its BackColor is the value Link later reads. The
        /// picker is disposed on both the cancel and accept paths.
        /// </summary>
        private void OnLinkColorBtnClick(object sender, EventArgs e)
        {
            ColorPickerForm dlg = new ColorPickerForm(false);
            dlg.Color = _uiLinkColorBtn.BackColor;
            if (dlg.ShowPicker(this) != System.Windows.Forms.DialogResult.OK)
            {
                dlg.Dispose();
                return;
            }
            
            _uiLinkColorBtn.BackColor = dlg.Color;            
            dlg.Dispose();
        }

        private void OnAnimationComboSelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0 ("No animation") and 1 ("Scale up when visible") disable speed and
            // stop-on-activation. Every later index enables them.
            _uiStopAnimOnActive.Enabled = (_uiAnimationCombo.SelectedIndex > 1);
            _uiIndicSpeedEdit.Enabled = _uiStopAnimOnActive.Enabled;
            _uiIndicSpeedLbl.Enabled = _uiStopAnimOnActive.Enabled;
        }

        /// <summary>
        /// If the value is absent, the loop ends with index equal to the old item count. After the
        /// Add, that is exactly the new item's position, so one SetSelectedIndex serves both cases.
        /// </summary>
        private void AddComboValueIfUniqueOrSelect(ComboBox combo, string value)
        {
            bool contains = false;
            int index = 0;
            foreach(string combValue in combo.Items)
            {
                if (combValue == value)
                {
                    contains = true;
                    break;
                }
                index++;
            }
            if (!contains)
            {
                combo.Items.Add(value);
            }
            combo.SelectedIndex = index;
        }

        /// <summary>
        /// Releases designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three groups: indicator styles, content link style and content animation. The
        /// speed edit is limited to 500 to 10000 and starts at 500. Link width is capped at 20, and
        /// offsets and fades at 10000, while opacity and scale keep the default 0 to 100 range. The
        /// alignment items are ordered so that index plus one gives the stored one-based value.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IndicatorStylesForm));
            this._uiSaveBtn = new Button();
            this._uiCancelBtn = new Button();
            this._uiOpenFileDialog = new OpenFileDialog();
            this._uiStopAnimOnActive = new CheckBox();
            this._uiLinkCheck = new CheckBox();
            this._uiLinkStyleGroup = new GroupBox();
            this.label1 = new Label();
            this._uiLinkIndicOffsetEdit = new CustomNumericUpDown();
            this._uiLinkAlign = new ComboBox();
            this._uiLinkIndicOffsetLbl = new Label();
            this._uiLinkOpacityEdit = new CustomNumericUpDown();
            this._uiLinkOpacityLbl = new Label();
            this._uiLinkColorBtn = new Label();
            this._uiLinkColorLbl = new Label();
            this._uiLinkContOffsetEdit = new CustomNumericUpDown();
            this._uiLinkContOffsetLbl = new Label();
            this._uiLinkWidthEdit = new CustomNumericUpDown();
            this._uiLinkWidthLbl = new Label();
            this.groupBox1 = new GroupBox();
            this._uiContFadeOutEdit = new CustomNumericUpDown();
            this.label2 = new Label();
            this.label3 = new Label();
            this._uiContFadeInEdit = new CustomNumericUpDown();
            this.groupBox2 = new GroupBox();
            this._uiIndicSpeedEdit = new CustomNumericUpDown();
            this._uiIndicSpeedLbl = new Label();
            this.label4 = new Label();
            this._uiAnimationCombo = new ComboBox();
            this._uiMinScaleLbl = new Label();
            this._uiIndicatorScaleEdit = new CustomNumericUpDown();
            this._uiLinkStyleGroup.SuspendLayout();
            ((ISupportInitialize)this._uiLinkIndicOffsetEdit).BeginInit();
            ((ISupportInitialize)this._uiLinkOpacityEdit).BeginInit();
            ((ISupportInitialize)this._uiLinkContOffsetEdit).BeginInit();
            ((ISupportInitialize)this._uiLinkWidthEdit).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this._uiContFadeOutEdit).BeginInit();
            ((ISupportInitialize)this._uiContFadeInEdit).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this._uiIndicSpeedEdit).BeginInit();
            ((ISupportInitialize)this._uiIndicatorScaleEdit).BeginInit();
            this.SuspendLayout();
            // 
            // _uiSaveBtn
            // 
            this._uiSaveBtn.Anchor = AnchorStyles.Bottom;
            this._uiSaveBtn.Location = new Point(148, 456);
            this._uiSaveBtn.Name = "_uiSaveBtn";
            this._uiSaveBtn.Padding = new Padding(3, 0, 0, 0);
            this._uiSaveBtn.Size = new Size(78, 32);
            this._uiSaveBtn.TabIndex = 4;
            this._uiSaveBtn.Text = "Save";
            this._uiSaveBtn.UseVisualStyleBackColor = true;
            this._uiSaveBtn.Click += new EventHandler(this.OnSaveBtnClick);
            // 
            // _uiCancelBtn
            // 
            this._uiCancelBtn.Anchor = AnchorStyles.Bottom;
            this._uiCancelBtn.Location = new Point(228, 456);
            this._uiCancelBtn.Name = "_uiCancelBtn";
            this._uiCancelBtn.Padding = new Padding(3, 0, 0, 0);
            this._uiCancelBtn.Size = new Size(78, 32);
            this._uiCancelBtn.TabIndex = 4;
            this._uiCancelBtn.Text = "Cancel";
            this._uiCancelBtn.UseVisualStyleBackColor = true;
            this._uiCancelBtn.Click += new EventHandler(this.OnCancelBtnClick);
            // 
            // _uiStopAnimOnActive
            // 
            this._uiStopAnimOnActive.AutoSize = true;
            this._uiStopAnimOnActive.Location = new Point(113, 93);
            this._uiStopAnimOnActive.Name = "_uiStopAnimOnActive";
            this._uiStopAnimOnActive.Size = new Size(112, 17);
            this._uiStopAnimOnActive.TabIndex = 2;
            this._uiStopAnimOnActive.Text = "Stop on activation";
            this._uiStopAnimOnActive.UseVisualStyleBackColor = true;
            // 
            // _uiLinkCheck
            // 
            this._uiLinkCheck.AutoSize = true;
            this._uiLinkCheck.Location = new Point(32, 34);
            this._uiLinkCheck.Name = "_uiLinkCheck";
            this._uiLinkCheck.Size = new Size(266, 17);
            this._uiLinkCheck.TabIndex = 0;
            this._uiLinkCheck.Text = "Show a link between indicator and hotspot content";
            this._uiLinkCheck.UseVisualStyleBackColor = true;
            this._uiLinkCheck.CheckedChanged += new EventHandler(this.OnLinkCheckCheckedChanged);
            // 
            // _uiLinkStyleGroup
            // 
            this._uiLinkStyleGroup.Controls.Add(this.label1);
            this._uiLinkStyleGroup.Controls.Add(this._uiLinkIndicOffsetEdit);
            this._uiLinkStyleGroup.Controls.Add(this._uiLinkAlign);
            this._uiLinkStyleGroup.Controls.Add(this._uiLinkIndicOffsetLbl);
            this._uiLinkStyleGroup.Controls.Add(this._uiLinkOpacityEdit);
            this._uiLinkStyleGroup.Controls.Add(this._uiLinkCheck);
            this._uiLinkStyleGroup.Controls.Add(this._uiLinkOpacityLbl);
            this._uiLinkStyleGroup.Controls.Add(this._uiLinkColorBtn);
            this._uiLinkStyleGroup.Controls.Add(this._uiLinkColorLbl);
            this._uiLinkStyleGroup.Controls.Add(this._uiLinkContOffsetEdit);
            this._uiLinkStyleGroup.Controls.Add(this._uiLinkContOffsetLbl);
            this._uiLinkStyleGroup.Controls.Add(this._uiLinkWidthEdit);
            this._uiLinkStyleGroup.Controls.Add(this._uiLinkWidthLbl);
            this._uiLinkStyleGroup.Location = new Point(27, 155);
            this._uiLinkStyleGroup.Name = "_uiLinkStyleGroup";
            this._uiLinkStyleGroup.Size = new Size(400, 178);
            this._uiLinkStyleGroup.TabIndex = 1;
            this._uiLinkStyleGroup.TabStop = false;
            this._uiLinkStyleGroup.Text = "Content link style";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(201, 137);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Content start:";
            // 
            // _uiLinkAlign
            // 
            this._uiLinkAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            this._uiLinkAlign.FormattingEnabled = true;
            this._uiLinkAlign.Items.AddRange(new object[] {
            "Left-top",
            "Center-top",
            "Right-top",
            "Center-left",
            "Center-center",
            "Right-center",
            "Left-bottom",
            "Center-bottom",
            "Right-bottom"});
            this._uiLinkAlign.Location = new Point(279, 134);
            this._uiLinkAlign.Name = "_uiLinkAlign";
            this._uiLinkAlign.Size = new Size(97, 21);
            this._uiLinkAlign.TabIndex = 12;
            // 
            // _uiLinkIndicOffsetEdit
            // 
            this._uiLinkIndicOffsetEdit.Location = new Point(114, 133);
            this._uiLinkIndicOffsetEdit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._uiLinkIndicOffsetEdit.Name = "_uiLinkIndicOffsetEdit";
            this._uiLinkIndicOffsetEdit.Size = new Size(60, 20);
            this._uiLinkIndicOffsetEdit.TabIndex = 5;
            // 
            // _uiLinkIndicOffsetLbl
            // 
            this._uiLinkIndicOffsetLbl.AutoSize = true;
            this._uiLinkIndicOffsetLbl.Location = new Point(25, 135);
            this._uiLinkIndicOffsetLbl.Name = "_uiLinkIndicOffsetLbl";
            this._uiLinkIndicOffsetLbl.Size = new Size(80, 13);
            this._uiLinkIndicOffsetLbl.TabIndex = 5;
            this._uiLinkIndicOffsetLbl.Text = "Indicator offset:";
            // 
            // _uiLinkOpacityEdit
            // 
            this._uiLinkOpacityEdit.Location = new Point(279, 103);
            this._uiLinkOpacityEdit.Name = "_uiLinkOpacityEdit";
            this._uiLinkOpacityEdit.Size = new Size(60, 20);
            this._uiLinkOpacityEdit.TabIndex = 10;
            // 
            // _uiLinkOpacityLbl
            // 
            this._uiLinkOpacityLbl.AutoSize = true;
            this._uiLinkOpacityLbl.Location = new Point(208, 105);
            this._uiLinkOpacityLbl.Name = "_uiLinkOpacityLbl";
            this._uiLinkOpacityLbl.Size = new Size(63, 13);
            this._uiLinkOpacityLbl.TabIndex = 9;
            this._uiLinkOpacityLbl.Text = "Opacity (%):";
            // 
            // _uiLinkColorBtn
            // 
            this._uiLinkColorBtn.BackColor = ThemeHelpers.THEME.Color_ValueBoxControl;
            this._uiLinkColorBtn.BorderStyle = BorderStyle.FixedSingle;
            this._uiLinkColorBtn.Cursor = Cursors.Hand;
            this._uiLinkColorBtn.Location = new Point(279, 73);
            this._uiLinkColorBtn.Name = "_uiLinkColorBtn";
            this._uiLinkColorBtn.Size = new Size(59, 20);
            this._uiLinkColorBtn.TabIndex = 8;
            this._uiLinkColorBtn.Click += new EventHandler(this.OnLinkColorBtnClick);
            // 
            // _uiLinkColorLbl
            // 
            this._uiLinkColorLbl.AutoSize = true;
            this._uiLinkColorLbl.Location = new Point(218, 75);
            this._uiLinkColorLbl.Name = "_uiLinkColorLbl";
            this._uiLinkColorLbl.Size = new Size(56, 13);
            this._uiLinkColorLbl.TabIndex = 7;
            this._uiLinkColorLbl.Text = "Link color:";
            // 
            // _uiLinkContOffsetEdit
            // 
            this._uiLinkContOffsetEdit.Location = new Point(114, 103);
            this._uiLinkContOffsetEdit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._uiLinkContOffsetEdit.Name = "_uiLinkContOffsetEdit";
            this._uiLinkContOffsetEdit.Size = new Size(60, 20);
            this._uiLinkContOffsetEdit.TabIndex = 4;
            // 
            // _uiLinkContOffsetLbl
            // 
            this._uiLinkContOffsetLbl.AutoSize = true;
            this._uiLinkContOffsetLbl.Location = new Point(29, 105);
            this._uiLinkContOffsetLbl.Name = "_uiLinkContOffsetLbl";
            this._uiLinkContOffsetLbl.Size = new Size(76, 13);
            this._uiLinkContOffsetLbl.TabIndex = 3;
            this._uiLinkContOffsetLbl.Text = "Content offset:";
            // 
            // _uiLinkWidthEdit
            // 
            this._uiLinkWidthEdit.Location = new Point(114, 73);
            this._uiLinkWidthEdit.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this._uiLinkWidthEdit.Name = "_uiLinkWidthEdit";
            this._uiLinkWidthEdit.Size = new Size(60, 20);
            this._uiLinkWidthEdit.TabIndex = 2;
            // 
            // _uiLinkWidthLbl
            // 
            this._uiLinkWidthLbl.AutoSize = true;
            this._uiLinkWidthLbl.Location = new Point(51, 75);
            this._uiLinkWidthLbl.Name = "_uiLinkWidthLbl";
            this._uiLinkWidthLbl.Size = new Size(58, 13);
            this._uiLinkWidthLbl.TabIndex = 1;
            this._uiLinkWidthLbl.Text = "Link width:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._uiContFadeOutEdit);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this._uiContFadeInEdit);
            this.groupBox1.Location = new Point(27, 346);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(400, 85);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Content animation";
            // 
            // _uiContFadeOutEdit
            // 
            this._uiContFadeOutEdit.Location = new Point(279, 35);
            this._uiContFadeOutEdit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._uiContFadeOutEdit.Name = "_uiContFadeOutEdit";
            this._uiContFadeOutEdit.Size = new Size(60, 20);
            this._uiContFadeOutEdit.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(198, 38);
            this.label2.Name = "label2";
            this.label2.Size = new Size(74, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Fade out (ms):";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(42, 38);
            this.label3.Name = "label3";
            this.label3.Size = new Size(67, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Fade in (ms):";
            // 
            // _uiContFadeInEdit
            // 
            this._uiContFadeInEdit.Location = new Point(114, 35);
            this._uiContFadeInEdit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._uiContFadeInEdit.Name = "_uiContFadeInEdit";
            this._uiContFadeInEdit.Size = new Size(60, 20);
            this._uiContFadeInEdit.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._uiIndicSpeedEdit);
            this.groupBox2.Controls.Add(this._uiIndicSpeedLbl);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this._uiAnimationCombo);
            this.groupBox2.Controls.Add(this._uiMinScaleLbl);
            this.groupBox2.Controls.Add(this._uiIndicatorScaleEdit);
            this.groupBox2.Controls.Add(this._uiStopAnimOnActive);
            this.groupBox2.Location = new Point(27, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(400, 122);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Indicator styles";
            // 
            // _uiIndicSpeedEdit
            // 
            this._uiIndicSpeedEdit.Location = new Point(279, 63);
            this._uiIndicSpeedEdit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this._uiIndicSpeedEdit.Minimum = new decimal(new int[] { 500, 0, 0, 0 });
            this._uiIndicSpeedEdit.Name = "_uiIndicSpeedEdit";
            this._uiIndicSpeedEdit.Size = new Size(60, 20);
            this._uiIndicSpeedEdit.TabIndex = 5;
            this._uiIndicSpeedEdit.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // _uiIndicSpeedLbl
            // 
            this._uiIndicSpeedLbl.AutoSize = true;
            this._uiIndicSpeedLbl.Location = new Point(344, 66);
            this._uiIndicSpeedLbl.Name = "_uiIndicSpeedLbl";
            this._uiIndicSpeedLbl.Size = new Size(20, 13);
            this._uiIndicSpeedLbl.TabIndex = 4;
            this._uiIndicSpeedLbl.Text = "ms";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(53, 66);
            this.label4.Name = "label4";
            this.label4.Size = new Size(56, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Animation:";
            // 
            // _uiAnimationCombo
            // 
            this._uiAnimationCombo.FormattingEnabled = true;
            this._uiAnimationCombo.Items.AddRange(new object[] {
            "No animation",
            "Scale up when visible",
            "Simple pulse",
            "Outer pulse",
            "Double outer pulse",
            "Ripple pulse",
            "Ringed pulse",
            "Spin",
            "Flash"});
            this._uiAnimationCombo.Location = new Point(114, 63);
            this._uiAnimationCombo.Name = "_uiAnimationCombo";
            this._uiAnimationCombo.Size = new Size(151, 21);
            this._uiAnimationCombo.TabIndex = 3;
            this._uiAnimationCombo.SelectedIndexChanged += new EventHandler(this.OnAnimationComboSelectedIndexChanged);
            // 
            // _uiMinScaleLbl
            // 
            this._uiMinScaleLbl.AutoSize = true;
            this._uiMinScaleLbl.Location = new Point(35, 34);
            this._uiMinScaleLbl.Name = "_uiMinScaleLbl";
            this._uiMinScaleLbl.Size = new Size(96, 13);
            this._uiMinScaleLbl.TabIndex = 0;
            this._uiMinScaleLbl.Text = "Min scale (%):";
            // 
            // _uiIndicatorScaleEdit
            // 
            this._uiIndicatorScaleEdit.Location = new Point(114, 31);
            this._uiIndicatorScaleEdit.Name = "_uiIndicatorScaleEdit";
            this._uiIndicatorScaleEdit.Size = new Size(60, 20);
            this._uiIndicatorScaleEdit.TabIndex = 1;
            // 
            // IndicatorStylesForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("Helvetica Regular", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new Size(454, 510);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._uiLinkStyleGroup);
            this.Controls.Add(this._uiCancelBtn);
            this.Controls.Add(this._uiSaveBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IndicatorStyles";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Other Styles";
            this._uiLinkStyleGroup.ResumeLayout(false);
            this._uiLinkStyleGroup.PerformLayout();
            ((ISupportInitialize)this._uiLinkIndicOffsetEdit).EndInit();
            ((ISupportInitialize)this._uiLinkOpacityEdit).EndInit();
            ((ISupportInitialize)this._uiLinkContOffsetEdit).EndInit();
            ((ISupportInitialize)this._uiLinkWidthEdit).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this._uiContFadeOutEdit).EndInit();
            ((ISupportInitialize)this._uiContFadeInEdit).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this._uiIndicSpeedEdit).EndInit();
            ((ISupportInitialize)this._uiIndicatorScaleEdit).EndInit();
            this.ResumeLayout(false);
        }
    }
}
