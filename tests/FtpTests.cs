using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Spotter.Tests
{
    /// <summary>
    /// Connections, uploads and analytics from the publish dialog, against the local FTP server
    /// that check.sh starts (its address, throw-away user and served folder come in SPOTTER_FTP_*).
    /// </summary>
    public class FtpTests
    {
        private static string Env(string name) => Environment.GetEnvironmentVariable("SPOTTER_FTP_" + name);

        private static T Find<T>(Control parent, string name) where T : Control => parent.Controls.Find(name, true).OfType<T>().Single();

        /// <summary>
        /// The publish dialog of a project of three frames that publishes to a new folder as
        /// "demo", with no browser and no Trial notice; shown, with nothing picked to upload to.
        /// </summary>
        private static PublishForm ShowPublishForm(Project project, string viewName = "demo")
        {
            AppConfig.CONFIG.ShowTrialWarning = false;
            project.PublishPath = Path.Combine(TestProjects.NewFolder(), "web");
            project.ViewName = viewName;
            project.LaunchLocalBrowser = false;
            project.LaunchRemoteBrowser = false;
            PublishForm form = new PublishForm(project, false);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ConnectionTestSucceedsAndTellsAWrongPassword()
        {
            ConnectionFTP connection = new ConnectionFTP { Host = Env("HOST"), Port = Env("PORT"), UserName = Env("USER"), Password = Env("PASSWORD") };
            Assert.Equal("Connection established successfully.", connection.Test());
            connection.Password += "x";
            Assert.Equal("Code: 530 Message: Authentication failed.", connection.Test());
        }

        [Fact]
        public void SavedConnectionKeepsItsPasswordOutOfTheSettingsFile()
        {
            ConnectionFTP connection = new ConnectionFTP { Alias = "Kept", Host = Env("HOST"), Port = Env("PORT"), UserName = Env("USER"), Password = "open sesame", InitFolder = "kept" };
            AppConfig.CONFIG.Connections.Add(connection.Alias, connection);
            AppConfig.CONFIG.WriteAppConfig();
            AppConfig.CONFIG.Connections.Remove(connection.Alias);

            string settings = File.ReadAllText(AppConfig.GetConfigFilePath());
            ConnectionFTP read = new ConnectionFTP();
            read.LoadFromXml(XDocument.Parse(settings).Descendants("connection").Single(c => c.Element("alias").Value == "Kept"));

            Assert.DoesNotContain("open sesame", settings);
            Assert.Equal("open sesame", read.Password);
        }

        [Fact]
        public void ConnectionTestThatEndsAfterTheDialogClosedIsLetGo()
        {
            // A server that takes the connection and answers only once the dialog is closed.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            using (PublishForm form = ShowPublishForm(TestProjects.NewProject(3)))
            {
                Find<Button>(form, "_uiAddConnectionBtn").PerformClick();
                Find<TextBox>(form, "_uiHostEdit").Text = "127.0.0.1";
                Find<TextBox>(form, "_uiPortEdit").Text = ((IPEndPoint)server.LocalEndpoint).Port.ToString();
                Find<TextBox>(form, "_uiUserEdit").Text = "me";
                ConnectionFTPControl editor = Find<ConnectionFTPControl>(form, "_uiConnectionControl");
                typeof(ConnectionFTPControl).GetMethod("OnTestConnLblLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { editor, null });
                TestProjects.PumpUntil(() => server.Pending(), seconds: 5);
                AppConfig.CONFIG.Connections.Remove("FTP");
            }
            Assert.True(server.Pending());
            using (TcpClient peer = server.AcceptTcpClient())
            using (StreamReader reader = new StreamReader(peer.GetStream()))
            using (StreamWriter writer = new StreamWriter(peer.GetStream()) { AutoFlush = true })
            {
                // The login is refused, and QUIT is answered, after which the client hangs up.
                peer.ReceiveTimeout = 10000;
                writer.Write("220 Ready\r\n");
                for (string line; (line = reader.ReadLine()) != null; )
                    writer.Write(line.StartsWith("QUIT") ? "221 Bye\r\n" : "530 Not logged in\r\n");
            }
            TestProjects.PumpUntil(() => false, seconds: 2);
            server.Stop();
        }

        /// <summary>
        /// A connection added and filled in the dialog becomes the project's, and the publish goes
        /// up under its remote path; assets only leaves the page and the viewer out, and a file
        /// name longer than the status line holds is shown whole there.
        /// </summary>
        [Theory]
        [InlineData(false, "demo")]
        [InlineData(true, "demo")]
        [InlineData(false, "a-view-named-at-more-length-than-the-status-line-holds")]
        public void PublishUploadsUnderTheRemotePath(bool assetsOnly, string viewName)
        {
            Project project = TestProjects.NewProject(3);
            string remotePath = Guid.NewGuid().ToString("N");
            string shown;
            using (PublishForm form = ShowPublishForm(project, viewName))
            {
                Find<Button>(form, "_uiAddConnectionBtn").PerformClick();
                Find<TextBox>(form, "_uiHostEdit").Text = Env("HOST");
                Find<TextBox>(form, "_uiPortEdit").Text = Env("PORT");
                Find<TextBox>(form, "_uiUserEdit").Text = Env("USER");
                Find<TextBox>(form, "_uiPswEdit").Text = Env("PASSWORD");
                Find<TextBox>(form, "_uiFolderEdit").Text = remotePath;
                Find<CheckBox>(form, "_uiAssetsOnlyCheck").Checked = assetsOnly;
                shown = TestProjects.PumpUntil(() => true, start: () => Find<Button>(form, "_uiPublishBtn").PerformClick());
            }

            Assert.Null(shown);
            ConnectionFTP connection = (ConnectionFTP)AppConfig.CONFIG.Connections[project.ActiveConnection];
            // Taken out again, so the app config that the main window's tests write and read back
            // stays as it was.
            AppConfig.CONFIG.Connections.Remove(project.ActiveConnection);
            Assert.Equal(remotePath, connection.InitFolder);
            string remote = Path.Combine(Env("ROOT"), remotePath);
            foreach (string file in new[] { viewName + ".xml", "images/frame02.jpg" })
                Assert.Equal(File.ReadAllBytes(Path.Combine(project.PublishPath, file)), File.ReadAllBytes(Path.Combine(remote, file)));
            Assert.Equal(!assetsOnly, File.Exists(Path.Combine(remote, viewName + ".html")));
            Assert.Equal(!assetsOnly, File.Exists(Path.Combine(remote, "viewer", "spotviewer.js")));
        }

        [Fact]
        public void AnalyticsOptionsReachThePublishedPage()
        {
            Project project = TestProjects.NewProject(3);
            using (PublishForm form = ShowPublishForm(project))
            {
                // The options dialog is modal: a timer fills it in and clicks Ok.
                Timer fill = new Timer { Interval = 50 };
                fill.Tick += (sender, e) =>
                {
                    AnalyticsOptionsForm dialog = Application.OpenForms.OfType<AnalyticsOptionsForm>().FirstOrDefault();
                    if (dialog == null)
                        return;
                    fill.Stop();
                    Find<CheckBox>(dialog, "_uiEnableGACheck").Checked = true;
                    Find<CheckBox>(dialog, "_uiAddScriptCheck").Checked = true;
                    Find<TextBox>(dialog, "_uiTrackingIdEdit").Text = "G-TEST123";
                    Find<Button>(dialog, "_uiOkBtn").PerformClick();
                };
                fill.Start();
                Find<Button>(form, "_uiAnalyticsBtn").PerformClick();
                fill.Dispose();
                Find<Button>(form, "_uiPublishBtn").PerformClick();
            }

            string page = File.ReadAllText(Path.Combine(project.PublishPath, "demo.html"));
            Assert.Contains("rotator.settings.eventTrackingAlias = 'demo';", page);
            Assert.Contains("gtag('config', 'G-TEST123');", page);
        }
    }
}
