using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Spotter.Tests
{
    /// <summary>
    /// The turntable integration in its toolbar, as the main window hosts it, against the device
    /// stand-in stubs/turntable/turntable.py. Mono opens the stand-in's pseudo-terminal only with
    /// stubs/turntable/ptyfix.so preloaded.
    /// </summary>
    public class IntegrationTests
    {
        [Fact]
        public void TriggerFirstShakesHandsSendsItsLineAndTheCommandsComeBack()
        {
            using (Turntable turntable = new Turntable())
            {
                Dictionary<string, IntegrationCommandButton> buttons = turntable.OpenToolbar();

                // Every command waits for the handshake; after it, Trigger's line goes out and
                // its own short wait gives the commands back.
                turntable.Integration.ProcessCommand("Trigger");
                Application.DoEvents();
                Assert.False(buttons["Auto"].Enabled);
                TestProjects.PumpUntil(() => buttons["Auto"].Enabled, seconds: 5);

                Assert.Equal(new[] { "> HI OBLANIX|", "< HI WEBREMOTE|", "> TT360,36,|", "> TTS0,|" }, turntable.Lines);
                Assert.True(buttons.Values.All(b => b.Enabled == (b.Command.Name != "Reset") && !b.Blocking));
            }
        }

        [Fact]
        public void AutoSendsItsLineBlocksAndComesBackOnTheCompletionReply()
        {
            using (Turntable turntable = new Turntable())
            {
                Dictionary<string, IntegrationCommandButton> buttons = turntable.OpenToolbar();

                // A move runs marked as blocking, with only Reset on, until the completion reply.
                turntable.Integration.ProcessCommand("Auto");
                TestProjects.PumpUntil(() => buttons["Reset"].Enabled, seconds: 5);
                Assert.True(buttons["Auto"].Blocking);
                Assert.False(buttons["Next"].Enabled);

                TestProjects.PumpUntil(() => buttons["Auto"].Enabled, seconds: 5);
                Assert.Equal(new[] { "> HI OBLANIX|", "< HI WEBREMOTE|", "> TT360,36,|", "> TT360,36,1000,|", "< ###|" }, turntable.Lines);
                Assert.False(buttons["Reset"].Enabled);
                Assert.False(buttons["Auto"].Blocking);
            }
        }

        [Fact]
        public void APortThatDoesNotAnswerGivesTheCommandsBackAfterTheTimeoutWithAnError()
        {
            using (Turntable turntable = new Turntable("--silent"))
            {
                Dictionary<string, IntegrationCommandButton> buttons = turntable.OpenToolbar();

                turntable.Integration.ProcessCommand("Next");
                Application.DoEvents();
                Assert.False(buttons["Next"].Enabled);
                // The handshake times out after 5 s; the toolbar shows the error as a message.
                string shown = TestProjects.PumpUntil(() => false, seconds: 8);

                Assert.Equal("Cannot send integration command.", shown);
                Assert.True(buttons["Next"].Enabled);
                Assert.Equal(new[] { "> HI OBLANIX|" }, turntable.Lines);
            }
        }

        /// <summary>
        /// The stand-in on a port of its own, set as the saved port, and the integration on it.
        /// </summary>
        private sealed class Turntable : IDisposable
        {
            private readonly Process _process;
            private readonly List<string> _lines = new List<string>();
            private Form _form;
            private IntegrationControl _toolbar;

            public Turntable(string options = "")
            {
                Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? string.Empty).Contains("ptyfix"), "Run the tests with LD_PRELOAD naming stubs/turntable/ptyfix.so.");
                string script = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(script, "stubs", "turntable", "turntable.py")))
                    script = Path.GetDirectoryName(script.TrimEnd(Path.DirectorySeparatorChar));
                string port = Path.Combine(TestProjects.NewFolder(), "turntable");

                _process = new Process();
                _process.StartInfo = new ProcessStartInfo("python3", string.Format("\"{0}\" \"{1}\" --move-seconds 0.5 {2}", Path.Combine(script, "stubs", "turntable", "turntable.py"), port, options))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                };
                _process.OutputDataReceived += (sender, e) => { lock (_lines) if (e.Data != null) _lines.Add(e.Data); };
                _process.Start();
                _process.BeginOutputReadLine();
                // The first line says the port is linked; the rest are the lines it read and sent.
                TestProjects.PumpUntil(() => Lines != null, seconds: 5);

                AppConfig.CONFIG.Integrations.Remove("Oblanix");
                AppConfig.CONFIG.Integrations.Add("Oblanix", new IntegrationCOMConfig("Oblanix") { Port = port });
                Integration = new IntegrationCOMOblanix();
            }

            public IntegrationCOMOblanix Integration { get; private set; }

            public string[] Lines
            {
                get { lock (_lines) return _lines.Count > 0 ? _lines.Skip(1).ToArray() : null; }
            }

            /// <summary>
            /// The toolbar on a shown window, its buttons by command name.
            /// </summary>
            public Dictionary<string, IntegrationCommandButton> OpenToolbar()
            {
                _form = new Form { Width = 600, Height = 200 };
                _toolbar = new IntegrationControl();
                _form.Controls.Add(_toolbar);
                _form.Show();
                _toolbar.SetIntegration(Integration);
                return _toolbar.Controls[0].Controls.OfType<IntegrationCommandButton>().ToDictionary(b => b.Command.Name);
            }

            public void Dispose()
            {
                // The stand-in goes first: the port's reader then reads end-of-file at once, so
                // closing the port does not wait out the read timeout. As in the main window, the
                // toolbar lets go of the integration before it is destroyed.
                _process.Kill();
                _process.WaitForExit();
                _toolbar.Reset();
                Integration.Destroy();
                AppConfig.CONFIG.Integrations.Remove("Oblanix");
                _form.Close();
            }
        }
    }
}
