/*
 * Wraps a SerialPort at 9600 baud, 8 data bits, no parity and one stop bit, with a background
 * thread that reads lines and passes each, trimmed, to OnMessage. Start opens the port and starts
 * the reader; Stop ends the loop, joins the thread and closes the port, after which Start can run
 * again. The handler's return value steers the loop: 0 ends reading, any other value continues.
 * IntegrationCOMComm holds one toolbar command's text, tooltip, icon and state flags.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;

namespace Spotter
{
    class IntegrationCOMPort
    {
        /// <summary>
        /// The reader checks this only between reads, so Stop can wait up to the 5 s read timeout.
        /// </summary>
        private bool _stopSerial = false;
        private SerialPort _serialPort = null;
        private Thread _serialThread = null;
        private string _port;
        public event Func<string, int> OnMessage;

        public IntegrationCOMPort(string port)
        {
            _port = port;
        }

        public bool Start()
        {
            // A second Start on a running instance returns false and leaves it untouched.
            if (_serialPort != null)
            {
                return false;
            }

            try
            {
                _stopSerial = false;
                _serialPort = new SerialPort(_port, 9600, Parity.None, 8, StopBits.One);
                // The read timeout makes ReadLine throw TimeoutException after 5 s of silence,
                // which gives the loop a chance to see the stop flag.
                _serialPort.ReadTimeout = 5000;
                _serialPort.WriteTimeout = 5000;
                _serialPort.DtrEnable = true;
                _serialPort.Open();
                _serialThread = new Thread(SerialThread);
                _serialThread.Start();
                return true;
            }
            catch (Exception ex)
            {
                AppConfig.LogException(ex);
                // Closing and clearing on failure lets a later Start try again.
                if (_serialPort != null && _serialPort.IsOpen)
                {
                    _serialPort.Close();
                }
                _serialPort = null;
            }

            return false;
        }

        public void Stop()
        {
            if (_serialPort == null)
            {
                return;
            }
            _stopSerial = true;
            _serialThread.Join();
            _serialPort.Close();
            _serialPort = null;
        }

        public bool SendCommand(string command)
        {
            if (_serialPort == null)
            {
                return false;
            }

            try
            {
                if (!_serialPort.IsOpen)
                {
                    _serialPort.Open();
                }
                // Every command ends in CR LF; a write stalled past 5 s throws, is logged, and
                // gives false.
                _serialPort.Write(command + "\r\n");
                return true;
            }
            catch (Exception ex)
            {
                AppConfig.LogException(ex);
            }

            return false;
        }

        private void SerialThread()
        {
            while (!_stopSerial)
            {
                try
                {
                    string message = _serialPort.ReadLine();
                    // ReadLine splits on "\n", so a device line "OK\r\n" arrives as "OK\r" and
                    // Trim gives "OK". With no handler attached the comparison is false and
                    // reading goes on.
                    if (OnMessage?.Invoke(message.Trim().Replace("\r\n", String.Empty)) == 0)
                    {
                        break;
                    }
                }
                catch (TimeoutException)
                {
                    // Silence is reported as an empty message, so the handler can react to it or
                    // stop the loop.
                    if (OnMessage?.Invoke(String.Empty) == 0)
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Any other error, such as the port being closed, logs and ends the reader
                    // thread.
                    AppConfig.LogException(ex);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Blocking starts false; only the integration sets it while the command runs.
    /// </summary>
    class IntegrationCOMComm : IIntegrationCommand
    {
        public IntegrationCOMComm(string name, string command, bool enabled, string tooltip, Image image)
        {
            Name = name;
            Command = command;
            Tooltip = tooltip;
            Enabled = enabled;
            Image = image;
        }

        public string Command { get; set; }
        public string Name { get; set; }
        public string Tooltip { get; set; }
        public bool Enabled { get; set; }
        public Image Image { get; set; }
        public bool Blocking { get; set; }
    }
}
