/*
 * Edits a shared integration config (spin degrees, frames, speed, delay and serial port) and can
 * test the chosen port. OnLoad copies the config into the controls, and RefreshPorts fills the
 * port list under a "--Select--" placeholder at index 0, so an index above 0 means a real port and
 * gates Ok and Test. Test locks the dialog, replaces any earlier port object, sends the connect
 * request and unlocks through ProcessTest when the reply handler reports. Ok writes the values
 * back into the config and then invokes the reset callback.
 */
using Spotter.Properties;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Spotter
{
    internal partial class IntegrationCOMForm : Form
    {
        private IntegrationCOMConfig _config;
        private IntegrationCOMPort _port;
        private Action _resetPortCallback;

        public IntegrationCOMForm(IntegrationCOMConfig config, Action resetPortCallback)
        {
            _config = config;
            _resetPortCallback = resetPortCallback;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Matches by text, so a saved Degrees of 180 selects item "180" at index 1.
            for (var i = 0; i < _uiDegreesCombo.Items.Count; i++)
            {
                if (_uiDegreesCombo.Items[i].ToString() == _config.Degrees.ToString())
                {
                    _uiDegreesCombo.SelectedIndex = i;
                    break;
                }
            }
            // With no match SelectedIndex is still -1, so it falls back to index 0, "360".
            if (_uiDegreesCombo.SelectedIndex <= 0)
            {
                _uiDegreesCombo.SelectedIndex = 0;
            }

            // Must run before the Ok and Test enabling below, which read the port selection it
            // sets.
            RefreshPorts(true);

            // NumericUpDown throws if a value is outside its designer range (frames 1–360, speed
            // 1–10, delay 1–10000).
            _uiFrameNum.Value = _config.Frames;
            _uiSpeedNum.Value = _config.Speed;
            _uiDelayNum.Value = _config.Delay;

            _uiOkBtn.Enabled = _uiPortCombo.SelectedIndex > 0;
            _uiTestLink.Enabled = _uiPortCombo.SelectedIndex > 0;
            base.OnLoad(e);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (_port != null)
            {
                _port.Stop();
            }
            base.OnClosing(e);
        }

        private void OnOkBtnClick(object sender, EventArgs e)
        {
            // The combo is a drop-down list of numeric items, so its text always converts.
            _config.Degrees = Convert.ToInt32(_uiDegreesCombo.Text);
            _config.Frames = (int)_uiFrameNum.Value;
            _config.Speed = (int)_uiSpeedNum.Value;
            _config.Delay = (int)_uiDelayNum.Value;
            _config.Port = _uiPortCombo.Text;
            _resetPortCallback();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancelBtnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnPortComboSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder, and -1 means nothing is selected.
            _uiOkBtn.Enabled = _uiPortCombo.SelectedIndex > 0;
            _uiTestLink.Enabled = _uiPortCombo.SelectedIndex > 0;
            _uiTestResultLbl.Text = string.Empty;
        }

        private void OnRefreshLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RefreshPorts(false);
        }

        private void RefreshPorts(bool autoSelect)
        {
            // Clearing resets SelectedIndex to -1, so the placeholder is re-added first to give
            // index 0.
            _uiPortCombo.Items.Clear();
            _uiPortCombo.Items.Add("--Select--");
            _uiTestResultLbl.Text = string.Empty;
            var portNames = SerialPort.GetPortNames();
            foreach (var portName in portNames)
            {
                _uiPortCombo.Items.Add(portName);
                if (autoSelect && portName == _config.Port)
                {
                    _uiPortCombo.SelectedIndex = _uiPortCombo.Items.Count - 1;
                }
            }
            // Catches -1 when autoSelect is false or the saved port is no longer listed.
            if (_uiPortCombo.SelectedIndex < 1)
            {
                _uiPortCombo.SelectedIndex = 0;
            }
        }

        private void OnTestLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _uiTestLink.Enabled = false;
            _uiTestResultLbl.Text = string.Empty;
            _uiPortCombo.Enabled = false;
            _uiRefreshLink.Enabled = false;
            _uiOkBtn.Enabled = false;
            _uiCancelBtn.Enabled = false;
            ControlBox = false;
            if (_port != null)
            {
                // Detaches the old handler before stopping, so a superseded port cannot report
                // into this dialog.
                _port.OnMessage -= OnPortMessage;
                _port.Stop();
            }
            _resetPortCallback();
            _port = new IntegrationCOMPort(_uiPortCombo.Text);
            _port.OnMessage += OnPortMessage;
            // Short-circuits: the connect request is sent only if the port started.
            if (!_port.Start() || !_port.SendCommand(_config.PORT_MSG_CONNECT_REQ))
            {
                ProcessTest("FAILED!");
                return;
            }
            _uiTestAnimation.Visible = true;
        }

        private int OnPortMessage(string message)
        {
            AppConfig.LogInfo(message);
            // An empty message counts as a timeout, and any reply other than the expected one
            // counts as invalid.
            if (string.IsNullOrEmpty(message))
            {
                ProcessTest("TIMEOUT!");
                return 0;
            }
            if (message != _config.PORT_REPLY_CONNECT_OK)
            {
                ProcessTest("INVALID!");
                return 0;
            }
            ProcessTest("OK!");
            return 0;
        }

        private void ProcessTest(string info)
        {
            // BeginInvoke queues this work on the form's UI thread; it re-enables every control,
            // including Ok, whatever the result.
            BeginInvoke((MethodInvoker)(() =>
            {
                _port.Stop();
                _uiTestResultLbl.Text = info;
                _uiTestResultLbl.Visible = true;
                _uiTestAnimation.Visible = false;
                _uiPortCombo.Enabled = true;
                _uiRefreshLink.Enabled = true;
                _uiTestLink.Enabled = true;
                _uiOkBtn.Enabled = true;
                _uiCancelBtn.Enabled = true;
                ControlBox = true;
            }));
        }
    }
}
