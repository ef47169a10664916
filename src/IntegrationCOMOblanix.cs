/*
 * Drives a device on a serial port from a list of toolbar commands. ProcessCommand formats each
 * command from the shared config and sends it through InitPortAndRun, which opens the port lazily
 * and first runs a connect handshake; the connect reply sends a semi-auto configuration and then
 * replays the queued command. While a command runs, the other commands are disabled and listeners
 * are told through OnUpdateCommands. They come back on a command-complete reply, after 1 s for a
 * camera trigger, or after 5 s if the handshake gets no answer. Failures are reported through
 * OnError instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Threading;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Spotter
{
    class IntegrationCOMOblanix : IIntegration, IXmlPersist
    {
        private List<IIntegrationCommand> _commands;
        /// <summary>
        /// Read by EnableCommands to mark which command shows as Blocking; Reset never overwrites
        /// it.
        /// </summary>
        private string _lastCommand = String.Empty;
        private IntegrationCOMConfig _config;
        private IntegrationCOMPort _port;
        /// <summary>
        /// Set only by the connect reply and cleared only by ResetPort.
        /// </summary>
        private bool _oblanixReady;
        /// <summary>
        /// Each InitPortAndRun call overwrites this, so only the most recent command is replayed
        /// after the handshake.
        /// </summary>
        private Action _queuedCommand;
        public event Action<string> OnUpdateCommands;
        public event Action<string> OnError;

        private const string ERROR_MSG_CANNOT_SEND_COMMAND = "Cannot send integration command.";
        private const string ERROR_MSG_CANNOT_START_PORT = "Configured port cannot be used.";

        public IntegrationCOMOblanix()
        {
            // The config is shared through AppConfig under the alias "Oblanix". If it is missing,
            // it is created and registered so the settings form edits the stored instance.
            if (!AppConfig.CONFIG.Integrations.TryGetValue("Oblanix", out _config))
            {
                _config = new IntegrationCOMConfig("Oblanix");
                AppConfig.CONFIG.Integrations.Add(_config.Alias, _config);
            }
            // Without a configured port the four device commands start disabled; Settings always
            // starts enabled and Reset starts disabled.
            bool activeCommands = !String.IsNullOrEmpty(_config.Port);
            // The Command values stored here are not what gets sent; ProcessCommand formats from
            // _config fields at the moment of sending.
            _commands = new List<IIntegrationCommand>
            {
                new IntegrationCOMComm("Auto", _config.PORT_MSG_START_FULL_AUTO, activeCommands, "Start full auto", Properties.Resources.integr_play),
                new IntegrationCOMComm("TriggerNext", _config.PORT_MSG_TRIGGER_CAM_AND_NEXT, activeCommands, "Trigger camera and go to next frame", Properties.Resources.integr_trigger_next),
                new IntegrationCOMComm("Next", _config.PORT_MSG_NEXT, activeCommands, "Go to next frame", Properties.Resources.integr_next_frame),
                new IntegrationCOMComm("Trigger", _config.PORT_MSG_TRIGGER_CAM, activeCommands, "Trigger camera", Properties.Resources.integr_trigger),
                new IntegrationCOMComm("Settings", String.Empty, true, "Settings", Properties.Resources.integr_config),
                new IntegrationCOMComm("Reset", String.Empty, false, "Reset current operation", Properties.Resources.integr_reset)
            };
        }

        public List<IIntegrationCommand> GetCommands()
        {
            return _commands;
        }

        public void ProcessCommand(string name)
        {
            // Handled before _lastCommand is assigned, so EnableCommands(true) clears Blocking on
            // the command that was running. Reset only restores button state and sends nothing to
            // the port.
            if (name == "Reset")
            {
                EnableCommands(true);
                EnableResetCommand(false);
                return;
            }

            _lastCommand = name;
            switch (_lastCommand)
            {
                case "Auto":
                    InitPortAndRun(() =>
                    {
                        // The template receives Degrees, Frames and Delay as arguments 0, 1 and 2.
                        if (!_port.SendCommand(String.Format(_config.PORT_MSG_START_FULL_AUTO, _config.Degrees, _config.Frames, _config.Delay)))
                        {
                            SetError(ERROR_MSG_CANNOT_SEND_COMMAND);
                        }
                    });
                    break;
                case "TriggerNext":
                    InitPortAndRun(() =>
                    {
                        if (!_port.SendCommand(String.Format(_config.PORT_MSG_TRIGGER_CAM_AND_NEXT, _config.Delay)))
                        {
                            SetError(ERROR_MSG_CANNOT_SEND_COMMAND);
                        }
                    });
                    break;
                case "Next":
                    InitPortAndRun(() =>
                    {
                        if (!_port.SendCommand(_config.PORT_MSG_NEXT))
                        {
                            SetError(ERROR_MSG_CANNOT_SEND_COMMAND);
                        }
                    }); 
                    break;
                case "Trigger":
                    // Passing false makes the wait a 1 s timer, because a camera trigger gets no
                    // completion reply awaited here.
                    InitPortAndRun(() =>
                    {
                        if (!_port.SendCommand(_config.PORT_MSG_TRIGGER_CAM))
                        {
                            SetError(ERROR_MSG_CANNOT_SEND_COMMAND);
                        }
                    }, false);
                    break;
                case "Settings":
                    // ResetPort is handed to the dialog as a callback, so the open port can be
                    // dropped from there.
                    IntegrationCOMForm form = new IntegrationCOMForm(_config, ResetPort);
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // OK re-enables every non-Reset command, whether or not a port is now
                        // configured.
                        EnableCommands(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// With a port whose handshake is done, the callback runs at once. Before the handshake
        /// only the connect request is sent, and the connect reply runs the last command queued,
        /// as on a ready port.
        /// </summary>
        private void InitPortAndRun(Action commandCallback, bool waitMoveComplete = true)
        {
            // Stored before any check, so the connect reply can replay this exact call; on replay
            // _oblanixReady is true and the callback runs. Trace for a first "Next": no port, so
            // one is created, the connect request is sent and commands wait; the reply sets the
            // flag, sends the semi-auto config, replays, sends the next-frame message and enables
            // Reset until the complete reply.
            _queuedCommand = () => InitPortAndRun(commandCallback, waitMoveComplete);
            if (_port != null)
            {
                if (_oblanixReady)
                {
                    commandCallback();
                }
                else if (!_port.SendCommand(_config.PORT_MSG_CONNECT_REQ))
                {
                    SetError(ERROR_MSG_CANNOT_SEND_COMMAND);
                    return;
                }
                DisableCommandsAndWait(waitMoveComplete);
            }
            else
            {
                IntegrationCOMPort port = new IntegrationCOMPort(_config.Port);
                // The handler runs on the port's reader thread, and the timers fire on pool
                // threads, so OnUpdateCommands and OnError can be raised off the UI thread.
                port.OnMessage += message =>
                {
                    if (message == _config.PORT_REPLY_CONNECT_OK)
                    {
                        _oblanixReady = true;
                        if (!_port.SendCommand(String.Format(_config.PORT_MSG_SEMI_AUTO_CONFIG, _config.Degrees, _config.Frames)))
                        {
                            SetError(ERROR_MSG_CANNOT_SEND_COMMAND);
                        }
                        else
                        {
                            _queuedCommand();
                        }
                    }

                    // Any completion reply re-enables all commands, whichever command was sent.
                    if (message == _config.PORT_REPLY_COMMAND_COMPLETE)
                    {
                        EnableCommands(true);
                        EnableResetCommand(false);
                    }

                    // A non-zero return keeps the port's read loop running; 0 would end it.
                    return 1;
                };
                // If a start or send fails, _port is left empty, so the next command tries to
                // create it again.
                if (!port.Start())
                {
                    port.Stop();
                    SetError(ERROR_MSG_CANNOT_START_PORT);
                    return;
                }

                // Assigned before the connect request, because the reply handler, which may run
                // at once, sends through _port.
                _port = port;
                if (!port.SendCommand(_config.PORT_MSG_CONNECT_REQ))
                {
                    // ResetPort stops the reader thread and clears the ready flag, so the next
                    // command starts from a fresh port.
                    ResetPort();
                    SetError(ERROR_MSG_CANNOT_SEND_COMMAND);
                    return;
                }
                DisableCommandsAndWait(waitMoveComplete);
            }
        }

        private void DisableCommandsAndWait(bool waitMoveFinish = true)
        {
            EnableCommands(false);
            // Before the handshake the 5 s timeout guards the wait; for a trigger a 1 s timer
            // re-enables; for moving commands only Reset is enabled and the rest wait for the
            // completion reply.
            if (!_oblanixReady)
            {
                WaitOblanixReady();
            }
            else if (!waitMoveFinish)
            {
                WaitNonMoveCommand();
            }
            else
            {
                EnableResetCommand(true);
            }
        }

        private void WaitOblanixReady()
        {
            Timer waitTimer = new Timer();
            // System.Timers.Timer repeats by default, so the handler disables it to fire once.
            waitTimer.Elapsed += new ElapsedEventHandler((source, e) =>
            {
                // Re-enables, with an error, only if no connect reply came within 5 s. Otherwise
                // the queued command's own wait does it.
                if (!_oblanixReady)
                {
                    EnableCommands(true);
                    SetError(ERROR_MSG_CANNOT_SEND_COMMAND);
                }
                waitTimer.Enabled = false;
            });
            waitTimer.Interval = 5000;
            waitTimer.Enabled = true;
        }

        private void WaitNonMoveCommand()
        {
            Timer waitTimer = new Timer();
            waitTimer.Elapsed += new ElapsedEventHandler((source, e) =>
            {
                EnableCommands(true);
                waitTimer.Enabled = false;
            });
            waitTimer.Interval = 1000;
            waitTimer.Enabled = true;
        }

        /// <summary>
        /// The null check makes repeated calls harmless; Stop waits for the reader thread to end.
        /// </summary>
        private void ResetPort()
        {
            if (_port != null)
            {
                _port.Stop();
                _port = null;
                _oblanixReady = false;
            }
        }

        private void EnableCommands(bool enable)
        {
            // Reset is left alone here; EnableResetCommand sets it separately.
            _commands.ForEach(command =>
            {
                if (command.Name != "Reset")
                {
                    // The running command shows as Blocking while disabled and is cleared on
                    // re-enable; Settings is never marked.
                    if (command.Name == _lastCommand && command.Name != "Settings")
                    {
                        command.Blocking = !enable;
                    }
                    command.Enabled = enable;
                }
            });
            SetUpdateCommands();
        }

        private void EnableResetCommand(bool enable)
        {
            _commands.ForEach(command =>
            {
                if (command.Name == "Reset")
                {
                    command.Enabled = enable;
                }
            });
            SetUpdateCommands();
        }

        private void SetUpdateCommands()
        {
            // The empty string carries no data; listeners re-read GetCommands.
            OnUpdateCommands?.Invoke(String.Empty);
        }

        private void SetError(string error)
        {
            OnError?.Invoke(error);
        }

        public void Destroy()
        {
            ResetPort();
        }
        public void FixResourcePath(string projectPath)
        {
        }

        /// <summary>
        /// The persistence hooks do nothing here; settings live in the shared AppConfig entry.
        /// </summary>
        public void LoadFromXml(XElement xmlParent)
        {
        }

        public void SaveToXml(XmlDocument xmlDocument, XmlElement xmlParent)
        {
        }
    }
}
