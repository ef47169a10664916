/*
 * Starts the local web server, creates the main form and attaches it to the macOS application
 * delegate, then runs the WinForms message loop. After the form closes, it stops the server and
 * terminates the native application.
 */
using AppKit;
using Foundation;
using System;
using System.Windows.Forms;

namespace Spotter
{
    public static class Program
    {
        private static LocalWebServer _webServer = null;

        /// <summary>
        /// Returns null until Main has created the server.
        /// </summary>
        public static LocalWebServer getLocalServer()
        {
            return _webServer;
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Always empty here, so the form starts without a file; files requested through the OS
            // arrive via ApplicationDelegate.OpenFile.
            string fileToOpen = string.Empty;

            _webServer = new LocalWebServer();
            _webServer.Start();


            SpotterForm form = new SpotterForm(fileToOpen);

            NSApplication nsApplication = NSApplication.SharedApplication;
            // Set before Application.Run, so OpenFile requests handled during the message loop are
            // routed to this form.
            nsApplication.Delegate = new ApplicationDelegate(form);   


            Application.Run(form);

            // when user closes main window spotteform, server is stopped and app terminated
            if (_webServer != null)
            {
                _webServer.Stop();
            }

            Terminate();

        } //Main()



		private static void Terminate()
		{
            NSApplication.SharedApplication.Terminate(NSApplication.SharedApplication);
		}


	}
}
