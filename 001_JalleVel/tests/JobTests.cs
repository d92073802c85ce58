/*
 * End-to-end tests that drive the plug-in through the Plugin helpers, either in this process with
 * Plugin.Run or as a separate mono process with Plugin.Start. Each test makes a fresh URL on the
 * test endpoint and puts there the answer the portal would give. It then runs the plug-in with a
 * base64 request naming that URL and reads back the replies posted to it, or the part of today's
 * log written after a mark taken before the run. Test parallelization is disabled for the assembly
 * because tests share the daily log file, process-wide environment variables, a registry value and
 * processes found by name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalleVel.Tests
{
    public class JobTests
    {
        /// <summary>
        /// The test only requires the posted ErrorMessage to begin with this text, so anything
        /// appended after it does not affect the result.
        /// </summary>
        private const string StartFailure = "Não foi possível iniciar a aplicação.";

        /// <summary>
        /// This is the path where the downloaded setup for a version is expected. The download
        /// tests delete it first, so its existence afterwards shows that this run downloaded it.
        /// </summary>
        private static string Setup(string version) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Fenralin Web Plugin", "JalreDex", "update", $"dominioweb_plugin_setup_{version}.exe");

        [Fact]
        public async Task NoArgumentIsLoggedAndNothingIsPosted()
        {
            // This is the length of today's log before the run. Only the text after it is
            // searched, so lines from earlier tests cannot satisfy the assertion.
            int mark = Plugin.Log.Length;
            // With no arguments at all, Run reports false.
            Assert.False(await Plugin.Run());
            Assert.Contains("Exiting: missing arguments.", Plugin.Log.Substring(mark));
        }

        [Fact]
        public async Task ExitAnswerIsRepliedAfterTheVersion()
        {
            var url = Plugin.NewUrl();
            // The portal's answer to the version reply is Action 100.
            Plugin.Answer(url, new { Action = 100 });
            Assert.True(await Plugin.Run(Plugin.Argument(url)));
            var replies = Plugin.Replies(url);
            // Replies are read in the order they were posted: the version reply with Action 1
            // comes first, then the reply with the answered Action 100.
            Assert.Equal(new[] { 1, 100 }, replies.Select(r => (int)r["Action"]));
            // The first reply carries the RequestID that Argument puts in every request, and the
            // plug-in version 4.3.
            Assert.Equal("req-1", (string)replies[0]["RequestID"]);
            Assert.Equal("4.3", (string)replies[0]["Version"]);
        }

        [Fact]
        public async Task StartApplicationStartsTheClientTheKeepAliveAndTheMonitor()
        {
            // This kills programs left from earlier runs, so the monitor lookup below can only
            // find the one this run starts.
            Plugin.Kill("TorteRa", "RalnoTia", "SessionClient");
            var record = Path.GetTempFileName();
            // Environment variables set here are inherited by the programs the plug-in starts. The
            // record file is read afterwards for the command lines they were started with.
            Environment.SetEnvironmentVariable("STUB_RECORD", record);
            Environment.SetEnvironmentVariable("STUB_SECONDS", "20");
            var url = Plugin.NewUrl();
            // The password and the farm name contain double quotes, to show how each launched
            // command line carries them.
            Plugin.Answer(url, new
            {
                Action = 2, InstanceHost = "localhost", Username = "ana", Password = "s3\"cret", ClientId = 45, UserId = 7,
                FarmName = "Farm \"01\"", ClientPublicIp = "203.0.113.9", SendInternetMonitorDataToDatadog = true
            });
            try
            {
                Assert.True(await Plugin.Run(Plugin.Argument(url)));
                Assert.Equal(new[] { 1, 2 }, Plugin.Replies(url).Select(r => (int)r["Action"]));
                var started = File.ReadAllLines(record);
                // The remote client gets host, port 443, the JalvaVia path, auto-reconnect and the
                // credentials, with the password's quote kept as given.
                Assert.Contains(started, l => l.EndsWith("SessionClient.exe -h localhost -hp 443 -a C:\\Dominio\\JalvaVia\\JalvaVia.exe -ac all -autoreconnect:30 -u ana -p s3\"cret"));
                Assert.Contains(started, l => l.EndsWith("RalnoTia/RalnoTia.exe"));
                string[] commandLine = null;
                // The monitor is started asynchronously, so /proc/<pid>/cmdline is polled up to 50
                // times at 100 ms, about 5 s, for the process whose arguments include clientId=45.
                // Splitting on NUL gives argv. Skip(1) drops argv[0], and the empty string after
                // the final NUL is removed.
                for (int i = 0; i < 50 && commandLine == null; i++, Thread.Sleep(100))
                    commandLine = Plugin.Processes("TorteRa").Select(p => File.ReadAllText($"/proc/{p.Id}/cmdline").Split('\0'))
                        .FirstOrDefault(a => a.Contains("clientId=45"))?.Skip(1).Where(a => a.Length > 0).ToArray();
                // The monitor gets the host followed by key=value words. The farm name arrives as
                // one argument without its quotes, and env=local follows from the portal-local
                // host.
                Assert.Equal(new[] { "localhost", "clientId=45", "userId=7", "farmName=Farm 01", "clientPublicIp=203.0.113.9", "reportIncidents=true", "version=4.3", "env=local" }, commandLine);
            }
            finally
            {
                // This runs in finally, so the started programs are stopped even when an assertion
                // fails and cannot affect later tests.
                Plugin.Kill("TorteRa", "RalnoTia", "SessionClient");
            }
        }

        [Fact]
        public async Task WithoutTheClientRegisteredTheStartFailureIsPosted()
        {
            var url = Plugin.NewUrl();
            Plugin.Answer(url, new { Action = 2, InstanceHost = "localhost", Username = "ana", Password = "x" });
            // The 64-bit view of HKLM is opened and the Client value removed, so the plug-in
            // cannot find the client. The finally block puts the saved value back even if the run
            // throws.
            using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).CreateSubKey(@"SOFTWARE\WOW6432Node\GraphOn\AppController"))
            {
                var client = key.GetValue("Client");
                key.DeleteValue("Client");
                try
                {
                    // Run's result is not asserted here; only the reply it posts matters.
                    await Plugin.Run(Plugin.Argument(url));
                }
                finally
                {
                    key.SetValue("Client", client);
                }
            }
            // The failure is the last reply: Action -1 with an ErrorMessage that starts with
            // StartFailure.
            var reply = Plugin.Replies(url).Last();
            Assert.Equal(-1, (int)reply["Action"]);
            Assert.StartsWith(StartFailure, (string)reply["ErrorMessage"]);
        }

        [Fact]
        public async Task UnparseableArgumentIsLoggedAndNothingIsPosted()
        {
            int mark = Plugin.Log.Length;
            // The % characters make the base64 decode fail. The test expects Run to return false
            // and the failure to be logged from PrepareArguments.
            Assert.False(await Plugin.Run("plugin:request=%%not-base64%%"));
            Assert.Contains("PrepareArguments - Generic exception", Plugin.Log.Substring(mark));
        }

        [Fact]
        public async Task OtherActionsAreAnsweredWithInvalidAction()
        {
            var fromRequest = Plugin.NewUrl();
            // Here Action 2 is placed in the request itself and no answer is put, while the second
            // run uses the usual Action 1 and gets an answer of Action 7.
            await Plugin.Run(Plugin.Argument(fromRequest, action: 2));
            var fromPortal = Plugin.NewUrl();
            Plugin.Answer(fromPortal, new { Action = 7 });
            await Plugin.Run(Plugin.Argument(fromPortal));

            // The request carrying Action 2 gets only -1, without a version reply. The portal's
            // answer 7 gets the version reply, then -1.
            Assert.Equal(new[] { -1 }, Plugin.Replies(fromRequest).Select(r => (int)r["Action"]));
            Assert.Equal(new[] { 1, -1 }, Plugin.Replies(fromPortal).Select(r => (int)r["Action"]));
            // Every -1 reply from both URLs must carry the same "Invalid action." message.
            Assert.All(Plugin.Replies(fromRequest).Concat(Plugin.Replies(fromPortal)).Where(r => (int)r["Action"] == -1),
                r => Assert.Equal("Invalid action.", (string)r["ErrorMessage"]));
        }

        /// <summary>
        /// The first case uses a host the plug-in refuses and the second an allowed host the
        /// endpoint cannot serve. The server-error reply cannot be read back from either URL, so it
        /// is looked for as JSON in the log.
        /// </summary>
        [Theory]
        [InlineData("https://portal.attacker.example/test", "URI not allowed")]
        [InlineData("https://www-qed.portal.example/test", "HttpRequestException")]
        public async Task AFailedSendIsLoggedAndTheServerErrorIsAttempted(string url, string failure)
        {
            int mark = Plugin.Log.Length;
            await Plugin.Run(Plugin.Argument(url));
            var log = Plugin.Log.Substring(mark);
            Assert.Contains(failure, log);
            Assert.Contains("\"ErrorMessage\":\"Error getting response from server.\"", log);
        }

        [Fact]
        public async Task NewerVersionIsDownloadedAfterTheReplyFromTheEnvironmentsSite()
        {
            // Each portal host is paired with the download site its environment must use. The
            // local portal maps to the demo site and the production host to the main site.
            foreach (var (host, version, site) in new[] { ("portal-local.example", "9.1", "download-demo.vendor.example"), ("www.portal.example", "9.2", "download.vendor.example") })
            {
                var setup = Setup(version);
                File.Delete(setup);
                var url = Plugin.NewUrl(host);
                Plugin.Answer(url, new { Action = 100 });
                // A PluginLatestVersion above 4.3 makes the run download that version's setup.
                await Plugin.Run(Plugin.Argument(url, latestVersion: version));

                // The download does not change the replies: they are still 1 then 100.
                Assert.Equal(new[] { 1, 100 }, Plugin.Replies(url).Select(r => (int)r["Action"]));
                Assert.True(File.Exists(setup));
                // The /downloads URL collects the sites that were asked for across runs, so only
                // its last entry belongs to this iteration.
                Assert.Equal(site, (string)Plugin.Replies("https://portal-local.example/downloads").Last());
            }
        }

        /// <summary>A first run with this newer version downloads its setup.</summary>
        private static string DownloadedUpdate(string version)
        {
            var url = Plugin.NewUrl();
            Plugin.Answer(url, new { Action = 100 });
            // Deleting the setup first makes this run download it, so the caller's second run
            // starts with the setup already present.
            File.Delete(Setup(version));
            // This blocks with Wait because the calling tests are synchronous. The returned URL
            // already holds this run's two replies.
            Plugin.Run(Plugin.Argument(url, latestVersion: version)).Wait();
            return url;
        }

        [Fact]
        public void DownloadedUpdateAnsweredNoGoesOnWithTheReply()
        {
            var url = DownloadedUpdate("9.3");
            // The plug-in runs as a separate process so its message box can be answered through
            // the desktop.
            using (var plugin = Plugin.Start(null, Plugin.Argument(url, latestVersion: "9.3"), out _))
            {
                // Answering No to the box titled Aviso lets the run go on and reply.
                Plugin.Dismiss("Aviso", defaultButton: false);
                Assert.True(plugin.WaitForExit(30000));
            }
            // These are the replies of both runs on the same URL: 1 and 100 from the first run,
            // then 1 and 100 again from the second.
            Assert.Equal(new[] { 1, 100, 1, 100 }, Plugin.Replies(url).Select(r => (int)r["Action"]));
        }

        [Fact]
        public void DownloadedUpdateAnsweredYesStopsTheProgramsAndStartsTheInstaller()
        {
            var url = DownloadedUpdate("9.4");
            var record = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("STUB_RECORD", record);
            // The keep-alive and the monitor are started directly from the install folder and
            // given 3 s to come up, so the test can see the update stop them.
            var keepAlive = Process.Start(new ProcessStartInfo("/Domínio Web Plugin/RalnoTia/RalnoTia.exe") { UseShellExecute = false });
            var monitor = Process.Start(new ProcessStartInfo("/Domínio Web Plugin/TorteRa/TorteRa.exe", "localhost") { UseShellExecute = false });
            Thread.Sleep(3000);
            using (var plugin = Plugin.Start(null, Plugin.Argument(url, latestVersion: "9.4"), out _))
            {
                // Two boxes titled Aviso appear one after the other, and each is confirmed with
                // its default button.
                Plugin.Dismiss("Aviso", defaultButton: true);
                Plugin.Dismiss("Aviso", defaultButton: true);
                Assert.True(plugin.WaitForExit(30000));
            }
            // Both programs must have ended within 5 s once the plug-in has exited.
            Assert.True(keepAlive.WaitForExit(5000));
            Assert.True(monitor.WaitForExit(5000));
            // The record file shows that the 9.4 installer was launched.
            Assert.Contains(File.ReadAllLines(record), l => l.StartsWith("dominioweb_plugin_setup_9.4.exe"));
            // Only the first run's 1 and 100 are present, so the run answered Yes posts no
            // replies.
            Assert.Equal(new[] { 1, 100 }, Plugin.Replies(url).Select(r => (int)r["Action"]));
        }

        [Fact]
        public void MissingSettingsAreCreatedAndLogEventsLogsTheRun()
        {
            // With no config file and no argument, the plug-in must write JalleVel.exe.config
            // containing all six keys.
            using (var plugin = Plugin.Start(null, null, out var folder))
            {
                Assert.True(plugin.WaitForExit(30000));
                var config = File.ReadAllText(Path.Combine(folder, "JalleVel.exe.config"));
                foreach (var key in new[] { "logEvents", "enableProxy", "proxyAddress", "proxyPort", "proxyUser", "proxyPassword" })
                    Assert.Contains($"key=\"{key}\"", config);
            }
            var url = Plugin.NewUrl();
            Plugin.Answer(url, new { Action = 100 });
            int mark = Plugin.Log.Length;
            // The second run, with logEvents set to True, must log its start, the parameters, the
            // ResponseURL, the JSON sent and its close.
            using (var plugin = Plugin.Start("<add key=\"logEvents\" value=\"True\"/>", Plugin.Argument(url), out _))
                Assert.True(plugin.WaitForExit(30000));
            var log = Plugin.Log.Substring(mark);
            foreach (var line in new[] { "Program Started.", "Received parameters:", "ResponseURL: " + url, "JSON sent: ", "Program Closed." })
                Assert.Contains(line, log);
        }

        [Fact]
        public async Task LogsOlderThanThirtyDaysAreRemovedAtStart()
        {
            Directory.CreateDirectory(Plugin.LogFolder);
            var old = Path.Combine(Plugin.LogFolder, "20000101.log");
            var recent = Path.Combine(Plugin.LogFolder, "recent-test.log");
            File.WriteAllText(old, "");
            File.WriteAllText(recent, "");
            // The two files are backdated 31 and 29 days, one on each side of the 30-day limit.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-31));
            File.SetLastWriteTime(recent, DateTime.Now.AddDays(-29));
            // A run without arguments still removes the old log.
            await Plugin.Run();
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
            File.Delete(recent);
        }

        [Fact]
        public void ThePortalIsReachedThroughTheProxy()
        {
            // This is the proxy's log, reached relative to the test build folder. Its current
            // length is the mark for the CONNECT lines of this run.
            const string proxyLog = "../../../../../stubs/out/tinyproxy.log";
            int mark = File.ReadAllText(proxyLog).Length;
            var url = Plugin.NewUrl();
            Plugin.Answer(url, new { Action = 100 });
            // These settings enable the proxy at localhost port 8888, without user or password.
            var settings = "<add key=\"enableProxy\" value=\"true\"/><add key=\"proxyAddress\" value=\"localhost\"/><add key=\"proxyPort\" value=\"8888\"/>";
            using (var plugin = Plugin.Start(settings, Plugin.Argument(url), out _))
                Assert.True(plugin.WaitForExit(30000));
            Assert.Equal(new[] { 1, 100 }, Plugin.Replies(url).Select(r => (int)r["Action"]));
            // Exactly two new CONNECT lines to the portal host are expected, as many as the
            // replies checked above.
            Assert.Equal(2, File.ReadAllText(proxyLog).Substring(mark).Split('\n').Count(l => l.Contains("CONNECT portal-local.example:443")));
        }
    }
}
