/*
 * Edits the settings of one FTP connection. Assigning CurrentConnection loads a ConnectionFTP into
 * the fields and enables them, Reset clears and disables them, and Save validates the port and
 * writes the fields back into the held connection. Testing copies the fields into a fresh
 * ConnectionFTP, runs its Test on a background thread and returns the result to the UI thread.
 * Alias edits are reported on each key release through AliasUpdated, and if no connection was
 * assigned before the control loads, the fields start cleared and disabled.
 */
using System;
using System.Windows.Forms;

using System.Reflection;
using System.Threading;

namespace Spotter
{
    internal partial class ConnectionFTPControl : UserControl, IConnectionSettings
    {
        /// <summary>
        /// The connection being edited; it stays null until CurrentConnection receives a
        /// ConnectionFTP, and while it is null Save returns false without writing anything.
        /// </summary>
        private ConnectionFTP _connection;

        /// <summary>
        /// Forwards to the private _aliasUpdated event, which is raised with the alias box's
        /// current text on each key release.
        /// </summary>
        public event Action<string> AliasUpdated
        {
            add { _aliasUpdated += value; }
            remove { _aliasUpdated -= value; }
        }

        #region Init

        public ConnectionFTPControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without an assigned target the fields are cleared and disabled, so nothing can be
            // edited.
            if (_connection == null)
                Reset();
            base.OnLoad(e);
        }

        
        public IConnection CurrentConnection
        {
            set
            {
                // A connection of another type yields null, and the fields then keep their
                // previous content and enabled state.
                _connection = value as ConnectionFTP;

                if (_connection == null)
                {
                    return;
                }
                    

                InitFields();
                EnableControls(true);

                _uiAliasEdit.Focus();
                _uiAliasEdit.SelectAll();
            }
        }

        public void Reset()
        {
            _uiAliasEdit.Text = string.Empty;
            // Index 0 is the first combo item, plain FTP.
            _uiEncriptCombo.SelectedIndex = 0;
            _uiHostEdit.Text = string.Empty;
            _uiPortEdit.Text = string.Empty;
            _uiUserEdit.Text = string.Empty;
            _uiPswEdit.Text = string.Empty;
            _uiFolderEdit.Text = string.Empty;
            _uiAssetsOnlyCheck.Checked = false;

            EnableControls(false);
        }

        

        public bool Save()
        {
            return SaveConnectionInternal(_connection);
        }

        /// <summary>
        /// Writes into the given object rather than _connection, so the connection test can reuse
        /// the same validation on a throwaway copy. Returns false without writing on null or a bad
        /// port.
        /// </summary>
        private bool SaveConnectionInternal(ConnectionFTP connn)
        {
            if (connn == null)
                return false;
            
            int port;
            // An empty port passes and is stored as empty text; "70000" or "abc" fails, shows a
            // warning and refocuses the box, leaving connn unchanged.
            if (!string.IsNullOrEmpty(_uiPortEdit.Text) &&
                (!int.TryParse(_uiPortEdit.Text, out port) || port < 1 || port > 65535))
            {
                CustomMessageForm.ShowAndResult(Parent, "Port should be between 1 and 65535",
                    CustomMessageForm.MessageType.MESSAGETYPE_WARNING, false);
                _uiPortEdit.Focus();
                _uiPortEdit.SelectAll();
                return false;
            }
            
            connn.Alias = _uiAliasEdit.Text;
            connn.Encryption = _uiEncriptCombo.SelectedIndex;
            connn.Host = _uiHostEdit.Text;
            connn.Port = _uiPortEdit.Text;
            connn.UserName = _uiUserEdit.Text;
            connn.Password = _uiPswEdit.Text;
            // An empty folder is saved as "telvara".
            connn.InitFolder = _uiFolderEdit.Text.Length > 0 ? _uiFolderEdit.Text : "telvara";
            connn.UploadAssetsOnly = _uiAssetsOnlyCheck.Checked;
            return true;
        }
        #endregion

        #region Util

        private void InitFields()
        {
            _uiAliasEdit.Text = _connection.Alias;
            // Encryption is used directly as the combo index, so it must be 0 to 2 to match the
            // three items; a value outside -1 to 2 makes the setter throw.
            _uiEncriptCombo.SelectedIndex = _connection.Encryption;
            _uiHostEdit.Text = _connection.Host;
            _uiPortEdit.Text = _connection.Port;
            _uiUserEdit.Text = _connection.UserName;
            _uiPswEdit.Text = _connection.Password;
            _uiFolderEdit.Text = _connection.InitFolder;
            _uiAssetsOnlyCheck.Checked = _connection.UploadAssetsOnly;
        }

        private void EnableControls(bool enable)
        {
            _uiAliasEdit.Enabled = enable;
            _uiEncriptCombo.Enabled = enable;
            _uiHostEdit.Enabled = enable;
            _uiPortEdit.Enabled = enable;
            _uiUserEdit.Enabled = enable;
            _uiPswEdit.Enabled = enable;
            _uiFolderEdit.Enabled = enable;
            _uiAssetsOnlyCheck.Enabled = enable;
            _uiTestConnLbl.Enabled = enable;
        }
        #endregion

        #region Test

        private void OnTestConnLblLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A fresh object, so testing unsaved edits leaves the edited connection untouched.
            var connn = new ConnectionFTP();
            if (!SaveConnectionInternal(connn))
                return;

            _uiTestAnimation.Visible = true;

            // A background thread keeps a slow Test call from freezing the UI and does not keep
            // the process alive at exit.
            var thread = new Thread(TestConnectionThread) { IsBackground = true };
            thread.Start(connn);
        }

        private void TestConnectionThread(object param)
        {
            var ftpconn = param as ConnectionFTP;
            if(ftpconn == null)
                return;

            var res = ftpconn.Test();

            // Update UI, unless the dialog was closed while the test ran
            try
            {
                // BeginInvoke posts the update to the UI thread; it throws
                // InvalidOperationException once the control's handle is gone, and that is
                // ignored.
                BeginInvoke(new MethodInvoker(() =>
                {
                    _uiTestAnimation.Visible = false;
                    CustomMessageForm.ShowAndResult(Parent, res, CustomMessageForm.MessageType.MESSAGETYPE_INFO, false);
                }));
            }
            catch (InvalidOperationException)
            {
            }
        }
        #endregion

        

        #region Events

        /// <summary>
        /// Backing event for AliasUpdated; null while nobody subscribes.
        /// </summary>
        private event Action<string> _aliasUpdated;

        private void OnAliasEditKeyUp(object sender, KeyEventArgs e)
        {
            if (_aliasUpdated != null)
            {
                _aliasUpdated(_uiAliasEdit.Text);
            }
        }

        private void OnPortEditKeyUp(object sender, KeyEventArgs e)
        {

        }
        #endregion
    }
}
