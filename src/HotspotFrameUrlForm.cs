/*
 * Shows a dialog where the user enters an embed URL. On Ok it turns recognised YouTube and Vimeo
 * links into their embed form and exposes the result through Url, which stays empty if the dialog
 * is cancelled. The Clear URL link is enabled only while the box holds non-whitespace text, and it
 * is kept in step at construction and on every text change.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Spotter
{
    internal partial class HotspotFrameUrlForm : Form
    {
        private string _url = string.Empty;

        public HotspotFrameUrlForm(string url)
        {
            InitializeComponent();
            _uiFrameUrl.Text = url;
            _uiClearUrlBtn.Enabled = !string.IsNullOrEmpty(url.Trim());
        }

        protected override void OnLoad(EventArgs e)
        {
            // Enter triggers Ok and Esc triggers Cancel.
            AcceptButton = _uiOkBtn;
            CancelButton = _uiCancelBtn;
            base.OnLoad(e);
        }

        private void OnOkBtnClick(object sender, EventArgs e)
        {
            // The parsed result is stored before the dialog closes, so callers read Url after
            // ShowDialog returns.
            _url = ParseUrl(_uiFrameUrl.Text.Trim());
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancelBtnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public string Url
        {
            get { return _url; }
        }

        private void OnFrameUrlTextChanged(object sender, EventArgs e)
        {
            _uiClearUrlBtn.Enabled = !string.IsNullOrEmpty(_uiFrameUrl.Text.Trim());
        }

        private void OnClearUrlLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _uiFrameUrl.Text = string.Empty;
        }

        private string ParseUrl(string url)
        {
            string pattern = @".*(?:youtu.be\/|v\/|u\/\w\/|embed\/|watch\?v=)([^#\&\?]*).*";
            Match r = Regex.Match(url, pattern);
            if (r.Success)
            { 
                return $"https://www.youtube.com/embed/{r.Groups[1].Value}";
            }

            pattern = @"(https?://)?(www.)?(player.)?vimeo.com/([a-z]*/)*([0-9]{6,11})[?]?.*";
            r = Regex.Match(url, pattern);
            if (r.Success)
            { 
                return $"https://player.vimeo.com/video/{r.Groups[5].Value}";
            }

            // Any other input is returned trimmed and otherwise unchanged.
            return url;
        }  
    }
}
