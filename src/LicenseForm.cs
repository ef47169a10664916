/*
 * Lets the user load a license code from a file, checks it with Portable.Licensing against an
 * embedded public key, and reports the result through the text box and message dialogs. Save stays
 * disabled until a file has been read, and Save holds all of the verification steps. A license
 * that passes all checks has its trimmed text and "HostingCode" feature stored, and the form
 * closes with OK so the caller can read SoftwareCode and LicenseCode. An expired license instead
 * keeps the form open and shows the purchase button, whose link depends on the license kept in
 * _upgradeLic.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Portable.Licensing;
using Portable.Licensing.Validation;

using System.Linq;

namespace Spotter
{
	class LicenseForm : Form
	{
		/// <summary>
		/// Used twice in Save: once for the direct signature check and again in the validation
		/// chain.
		/// </summary>
		private const string LicensePublicKey =
			"MIIBKjCB4wYHKoZIzj0CATCB1wIBATAsBgcqhkjOPQEBAiEA/////wAAAAEAAAAAAAAAAAAAAAD///////////////"+
			"8wWwQg/////wAAAAEAAAAAAAAAAAAAAAD///////////////wEIFrGNdiqOpPns+u9VXaYhrxlHQawzFOw9jvOPD"+
			"4n0mBLAxUAxJ02CIbnBJNqZnjhE50mt4GffpAEIQNrF9Hy4SxCR/i85uVjpEDydwN9gS3rM6D0oTlF2JjClgIhAP///"+
			"/8AAAAA//////////+85vqtpxeehPO5ysL8YyVRAgEBA0IABNQs2/SmmshoiN1KxF760LpLvSXaijvl33japxMzw8w/LzW"+
			"05fNjAHqKh140WtWqPHKTIpBIH8VYzEmw7gUMjh8=";

		/// <summary>
		/// Expired license whose Type picks the upgrade link; it is set by the constructor or by
		/// Save.
		/// </summary>
		private Portable.Licensing.License _upgradeLic;

		private System.ComponentModel.IContainer components = null;
		private TextBox _uiSoftwareCode;
		private Button _uiSaveBtn;
		private Button _uiCancelBtn;
		private Button _uiPurchaseBtn;
		private Button _uiOpenCodeBtn;
		private OpenFileDialog _uiOpenFileDialog;
		private string _licenseCode = string.Empty;
		/// <summary>
		/// Set this before showing the form; OnLoad copies it into the read-only text box.
		/// </summary>
		private string _softwareCode = string.Empty;

		public LicenseForm(bool isExpired = false)
		{
			InitializeComponent();
			if (isExpired)
			{
				// Loads the stored code so that the purchase button has a license Type to read.
				_upgradeLic = Portable.Licensing.License.Load(AppConfig.CONFIG.SoftwareCode);
				_uiPurchaseBtn.Visible = true;
			}
		}

		public string LicenseCode
		{
			get { return _licenseCode; }
			set { _licenseCode = value; }
		}

		public string SoftwareCode
		{
			get { return _softwareCode; }
			set { _softwareCode = value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			_uiSoftwareCode.Text = _softwareCode;
			AcceptButton = _uiSaveBtn;
			CancelButton = _uiCancelBtn;

			// The text box is read-only, so opening a file is the one path that turns Save back
			// on.
			_uiSaveBtn.Enabled = false;
			
			base.OnLoad(e);
		}

		private void OnSaveBtnClick(object sender, EventArgs e)
		{
			try
			{
				var license = Portable.Licensing.License.Load(_uiSoftwareCode.Text.Trim());

				if (license.VerifySignature(LicensePublicKey))
				{
					// ToList runs the lazy validation chain once; an empty list means every
					// asserted check passed.
					IList<IValidationFailure> failures = license.Validate().Signature(LicensePublicKey).AssertValidLicense().ToList();

					if (failures != null && failures.Count() == 0)
					{
						if (AppConfig.IsLicenseExpired(license))
						{
							_uiPurchaseBtn.Visible = true;

							_upgradeLic = license;

							CustomMessageForm.ShowAndResult(this,
								"License expired. Upgrade is required to use this version of the software.",
								CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
						}
						else
						{
							_softwareCode = _uiSoftwareCode.Text.Trim();
							_licenseCode = license.ProductFeatures.Get("HostingCode");

							CustomMessageForm.ShowAndResult(this,
								"Thank you for using our product. Please restart the application to activate the license",
								CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
							DialogResult = DialogResult.OK;
							Close();
						}
					}
				}
			}
			catch (Exception)
			{
			}

			// Keeps the entered code below the support note so the user can copy it, and Save
			// stays off until another file is opened.
			_uiSoftwareCode.Text = "This code is not valid. Email support@vendor.example with the details of your order and include the following text:\r\n\r\n" + _uiSoftwareCode.Text;
			_uiSaveBtn.Enabled = false;
		}

		private void OnPurchaseBtnClick(object sender, EventArgs e)
		{
			// Example: Type "PRO" gives type=1; any other Type, such as "Standard", gives type=2.
			FileHelpers.OpenWithSystem(string.Format("{0}?type={1}", "https://www.vendor.example/products/product-viewer/upgrade.aspx", _upgradeLic.Type.ToString() == "PRO" ? 1 : 2));
		}

		private void OnCancelBtnClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void OnOpenCodeBtnClick(object sender, EventArgs e)
		{
			_uiOpenFileDialog.Title = "Select SpotEditor Code (.code)";
			_uiOpenFileDialog.Filter = "SpotEditor Code|*.code";
            
			if (_uiOpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				using (Stream fs = _uiOpenFileDialog.OpenFile())
				{
					// Reads the whole file as the code text; the using block closes the stream
					// after reading.
					StreamReader sr = new StreamReader(fs);
					_uiSoftwareCode.Text = sr.ReadToEnd();
					_uiSaveBtn.Enabled = true;
				}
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
			this._uiSoftwareCode = new TextBox();
			this._uiSaveBtn = new Button();
			this._uiCancelBtn = new Button();
			this._uiOpenCodeBtn = new Button();
			this._uiPurchaseBtn = new Button();
			this._uiOpenFileDialog = new OpenFileDialog();
			this.SuspendLayout();
			// 
			// _uiSoftwareCode
			// 
			this._uiSoftwareCode.Anchor = ((AnchorStyles)((AnchorStyles.Top)));
			this._uiSoftwareCode.Location = new Point(12, 64);
			this._uiSoftwareCode.Multiline = true;
			this._uiSoftwareCode.Name = "_uiSoftwareCode";
			this._uiSoftwareCode.ReadOnly = true;
			this._uiSoftwareCode.ScrollBars = ScrollBars.Vertical;
			this._uiSoftwareCode.Size = new Size(396, 133);
			this._uiSoftwareCode.TabIndex = 1;
			//
			// Save Button
			//
			this._uiSaveBtn.Anchor = AnchorStyles.Bottom;
			this._uiSaveBtn.Location = new Point(250, 221);
			this._uiSaveBtn.Name = "_uiSaveBtn";
			this._uiSaveBtn.Padding = new Padding(3, 0, 0, 0);
			this._uiSaveBtn.Size = new Size(78, 32);
			this._uiSaveBtn.TabIndex = 2;
			this._uiSaveBtn.Text = "Save";
			this._uiSaveBtn.TextAlign = ContentAlignment.MiddleCenter;
			this._uiSaveBtn.UseVisualStyleBackColor = true;
			this._uiSaveBtn.Click += new EventHandler(OnSaveBtnClick);

			//
			// Purchase Button
			//
			this._uiPurchaseBtn.Anchor = AnchorStyles.Bottom;
			this._uiPurchaseBtn.Location = new Point(12, 221);
			this._uiPurchaseBtn.Name = "_uiCancelBtn";
			this._uiPurchaseBtn.Padding = new Padding(3, 0, 0, 0);
			this._uiPurchaseBtn.Size = new Size(120, 32);
			this._uiPurchaseBtn.TabIndex = 3;
			this._uiPurchaseBtn.Text = "Purchase upgrade";
			this._uiPurchaseBtn.TextAlign = ContentAlignment.MiddleCenter;
			this._uiPurchaseBtn.UseVisualStyleBackColor = true;
			this._uiPurchaseBtn.Click += new EventHandler(OnPurchaseBtnClick);
			this._uiPurchaseBtn.Visible = false;

			//
			// Cancel Button
			//
			this._uiCancelBtn.Anchor = AnchorStyles.Bottom;
			this._uiCancelBtn.Location = new Point(330, 221);
			this._uiCancelBtn.Name = "_uiCancelBtn";
			this._uiCancelBtn.Padding = new Padding(3, 0, 0, 0);
			this._uiCancelBtn.Size = new Size(78, 32);
			this._uiCancelBtn.TabIndex = 3;
			this._uiCancelBtn.Text = "Cancel";
			this._uiCancelBtn.TextAlign = ContentAlignment.MiddleCenter;
			this._uiCancelBtn.UseVisualStyleBackColor = true;
			this._uiCancelBtn.Click += new EventHandler(OnCancelBtnClick);

			//
			// Open Button
			//
			this._uiOpenCodeBtn.Anchor = AnchorStyles.Bottom;
			this._uiOpenCodeBtn.Location = new Point(12, 21);
			this._uiOpenCodeBtn.Name = "_uiOpenCodeBtn";
			this._uiOpenCodeBtn.Padding = new Padding(3, 0, 0, 0);
			this._uiOpenCodeBtn.Size = new Size(396, 32);
			this._uiOpenCodeBtn.TabIndex = 4;
			this._uiOpenCodeBtn.Text = "Click here and navigate to spoteditor.code then click save to activate";
			this._uiOpenCodeBtn.UseVisualStyleBackColor = true;
			this._uiOpenCodeBtn.TextAlign = ContentAlignment.MiddleCenter;
			this._uiOpenCodeBtn.Click += new System.EventHandler(this.OnOpenCodeBtnClick);
			// 
			// LicenseForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Font = new Font("Helvetica Regular", 8F, FontStyle.Regular,
				GraphicsUnit.Point, ((byte)(0)));
			this.ClientSize = new Size(420, 275);
			this.Controls.Add(this._uiOpenCodeBtn);
			this.Controls.Add(this._uiCancelBtn);
			this.Controls.Add(this._uiSaveBtn);
			this.Controls.Add(this._uiPurchaseBtn);
			this.Controls.Add(this._uiSoftwareCode);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenseForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "License";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
