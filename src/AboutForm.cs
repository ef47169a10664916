/*
 * An About dialog that shows the running assembly's version, opens web pages through
 * FileHelpers.OpenWithSystem, and offers license entry and an update check. The caller passes in
 * its "get pro" label, and the form keeps it so that a confirmed license dialog can change that
 * label's visibility. The license code is read from AppConfig.CONFIG and written back to it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Spotter
{
    public class AboutForm : Form
    {
        /// <summary>
        /// Owned by the caller. It is dereferenced after the license dialog returns OK, so it must
        /// not be null.
        /// </summary>
        private Label _getProButton;
        private IContainer components;
        private Button _uiOkBtn;
        private PictureBox _uiWebsiteLink;
        private Label label1;
        private Panel panel1;
        private LinkLabel _uiFacebookLink;
        private LinkLabel _uiTwitterLink;
        private LinkLabel _uiYoutubeLink;
        private LinkLabel _uiRSSLink;
        private Label label3;
        private LinkLabel linkLabel1;
        private Label _uiBuildLabel;
        private Button _uiAddLicenseBtn;
        private Label label4;
        private TextBox textBox1;
        private Button _uiUpdatesBtn;

        public AboutForm(Label getProButton)
        {
            _getProButton = getProButton;
            InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // Enter and Esc both go to the Ok button. This runs in OnLoad, after
            // InitializeComponent has created the button.
            AcceptButton = _uiOkBtn;
            CancelButton = _uiOkBtn;
            string unlocked = "({0} FREE)";
            _uiBuildLabel.Text = string.Format(unlocked, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            base.OnLoad(e);
        }

        private void OnFacebookLinkLinkClicked(object sender, System.EventArgs e)
        {
            FileHelpers.OpenWithSystem("https://www.facebook.com/exampleviews");
        }

        private void OnTwitterLinkLinkClicked(object sender, System.EventArgs e)
        {
            FileHelpers.OpenWithSystem("https://twitter.com/exampleviews");
        }

        private void OnRSSLinkLinkClicked(object sender, System.EventArgs e)
        {
            FileHelpers.OpenWithSystem("https://www.vendor.example/blog");
        }

        private void OnYoutubeLinkLinkClicked(object sender, System.EventArgs e)
        {
            FileHelpers.OpenWithSystem("https://www.youtube.com/user/exampleviews");
        }

        private void OnWebsiteLinkClick(object sender, System.EventArgs e)
        {
            FileHelpers.OpenWithSystem("https://www.vendor.example/");
        }

        private void OnAddLicenseBtnClick(object sender, System.EventArgs e)
        {
            LicenseForm licenseForm = new LicenseForm(false);
            licenseForm.SoftwareCode = AppConfig.CONFIG.SoftwareCode;

            // The config is written back only when the dialog returns OK. Cancelling leaves the
            // stored code unchanged.
            if (licenseForm.ShowDialog(this) == DialogResult.OK)
            {
                AppConfig.CONFIG.SoftwareCode = licenseForm.SoftwareCode;
                // The caller's label stays visible only while LicenseCode is null or empty.
                _getProButton.Visible = string.IsNullOrEmpty(licenseForm.LicenseCode);
            }
        }

        private void OnCheckUpdatesBtnClick(object sender, System.EventArgs e)
        {
            // The title of the first form the application opened is passed to the checker.
            UpdatesChecker updatesChecker = new UpdatesChecker(Application.OpenForms[0].Text);
            updatesChecker.CheckProductUpgrade(this);
        }

        private void OnForumLinkClick(object sender, System.EventArgs e)
        {
            FileHelpers.OpenWithSystem("https://forum.vendor.example/");
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this null check is needed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Links get their Click handlers here. _uiOkBtn gets none and depends on the Accept/Cancel
        /// setup in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            label1 = new Label();
            panel1 = new Panel();
            _uiYoutubeLink = new LinkLabel();
            _uiRSSLink = new LinkLabel();
            _uiTwitterLink = new LinkLabel();
            _uiFacebookLink = new LinkLabel();
            _uiWebsiteLink = new PictureBox();
            label3 = new Label();
            linkLabel1 = new LinkLabel();
            _uiBuildLabel = new Label();
            label4 = new Label();
            textBox1 = new TextBox();
            _uiUpdatesBtn = new Button();
            _uiAddLicenseBtn = new Button();
            _uiOkBtn = new Button();
            panel1.SuspendLayout();
            ((ISupportInitialize)_uiWebsiteLink).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new Point(11, 61);
            label1.Name = "label1";
            label1.Size = new Size(185, 21);
            label1.TabIndex = 8;
            label1.Text = "PriteTia 360 SpotEditor v5";
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.FromArgb(90, 104, 118);
            panel1.Controls.Add(_uiYoutubeLink);
            panel1.Controls.Add(_uiRSSLink);
            panel1.Controls.Add(_uiTwitterLink);
            panel1.Controls.Add(_uiFacebookLink);
            panel1.Controls.Add(_uiWebsiteLink);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(509, 46);
            panel1.TabIndex = 10;
            // 
            // _uiYoutubeLink
            // 
            _uiYoutubeLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _uiYoutubeLink.Cursor = Cursors.Hand;
            _uiYoutubeLink.Image = Properties.Resources.social_youtube;
            _uiYoutubeLink.Location = new Point(467, 9);
            _uiYoutubeLink.Name = "_uiYoutubeLink";
            _uiYoutubeLink.Size = new Size(30, 30);
            _uiYoutubeLink.TabIndex = 11;
            _uiYoutubeLink.Click += new EventHandler(OnYoutubeLinkLinkClicked);
            // 
            // _uiRSSLink
            // 
            _uiRSSLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _uiRSSLink.Cursor = Cursors.Hand;
            _uiRSSLink.Image = Properties.Resources.social_rss;
            _uiRSSLink.Location = new Point(434, 9);
            _uiRSSLink.Name = "_uiRSSLink";
            _uiRSSLink.Size = new Size(30, 30);
            _uiRSSLink.TabIndex = 10;
            _uiRSSLink.Click += new EventHandler(OnRSSLinkLinkClicked);
            // 
            // _uiTwitterLink
            // 
            _uiTwitterLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _uiTwitterLink.Cursor = Cursors.Hand;
            _uiTwitterLink.Image = Properties.Resources.social_twitter;
            _uiTwitterLink.Location = new Point(401, 9);
            _uiTwitterLink.Name = "_uiTwitterLink";
            _uiTwitterLink.Size = new Size(30, 30);
            _uiTwitterLink.TabIndex = 9;
            _uiTwitterLink.Click += new EventHandler(OnTwitterLinkLinkClicked);
            // 
            // _uiFacebookLink
            // 
            _uiFacebookLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _uiFacebookLink.Cursor = Cursors.Hand;
            _uiFacebookLink.Image = Properties.Resources.social_facebook;
            _uiFacebookLink.Location = new Point(368, 9);
            _uiFacebookLink.Name = "_uiFacebookLink";
            _uiFacebookLink.Size = new Size(30, 30);
            _uiFacebookLink.TabIndex = 8;
            _uiFacebookLink.Click += new EventHandler(OnFacebookLinkLinkClicked);
            // 
            // _uiWebsiteLink
            // 
            _uiWebsiteLink.BackgroundImage = (Image)resources.GetObject("_uiWebsiteLink.BackgroundImage");
            _uiWebsiteLink.BackgroundImageLayout = ImageLayout.None;
            _uiWebsiteLink.Cursor = Cursors.Hand;
            _uiWebsiteLink.Image = Properties.Resources.logo_new;
            _uiWebsiteLink.Location = new Point(12, 9);
            _uiWebsiteLink.Name = "_uiWebsiteLink";
            _uiWebsiteLink.Size = new Size(138, 27);
            _uiWebsiteLink.TabIndex = 7;
            _uiWebsiteLink.TabStop = false;
            _uiWebsiteLink.Click += new EventHandler(OnWebsiteLinkClick);
            // 
            // label3
            // 
            label3.Location = new Point(11, 85);
            label3.Name = "label3";
            label3.Size = new Size(487, 20);
            label3.TabIndex = 13;
            label3.Text = "For questions and support, e-mail support@vendor.example or visit our forum:";
            // 
            // linkLabel1
            // 
            linkLabel1.Location = new Point(10, 103);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Padding = new Padding(2, 0, 0, 0);
            linkLabel1.Size = new Size(281, 19);
            linkLabel1.TabIndex = 14;
            linkLabel1.TabStop = true;
            linkLabel1.Cursor = Cursors.Hand;
            linkLabel1.Text = "forum.vendor.example";
            linkLabel1.LinkColor = SystemColors.ControlText;
            linkLabel1.Click += new EventHandler(OnForumLinkClick);
            // 
            // _uiBuildLabel
            // 
            _uiBuildLabel.Location = new Point(167, 61);
            _uiBuildLabel.Name = "_uiBuildLabel";
            _uiBuildLabel.Size = new Size(128, 21);
            _uiBuildLabel.TabIndex = 15;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(11, 146);
            label4.Name = "label4";
            label4.Size = new Size(51, 14);
            label4.TabIndex = 18;
            label4.Text = "Credits:";
            // 
            // textBox1
            // 
            textBox1.BackColor = ThemeHelpers.THEME.Color_ListViewBack;
            textBox1.Location = new Point(12, 166);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.ScrollBars = ScrollBars.Vertical;
            textBox1.Size = new Size(484, 57);
            textBox1.TabIndex = 17;
            textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // _uiUpdatesBtn
            // 
            _uiUpdatesBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _uiUpdatesBtn.Location = new Point(12, 245);
            _uiUpdatesBtn.Name = "_uiUpdatesBtn";
            _uiUpdatesBtn.Padding = new Padding(3, 0, 0, 0);
            _uiUpdatesBtn.Size = new Size(128, 32);
            _uiUpdatesBtn.TabIndex = 19;
            _uiUpdatesBtn.Text = "Check Updates";
            _uiUpdatesBtn.TextAlign = ContentAlignment.MiddleCenter;
            _uiUpdatesBtn.UseVisualStyleBackColor = true;
            _uiUpdatesBtn.Click += new EventHandler(OnCheckUpdatesBtnClick);
            // 
            // _uiAddLicenseBtn
            // 
            _uiAddLicenseBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _uiAddLicenseBtn.Location = new Point(304, 245);
            _uiAddLicenseBtn.Name = "_uiAddLicenseBtn";
            _uiAddLicenseBtn.Padding = new Padding(3, 0, 0, 0);
            _uiAddLicenseBtn.Size = new Size(111, 32);
            _uiAddLicenseBtn.TabIndex = 16;
            _uiAddLicenseBtn.Text = "Add License";
            _uiAddLicenseBtn.TextAlign = ContentAlignment.MiddleCenter;
            _uiAddLicenseBtn.UseVisualStyleBackColor = true;
            _uiAddLicenseBtn.Click += new EventHandler(OnAddLicenseBtnClick);
            // 
            // _uiOkBtn
            // 
            _uiOkBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _uiOkBtn.Location = new Point(418, 245);
            _uiOkBtn.Name = "_uiOkBtn";
            _uiOkBtn.Padding = new Padding(3, 0, 0, 0);
            _uiOkBtn.Size = new Size(78, 32);
            _uiOkBtn.TabIndex = 6;
            _uiOkBtn.Text = "Ok";
            _uiOkBtn.TextAlign = ContentAlignment.MiddleCenter;
            _uiOkBtn.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new Font("Helvetica Regular", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ClientSize = new Size(509, 289);
            Controls.Add(_uiUpdatesBtn);
            Controls.Add(label4);
            Controls.Add(textBox1);
            Controls.Add(_uiAddLicenseBtn);
            Controls.Add(_uiBuildLabel);
            Controls.Add(linkLabel1);
            Controls.Add(label3);
            Controls.Add(panel1);
            Controls.Add(_uiOkBtn);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About ";
            panel1.ResumeLayout(false);
            ((ISupportInitialize)_uiWebsiteLink).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
