/*
 * Shows a modal message dialog, reporting whether the user chose anything other than Cancel. Each
 * static helper builds the form, may reveal and relabel the checkbox, runs ShowDialog, reads the
 * checkbox back and disposes the form. The constructor only stores the message, type and choice
 * flag. OnLoad turns these into the title, the visible buttons, their Yes/No labels and which
 * buttons Enter and Esc trigger.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Spotter
{
    internal class CustomMessageForm : Form
    {
        /// <summary>
        /// メッセージボックスのタイプ。
        /// </summary>
        public enum MessageType
        {
            /// <summary>
            /// Each value is a separate bit, so types can be combined with | and tested with &amp;.
            /// </summary>
            MESSAGETYPE_WARNING = 0x1,
            MESSAGETYPE_ERROR   = 0x2,
            MESSAGETYPE_INFO    = 0x4,
            MESSAFETYPE_YESNO   = 0x8
        }
        
        // メッセージタイプ
        private MessageType _msgtype;

        // Choiceの設定
        private bool _choice;

        /// <summary>
        /// The startupCheck value seeds the checkbox and is overwritten with the box's final state,
        /// even when the dialog is cancelled.
        /// </summary>
        public static bool ShowAndResultWithUpgradeStartupCheck(IWin32Window parent, string message, MessageType type, bool choice, ref bool startupCheck)
        {
            CustomMessageForm mes = new CustomMessageForm(message, type, choice);
            // This replaces the checkbox's default "Don't show this message again" text set in
            // InitializeComponent.
            mes._uiDontShowCheck.Text = "Check updates on startup";
            mes._uiDontShowCheck.Visible = true;
            mes._uiDontShowCheck.Checked = startupCheck;
            // Closing the dialog with the window's close box also gives Cancel, so it counts as
            // false here.
            bool result = mes.ShowDialog(parent) != DialogResult.Cancel;
            startupCheck = mes._uiDontShowCheck.Checked;
            mes.Dispose();
            return result;
        }

        public static bool ShowAndResultWithApplyCheck(IWin32Window parent, string message, MessageType type, bool choice, out bool applyTpAll)
        {
            applyTpAll = false;
            CustomMessageForm mes = new CustomMessageForm(message, type, choice);
            mes._uiDontShowCheck.Text = "Apply to all";
            mes._uiDontShowCheck.Visible = true;

            bool result = mes.ShowDialog(parent) != DialogResult.Cancel;
            // The checkbox is read whatever the result, so a caller gets the ticked state even
            // after Cancel.
            applyTpAll = mes._uiDontShowCheck.Checked;
            mes.Dispose();

            return result;
        }

        public static bool ShowAndResultWithAgainCheck(IWin32Window parent, string message, MessageType type, bool choice, out bool dontShowAgain)
        {
            dontShowAgain = false;
            CustomMessageForm mes = new CustomMessageForm(message, type, choice);
            // The checkbox keeps its default "Don't show" text here.
            mes._uiDontShowCheck.Visible = true;

            bool result = mes.ShowDialog(parent) != DialogResult.Cancel;
            dontShowAgain = mes._uiDontShowCheck.Checked;
            mes.Dispose();

            return result;
        }

        public static bool ShowAndResult(IWin32Window parent, string message, MessageType type, bool choice = false)
        {
            CustomMessageForm mes = new CustomMessageForm(message, type, choice);
            bool result = mes.ShowDialog(parent) != DialogResult.Cancel;
            mes.Dispose();
            return result;
        }

        private string _message = string.Empty;
        public CustomMessageForm(string message, MessageType type, bool choice)
        {
            this._msgtype = type;
            _message = message;
            _choice = choice;

            // This creates the controls that the static helpers change between construction and
            // ShowDialog.
            InitializeComponent();
        }

        /// <summary>
        /// ロード時の処理。TITLEの設定を行う
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Relabelling all four buttons means the Yes/No flag works with both the single-button
            // and the two-button layouts.
            if ((this._msgtype & MessageType.MESSAFETYPE_YESNO) == MessageType.MESSAFETYPE_YESNO)
            {
                this._uiOkSingleBtn.Text = "Yes";
                this._uiCancelSingleBtn.Text = "No";
                this._uiOkBtn.Text = "Yes";
                this._uiCancelBtn.Text = "No";
            }
            // Error is tested before warning, so a type with both bits set gets the error title
            // and layout.
            if ((this._msgtype & MessageType.MESSAGETYPE_ERROR) == MessageType.MESSAGETYPE_ERROR)
            {
                this.Text = "SpotEditor Error";

                if (!this._choice)
                {
                    // With no choice, an error dialog shows only the Cancel-result button, so the
                    // helpers return false. For example, ERROR | MESSAFETYPE_YESNO with choice
                    // false shows one "No" button.
                    SetSingleChoice(this._uiCancelSingleBtn);
                }
            }
            else if ((this._msgtype & MessageType.MESSAGETYPE_WARNING) == MessageType.MESSAGETYPE_WARNING)
            {
                this.Text = "SpotEditor Warning";

                if (!this._choice)
                {
                    // A lone warning button is the OK-result one, so dismissing the dialog returns
                    // true.
                    SetSingleChoice(this._uiOkSingleBtn);
                }
            }
            else                
            {
                this.Text = "SpotEditor";

                if (!this._choice)
                {
                    SetSingleChoice(this._uiOkSingleBtn);
                }
            }

            // When choice is true, the single buttons stay hidden and this pair replaces them,
            // with Enter giving OK and Esc giving Cancel.
            if (this._choice)
            {
                this._uiOkBtn.Visible = true;
                this._uiCancelBtn.Visible = true;

                this.AcceptButton = this._uiOkBtn;
                this.CancelButton = this._uiCancelBtn;
            }

            // The message is applied at load, after the constructor stored it, so it fills the
            // label designed with sample text.
            this._uiMessageLabel.Text = this._message;

            base.OnLoad(e);
        }

        /// <summary>
        /// One button serves as both AcceptButton and CancelButton, so Enter and Esc both give that
        /// button's result.
        /// </summary>
        private void SetSingleChoice(Button choiceButton)
        {
            choiceButton.Visible = true;
            this.AcceptButton = choiceButton;
            this.CancelButton = choiceButton;
        }

        /// <summary>
        /// OKボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントの発生したオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void OnOkBtnClick(object sender, System.EventArgs e)
        {
            // Setting DialogResult is what ShowDialog returns to the static helpers.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントの発生したオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void OnCancelBtnClick(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The components container may never be assigned, so it is checked before
                // disposal.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // コンポーネント デザイナ変数
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _uiMessageLabel;
        private System.Windows.Forms.Button _uiOkBtn;
        private System.Windows.Forms.Button _uiCancelBtn;
        private System.Windows.Forms.Button _uiCancelSingleBtn;
        private System.Windows.Forms.Button _uiOkSingleBtn;
        private System.Windows.Forms.CheckBox _uiDontShowCheck;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMessageForm));
            this._uiMessageLabel = new System.Windows.Forms.Label();
            this._uiDontShowCheck = new System.Windows.Forms.CheckBox();
            this._uiOkSingleBtn = new System.Windows.Forms.Button();
            this._uiCancelSingleBtn = new System.Windows.Forms.Button();
            this._uiCancelBtn = new System.Windows.Forms.Button();
            this._uiOkBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _uiMessageLabel
            // 
            this._uiMessageLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._uiMessageLabel.Location = new System.Drawing.Point(12, 11);
            this._uiMessageLabel.Name = "_uiMessageLabel";
            this._uiMessageLabel.Size = new System.Drawing.Size(369, 73);
            this._uiMessageLabel.TabIndex = 0;
            this._uiMessageLabel.Text = "Enter new configuration file name (without extension):";
            this._uiMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _uiDontShowCheck
            // 
            this._uiDontShowCheck.AutoSize = true;
            this._uiDontShowCheck.Location = new System.Drawing.Point(9, 134);
            this._uiDontShowCheck.Name = "_uiDontShowCheck";
            this._uiDontShowCheck.Size = new System.Drawing.Size(172, 17);
            this._uiDontShowCheck.TabIndex = 6;
            this._uiDontShowCheck.Text = "Don\'t show this message again";
            this._uiDontShowCheck.UseVisualStyleBackColor = true;
            this._uiDontShowCheck.Visible = false;
            // 
            // _uiOkSingleBtn
            // 
            this._uiOkSingleBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._uiOkSingleBtn.Location = new System.Drawing.Point(153, 97);
            this._uiOkSingleBtn.Name = "_uiOkSingleBtn";
            this._uiOkSingleBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiOkSingleBtn.Size = new System.Drawing.Size(78, 32);
            this._uiOkSingleBtn.TabIndex = 5;
            this._uiOkSingleBtn.Text = "Ok";
            this._uiOkSingleBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiOkSingleBtn.UseVisualStyleBackColor = true;
            this._uiOkSingleBtn.Visible = false;
            this._uiOkSingleBtn.Click += new System.EventHandler(this.OnOkBtnClick);
            // 
            // _uiCancelSingleBtn
            // 
            this._uiCancelSingleBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._uiCancelSingleBtn.Location = new System.Drawing.Point(153, 96);
            this._uiCancelSingleBtn.Name = "_uiCancelSingleBtn";
            this._uiCancelSingleBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiCancelSingleBtn.Size = new System.Drawing.Size(78, 32);
            this._uiCancelSingleBtn.TabIndex = 4;
            this._uiCancelSingleBtn.Text = "Cancel";
            this._uiCancelSingleBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiCancelSingleBtn.UseVisualStyleBackColor = true;
            this._uiCancelSingleBtn.Visible = false;
            this._uiCancelSingleBtn.Click += new System.EventHandler(this.OnCancelBtnClick);
            // 
            // _uiCancelBtn
            // 
            this._uiCancelBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._uiCancelBtn.Location = new System.Drawing.Point(197, 97);
            this._uiCancelBtn.Name = "_uiCancelBtn";
            this._uiCancelBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiCancelBtn.Size = new System.Drawing.Size(78, 32);
            this._uiCancelBtn.TabIndex = 3;
            this._uiCancelBtn.Text = "Cancel";
            this._uiCancelBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiCancelBtn.UseVisualStyleBackColor = true;
            this._uiCancelBtn.Visible = false;
            this._uiCancelBtn.Click += new System.EventHandler(this.OnCancelBtnClick);
            // 
            // _uiOkBtn
            // 
            this._uiOkBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._uiOkBtn.Location = new System.Drawing.Point(117, 97);
            this._uiOkBtn.Name = "_uiOkBtn";
            this._uiOkBtn.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._uiOkBtn.Size = new System.Drawing.Size(78, 32);
            this._uiOkBtn.TabIndex = 2;
            this._uiOkBtn.Text = "Ok";
            this._uiOkBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._uiOkBtn.UseVisualStyleBackColor = true;
            this._uiOkBtn.Visible = false;
            this._uiOkBtn.Click += new System.EventHandler(this.OnOkBtnClick);
            // 
            // CustomMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Helvetica Regular", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(393, 157);
            this.Controls.Add(this._uiDontShowCheck);
            this.Controls.Add(this._uiOkSingleBtn);
            this.Controls.Add(this._uiCancelSingleBtn);
            this.Controls.Add(this._uiCancelBtn);
            this.Controls.Add(this._uiOkBtn);
            this.Controls.Add(this._uiMessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomMessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Message box";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
