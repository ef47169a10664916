using System.Windows.Forms;

namespace Spotter
{
    partial class ConnectionFTPControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this._uiAliasEdit = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._uiEncriptCombo = new System.Windows.Forms.ComboBox();
            this._uiHostEdit = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._uiPortEdit = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._uiUserEdit = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._uiPswEdit = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this._uiTestConnLbl = new System.Windows.Forms.LinkLabel();
            this._uiFolderEdit = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._uiAssetsOnlyCheck = new System.Windows.Forms.CheckBox();
            this._uiTestAnimation = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._uiTestAnimation)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Alias:";
            // 
            // _uiAliasEdit
            // 
            this._uiAliasEdit.Location = new System.Drawing.Point(71, 4);
            this._uiAliasEdit.Name = "_uiAliasEdit";
            this._uiAliasEdit.Size = new System.Drawing.Size(192, 20);
            this._uiAliasEdit.TabIndex = 1;
            this._uiAliasEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnAliasEditKeyUp);
            this._uiAliasEdit.AutoSize = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Encryption:";
            // 
            // _uiEncriptCombo
            // 
            this._uiEncriptCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._uiEncriptCombo.FormattingEnabled = true;
            this._uiEncriptCombo.Items.AddRange(new object[] {
            "Plain FTP",
            "Explicit FTP over TLS",
            "Implicit FTP over TLS"});
            this._uiEncriptCombo.Location = new System.Drawing.Point(71, 34);
            this._uiEncriptCombo.Name = "_uiEncriptCombo";
            this._uiEncriptCombo.Size = new System.Drawing.Size(192, 21);
            this._uiEncriptCombo.TabIndex = 3;
            // 
            // _uiHostEdit
            // 
            this._uiHostEdit.Location = new System.Drawing.Point(71, 65);
            this._uiHostEdit.Name = "_uiHostEdit";
            this._uiHostEdit.Size = new System.Drawing.Size(96, 20);
            this._uiHostEdit.TabIndex = 5;
            this._uiHostEdit.AutoSize = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(35, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Host:";
            // 
            // _uiPortEdit
            // 
            this._uiPortEdit.Location = new System.Drawing.Point(217, 65);
            this._uiPortEdit.Name = "_uiPortEdit";
            this._uiPortEdit.Size = new System.Drawing.Size(46, 20);
            this._uiPortEdit.TabIndex = 7;
            this._uiPortEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPortEditKeyUp);
            this._uiPortEdit.AutoSize = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(182, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Port:";
            // 
            // _uiUserEdit
            // 
            this._uiUserEdit.Location = new System.Drawing.Point(71, 95);
            this._uiUserEdit.Name = "_uiUserEdit";
            this._uiUserEdit.Size = new System.Drawing.Size(192, 20);
            this._uiUserEdit.TabIndex = 9;
            this._uiUserEdit.AutoSize = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "User Name:";
            // 
            // _uiPswEdit
            // 
            this._uiPswEdit.Location = new System.Drawing.Point(71, 125);
            this._uiPswEdit.Name = "_uiPswEdit";
            this._uiPswEdit.PasswordChar = '*';
            this._uiPswEdit.Size = new System.Drawing.Size(192, 20);
            this._uiPswEdit.TabIndex = 11;
            this._uiPswEdit.AutoSize = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Password:";
            // 
            // _uiTestConnLbl
            // 
            this._uiTestConnLbl.AutoSize = true;
            this._uiTestConnLbl.Location = new System.Drawing.Point(71, 217);
            this._uiTestConnLbl.Name = "_uiTestConnLbl";
            this._uiTestConnLbl.Size = new System.Drawing.Size(85, 13);
            this._uiTestConnLbl.TabIndex = 12;
            this._uiTestConnLbl.TabStop = true;
            this._uiTestConnLbl.Text = "Test Connection";
            this._uiTestConnLbl.LinkColor = System.Drawing.SystemColors.ControlText;
            this._uiTestConnLbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnTestConnLblLinkClicked);
            // 
            // _uiFolderEdit
            // 
            this._uiFolderEdit.Location = new System.Drawing.Point(71, 155);
            this._uiFolderEdit.Name = "_uiFolderEdit";
            this._uiFolderEdit.Size = new System.Drawing.Size(192, 20);
            this._uiFolderEdit.TabIndex = 14;
            this._uiFolderEdit.AutoSize = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 158);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Output Dir:";
            // 
            // _uiAssetsOnlyCheck
            // 
            this._uiAssetsOnlyCheck.AutoSize = true;
            this._uiAssetsOnlyCheck.Location = new System.Drawing.Point(70, 186);
            this._uiAssetsOnlyCheck.Name = "_uiAssetsOnlyCheck";
            this._uiAssetsOnlyCheck.Size = new System.Drawing.Size(115, 17);
            this._uiAssetsOnlyCheck.TabIndex = 15;
            this._uiAssetsOnlyCheck.Text = "Upload assets only";
            this._uiAssetsOnlyCheck.UseVisualStyleBackColor = true;
            // 
            // _uiTestAnimation
            // 
            this._uiTestAnimation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._uiTestAnimation.Image = global::Spotter.Properties.Resources.ajax_loader;
            this._uiTestAnimation.InitialImage = null;
            this._uiTestAnimation.Location = new System.Drawing.Point(157, 217);
            this._uiTestAnimation.Name = "_uiTestAnimation";
            this._uiTestAnimation.Size = new System.Drawing.Size(16, 16);
            this._uiTestAnimation.TabIndex = 16;
            this._uiTestAnimation.TabStop = false;
            this._uiTestAnimation.Visible = false;
            // 
            // ConnectionFTPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._uiTestAnimation);
            this.Controls.Add(this._uiAssetsOnlyCheck);
            this.Controls.Add(this._uiFolderEdit);
            this.Controls.Add(this.label7);
            this.Controls.Add(this._uiTestConnLbl);
            this.Controls.Add(this._uiPswEdit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._uiUserEdit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._uiPortEdit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._uiHostEdit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._uiEncriptCombo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._uiAliasEdit);
            this.Controls.Add(this.label1);
            this.Name = "ConnectionFTPControl";
            this.Size = new System.Drawing.Size(275, 245);
            ((System.ComponentModel.ISupportInitialize)(this._uiTestAnimation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _uiAliasEdit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox _uiEncriptCombo;
        private System.Windows.Forms.TextBox _uiHostEdit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _uiPortEdit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _uiUserEdit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox _uiPswEdit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.LinkLabel _uiTestConnLbl;
        private System.Windows.Forms.TextBox _uiFolderEdit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox _uiAssetsOnlyCheck;
        private System.Windows.Forms.PictureBox _uiTestAnimation;
    }
}
