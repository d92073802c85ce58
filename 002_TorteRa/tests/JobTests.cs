/*
 * End-to-end tests that drive the real monitor form through MonitorWindow and check what a user
 * sees: the warning without arguments, pings of the server and national host, saved options, stop,
 * start and clear, the log folder, incident posting, ending when the session client is gone, and
 * the tray. The tests must not run in parallel. They share one UI thread, the per-user options
 * file, the registry and the desktop's dialogs. Tests that need other options write the file
 * before creating a form, because the form reads it when built.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorteRa.Tests
{
    public class JobTests
    {
        /// <summary>
        /// With reportIncidents=false, the form creates no incident monitor (see RuleTests), so
        /// tests using this session post nothing.
        /// </summary>
        private static readonly string[] Session = { "localhost", "clientId=4567", "userId=123", "farmName=Farm 01", "reportIncidents=false", "version=4.3", "env=demo" };

        public JobTests()
        {
            // xUnit creates a new instance per test, so deleting the options file here starts
            // every test from the form's defaults, whatever the previous test saved.
            MonitorWindow.Options(null);
        }

        /// <summary>
        /// Logs are named by today's date as yyyyMMdd, an underscore and a host name or "Events",
        /// with a .log extension.
        /// </summary>
        private static string TodaysLog(string folder, string name) => Path.Combine(folder, $"{DateTime.Now:yyyyMMdd}_{name}.log");

        [Fact]
        public void WithoutArgumentsItWarnsAndEnds()
        {
            // The real executable runs under mono with no arguments. Program swallows the
            // ObjectDisposedException of that launch, so the process exits with code 0.
            using (var monitor = Process.Start(new ProcessStartInfo("mono", "TorteRa.exe") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory }))
            {
                // The process cannot exit until its "Monitor de Internet" warning dialog is
                // confirmed with Return. Confirm waits up to 20 s for it.
                MonitorWindow.Confirm("Monitor de Internet");
                Assert.True(monitor.WaitForExit(10000));
                Assert.Equal(0, monitor.ExitCode);
            }
        }

        [Fact]
        public void ItPingsTheServerAndShowsLogsAndSumsUpEachPing()
        {
            using (var window = new MonitorWindow(Session))
            {
                // The form starts hidden even though MonitorWindow calls Show. It is only shown
                // from the tray.
                Assert.False(window.Ui(() => window.Form.Visible));
                // Waiting for two pings ensures that the status texts below come from replies and
                // not from the initial values.
                Assert.True(MonitorWindow.WaitFor(() => window.Sent("summaryPacketsSentTextDominioWeb") >= 2));
                Assert.Equal("Conectado", window.Text("statusConnectionStatusText"));
                Assert.Matches(@"^\d+ms$", window.Text("statusCurrentLatencyText"));
                Assert.Matches(@"^\d+ms$", window.Text("statusAverageLatencyText"));
                // localhost always answers, so no loss is expected in either the status or the
                // summary.
                Assert.Equal("0%", window.Text("statusPacketLossText"));
                Assert.Equal("0 (0%)", window.Text("summaryPacketsLostTextDominioWeb"));
                Assert.NotNull(window.Ui(() => window.Get<PictureBox>("statusCurrentLatencyPictureBox").Image));
                Assert.NotNull(window.Ui(() => window.Get<NotifyIcon>("systemTrayIcon").Icon));
                // The history line must show the reply address, the 32-byte size and a time.
                Assert.Contains(" - Reply from: 127.0.0.1 :bytes = 32 time = ", window.Text("historyTextBoxDominioWeb"));
                // Without the localHost option, the national host is not pinged and its counter
                // stays at 0.
                Assert.Equal("0", window.Text("summaryPacketsSentTextNational"));
                // Each host has its own daily log in the folder that LogManager reports, named
                // after the server passed on the command line.
                var log = TodaysLog(window.Get<LogManager>("logManager").getLogPath(), "localhost");
                Assert.Contains("Reply from: 127.0.0.1", File.ReadAllText(log));
            }
        }

        [Fact]
        public void WithTheNationalOptionTheNationalHostIsPingedToo()
        {
            MonitorWindow.Options("<add key=\"localHost\" value=\"true\"/>");
            using (var window = new MonitorWindow(Session))
            {
                Assert.True(MonitorWindow.WaitFor(() => window.Sent("summaryPacketsSentTextNational") >= 2));
                Assert.Contains("Reply from: 127.0.0.1", window.Text("historyTextBoxNational"));
                var log = TodaysLog(window.Get<LogManager>("logManager").getLogPath(), "www.google.com.br");
                Assert.Contains("Reply from: 127.0.0.1", File.ReadAllText(log));
            }
        }

        [Fact]
        public void SavedOptionsApplyAtOnceAndAreReadBackAtTheNextLaunch()
        {
            // A unique folder keeps this run's log apart from earlier runs.
            var folder = Path.Combine(Path.GetTempPath(), "monitor-logs-" + Guid.NewGuid().ToString("N"));
            using (var window = new MonitorWindow(Session))
            {
                // The window is opened from the tray first, as a user would, before its controls
                // are used.
                window.Open();
                window.Ui(() => window.Get<CheckBox>("optionsUseLocalHostCheckBox").Checked = true);
                window.Ui(() => window.Get<TextBox>("localLogTextBox").Text = folder);
                // BeginInvoke is used instead of Invoke because the click shows a modal "Sucesso"
                // dialog. An Invoke would block the test until that dialog closed, and Confirm
                // could never press Return.
                window.Form.BeginInvoke((Action)(() => window.Get<Button>("saveConfigButton").PerformClick()));
                MonitorWindow.Confirm("Sucesso");

                // Saved options apply at once. National pinging starts and today's log appears in
                // the new folder without a relaunch.
                Assert.True(MonitorWindow.WaitFor(() => window.Sent("summaryPacketsSentTextNational") >= 1));
                Assert.True(MonitorWindow.WaitFor(() => File.Exists(TodaysLog(folder, "localhost"))));
                Assert.Contains("<add key=\"localHost\" value=\"true\"/>", File.ReadAllText(MonitorWindow.UserConfig));
                // Save is disabled right after saving and enabled again by any change of an
                // option.
                Assert.False(window.Ui(() => window.Get<Button>("saveConfigButton").Enabled));
                window.Ui(() => window.Get<CheckBox>("optionsUpdateHistoryCheckBox").Checked = false);
                Assert.True(window.Ui(() => window.Get<Button>("saveConfigButton").Enabled));
            }
            // A second form in the same test must read back both options from the file that the
            // first form wrote.
            using (var window = new MonitorWindow(Session))
            {
                Assert.True(window.Ui(() => window.Get<CheckBox>("optionsUseLocalHostCheckBox").Checked));
                Assert.Equal(folder, window.Text("localLogTextBox"));
            }
        }

        [Fact]
        public void StopStartAndClearHistory()
        {
            MonitorWindow.Options("<add key=\"localHost\" value=\"true\"/>");
            using (var window = new MonitorWindow(Session))
            {
                Assert.True(MonitorWindow.WaitFor(() => window.Sent("summaryPacketsSentTextDominioWeb") >= 1));
                window.Open();
                // Stop resets the status to "Parado", 0ms, 0ms and 0%.
                window.Click("statusStopButton");
                Assert.Equal(new[] { "Parado", "0ms", "0ms", "0%" }, new[] { "statusConnectionStatusText", "statusCurrentLatencyText", "statusAverageLatencyText", "statusPacketLossText" }.Select(window.Text));
                long stoppedAt = window.Sent("summaryPacketsSentTextDominioWeb");
                // An unchanged count after 4.5 s shows the server loop really stopped.
                Thread.Sleep(4500);
                Assert.Equal(stoppedAt, window.Sent("summaryPacketsSentTextDominioWeb"));

                window.Click("statusStartButton");
                Assert.True(MonitorWindow.WaitFor(() => window.Sent("summaryPacketsSentTextDominioWeb") > stoppedAt));
                Assert.Equal("Conectado", window.Text("statusConnectionStatusText"));

                // The click and the reads run in one UI call, so no ping can land between clearing
                // and reading.
                var cleared = window.Ui(() =>
                {
                    window.Get<Button>("clearHistoryButton").PerformClick();
                    return new[] { "summaryPacketsSentTextDominioWeb", "summaryLatencyMaximumTextDominioWeb", "summaryPacketsLostTextNational", "historyTextBoxDominioWeb" }
                        .Select(name => window.Get<Control>(name).Text).ToArray();
                });
                // Every summary shows 0, lost shows "0 (0%)", and the history box is empty.
                Assert.Equal(new[] { "0", "0", "0 (0%)", "" }, cleared);
                // The manager's own history is reset too, not only the labels.
                Assert.Equal(0, window.Get<PingInformationManager>("pingInformationManagerAWS").pingHistory.PacketsSent);

                // Start while both loops run, then Stop: no loop is left running.
                window.Click("statusStartButton");
                // Both the server count and the national count must stay still afterwards.
                window.Click("statusStopButton");
                var sent = new[] { "summaryPacketsSentTextDominioWeb", "summaryPacketsSentTextNational" };
                var stopped = sent.Select(window.Sent).ToArray();
                Thread.Sleep(4500);
                Assert.Equal(stopped, sent.Select(window.Sent));
            }
        }

        [Fact]
        public void OpenLogsCreatesTheFolderAndAsksTheDesktopToOpenIt()
        {
            var folder = Path.Combine(Path.GetTempPath(), "monitor-open-" + Guid.NewGuid().ToString("N"));
            // autoStart=false keeps pinging off. localLog points at a folder that does not exist
            // yet.
            MonitorWindow.Options($"<add key=\"autoStart\" value=\"false\"/><add key=\"localLog\" value=\"{folder}\"/>");
            using (var window = new MonitorWindow(Session))
            {
                window.Open();
                // The click is posted for the same reason as the save click: the error dialog it
                // shows is modal.
                window.Form.BeginInvoke((Action)(() => window.Get<Button>("statusOpenLogsButton").PerformClick()));
                // Mono has no desktop opener for folders here, so its refusal is shown.
                MonitorWindow.Confirm("Error");
                // The folder is created even though opening it failed.
                Assert.True(Directory.Exists(folder));
            }
        }

        [Fact]
        public void AnOutageOfTheServerIsLoggedAndPostedAsAnIncident()
        {
            // The intake stub appends each incident it receives to this file. The path is relative
            // to the test's working directory.
            const string intake = "../../../../../stubs/out/intake.log";
            // A unique farm name picks out this run's incident among those that earlier runs left
            // in the intake file.
            var farm = "Farm " + Guid.NewGuid().ToString("N");
            // The .invalid domain never resolves. reportIncidents=true with env=demo makes the
            // form watch for outages and report them.
            using (var window = new MonitorWindow("unreachable.invalid", "clientId=77", "userId=8", "farmName=" + farm, "reportIncidents=true", "version=4.3", "env=demo"))
            {
                var events = TodaysLog(window.Get<LogManager>("logManager").getLogPath(), "Events");
                // Up to 60 s is allowed for the outage window to pass and the post to reach the
                // stub.
                Assert.True(MonitorWindow.WaitFor(() => File.Exists(intake) && File.ReadAllText(intake).Contains("\"FarmName\":\"" + farm + "\""), 60));
                var incident = File.ReadLines(intake).Last(l => l.Contains(farm));
                Assert.Contains("\"Server\":\"unreachable.invalid\"", incident);
                Assert.Contains("\"ClientId\":\"77\"", incident);
                Assert.Contains("\"Environment\":\"demo\"", incident);
                // For a name that does not resolve, the incident carries an empty route.
                Assert.Contains("\"Route\":[]", incident);
                var logged = File.ReadAllText(events);
                Assert.Contains("\"Server\":\"unreachable.invalid\"", logged);
                // The Events log holds the incident and the outcome line with the stub's 202
                // answer.
                Assert.Contains("Datadog: 202 incident sent", logged);
            }
        }

        [Fact]
        public void ItEndsOnceTheSessionClientHasBeenGoneForTwoMinutes()
        {
            var client = Process.Start(new ProcessStartInfo("../../../../../stubs/out/client/SessionClient.exe") { UseShellExecute = false });
            using (var window = new MonitorWindow(Session))
            {
                // With the session client running, a last session three minutes old must not end
                // the form.
                window.Ui(() => window.Set("lastActiveSession", DateTime.Now.AddMinutes(-3)));
                Thread.Sleep(2500);
                Assert.False(window.Ended(0));
                client.Kill();
                client.WaitForExit();
                // 1.9 minutes leaves 6 s before the two-minute limit. So the form is still up
                // after 2.5 s and must end within the 10 s wait.
                window.Ui(() => window.Set("lastActiveSession", DateTime.Now.AddMinutes(-1.9)));
                Thread.Sleep(2500);
                Assert.False(window.Ended(0));
                Assert.True(window.Ended(10000));
            }
        }

        [Fact]
        public void WithoutTheClientRegisteredItWatchesAppControllerWithoutAnError()
        {
            var appController = Path.Combine(Path.GetTempPath(), "AppController");
            // The stub client is copied under the name AppController so that a process of that
            // name runs.
            File.Copy("../../../../../stubs/out/client/SessionClient.exe", appController, true);
            var client = Process.Start(new ProcessStartInfo(appController) { UseShellExecute = false });
            // The Client value is removed from the 64-bit LocalMachine view and restored in
            // finally, so the machine's registration survives a failed assert.
            using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).CreateSubKey(@"SOFTWARE\WOW6432Node\GraphOn\AppController"))
            {
                var registered = key.GetValue("Client");
                key.DeleteValue("Client");
                var window = new MonitorWindow(Session);
                try
                {
                    window.Ui(() => window.Set("lastActiveSession", DateTime.Now.AddMinutes(-3)));
                    Thread.Sleep(2500);
                    // No visible window titled exactly "Error" may appear. With AppController
                    // running, the form stays up though the last session is three minutes old.
                    Assert.Equal("", MonitorWindow.Xdotool("search --onlyvisible --name ^Error$").Trim());
                    Assert.False(window.Ended(0));
                }
                finally
                {
                    key.SetValue("Client", registered);
                    client.Kill();
                    // The form is disposed last, after the registry and the client are restored.
                    window.Dispose();
                }
            }
        }

        [Fact]
        public void TheWindowOpensFromTheTrayHidesToItAndTheTrayClosesIt()
        {
            using (var window = new MonitorWindow(Session))
            {
                // Visible here means shown and not minimized.
                Func<bool> visible = () => window.Ui(() => window.Form.Visible && window.Form.WindowState == FormWindowState.Normal);
                window.Ui(() => window.Get<ToolStripMenuItem>("systemTrayRightMenuItemOpen").PerformClick());
                Assert.True(visible());
                // The close button only hides the form to the tray; it does not end it.
                window.Click("closeAppButton");
                Assert.False(window.Ui(() => window.Form.Visible));
                Assert.False(window.Ended(500));
                // A Windows shutdown is not cancelled, unlike a close from the button.
                var shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
                window.Call("OnFormClosing", shutdown);
                Assert.False(shutdown.Cancel);

                // A left double-click on the tray icon shows the window again.
                window.Call("SystemTrayIcon_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(visible());
                // Close in the tray menu ends the form for good within 10 s.
                window.Ui(() => window.Get<ToolStripMenuItem>("systemTrayRightMenuItemClose").PerformClick());
                Assert.True(window.Ended(10000));
            }
        }
    }
}
