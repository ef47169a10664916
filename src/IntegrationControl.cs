/*
 * Shows one flat, square button for each command of an integration, in a row inside the
 * fill-docked panel, and sizes and centres the control in its parent. SetIntegration subscribes to
 * the integration's events, builds the buttons and lays them out through InitCommands, which adds
 * up _controlWidth. Reset disposes the buttons, hides the control and unsubscribes. The event
 * handlers post their UI work with BeginInvoke so it runs on the thread that owns the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Spotter {
	/// <summary>
	/// IntegrationCommand UI control
	/// </summary>
	public partial class IntegrationControl : UserControl {
        /// <summary>
        /// Running layout width: the left margin, plus button size and right margin for each
        /// button; only Reset sets it back to zero.
        /// </summary>
        int _controlWidth = 0;

        const int _marginLeft = 10;
        const int _marginRight = 10;
        const int _buttonSize = 36;

        IIntegration _integration = null;

        public IntegrationControl() {
			InitializeComponent();
        }

        public void Reset() {
            // The buttons are disposed as they go, which also takes them out of the panel.
            while (_uiPanel.Controls.Count > 0) {
                _uiPanel.Controls[0].Dispose();
            }
            _uiPanel.Controls.Clear();

            Width = 0;
            Visible = false;
            _controlWidth = 0;

            // Unsubscribing stops the previous integration from calling back into this control
            // after the reset.
            if (_integration != null) {
                _integration.OnUpdateCommands -= OnIntegrationCommandUpdate;
                _integration.OnError -= OnIntegrationError;
            }
        }

        public void SetIntegration(IIntegration integration) {
            var buttons = new List<IntegrationCommandButton>();
            _integration = integration;
            _integration.OnUpdateCommands += OnIntegrationCommandUpdate;
            _integration.OnError += OnIntegrationError;

            _integration.GetCommands().ForEach(command => {
                buttons.Add(new IntegrationCommandButton(command));
            });

            InitCommands(buttons);

            Width = _controlWidth;
            // Centres the control horizontally and needs Parent to be set; for example, a parent
            // 400 wide and a width of 148 give Left = 126.
            Left = (Parent.Width - Width) / 2;
            Visible = true;
        }

        void OnIntegrationError(string message) {
            BeginInvoke(new MethodInvoker(() => {
                CustomMessageForm.ShowAndResult(this, message, CustomMessageForm.MessageType.MESSAGETYPE_WARNING, false);
            }));
        }

        void OnIntegrationCommandUpdate(string param) {
            BeginInvoke(new MethodInvoker(() => {
                foreach(Control c in _uiPanel.Controls) {
                    IntegrationCommandButton button = c as IntegrationCommandButton;
                    if (button != null) {
                        // Copies the current Blocking and Enabled state from each button's
                        // command.
                        button.Blocking = button.Command.Blocking;
                        button.Enabled = button.Command.Enabled;
                    }
                }
            }));
        }

        public int GetControlWidth() {
            return _controlWidth;
        }

        /// <summary>
        /// Three buttons are placed at x = 10, 56 and 102, which leaves _controlWidth at 10 + 3 ×
        /// (36 + 10) = 148.
        /// </summary>
        void InitCommands(List<IntegrationCommandButton> buttons) {
            _controlWidth += _marginLeft;
            buttons.ForEach(button => {
                button.Location = new Point(_controlWidth, 10);
                button.Margin = new Padding(0);
                button.Padding = new Padding(0);
                button.Size = new Size(_buttonSize, _buttonSize);
                // TabIndex follows insertion order, starting at 1 for the first button.
                button.TabIndex = _uiPanel.Controls.Count + 1;
                button.FlatStyle = FlatStyle.Flat;
                button.ImageAlign = ContentAlignment.MiddleCenter;
                button.BackColor = Color.Gray;
                button.Click += OnCommandButtonClick;
                button.Enabled = button.Command.Enabled;
                _uiPanel.Controls.Add(button);
                _uiTooltip.SetToolTip(button, button.Command.Tooltip);
                _controlWidth += _buttonSize + _marginRight;
            });
        }

        void OnCommandButtonClick(object sender, EventArgs e) {
            IntegrationCommandButton button = sender as IntegrationCommandButton;
            if (button.Enabled) {
                _integration.ProcessCommand(button.Command.Name);
            }
        }
    }
}
