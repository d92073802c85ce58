/*
 * Unit tests of the rules below the form: ping figures and history, connection status,
 * command-line parsing, outage detection with a cached probe of the national host, and the
 * incident reporters. One form-level check covers when the incident monitor is created. The
 * Datadog reporter posts to a stub whose intake log the tests read, and the local reporter writes
 * to the folder given by the options file.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace TorteRa.Tests
{
    public class RuleTests
    {
        [Fact]
        public void PingFiguresCoverTheWindowAndTheHistorySinceTheLastClear()
        {
            var manager = new PingInformationManager();
            var reply = new Ping().Send("localhost", 2000);
            // The same localhost reply is inserted twice as two successes.
            manager.InsertPingInformation(reply);
            manager.InsertPingInformation(reply);
            // A null reply stands for a failed ping.
            var failed = manager.InsertPingInformation(null);

            Assert.Equal(IPStatus.DestinationUnreachable, failed.Status);
            Assert.Equal(2000, failed.CurrentLatency);
            // The failure counts as 2000 ms in the average. For example, replies of 0 ms give (0 +
            // 0 + 2000) / 3 = 666 after integer division.
            Assert.Equal((2 * reply.RoundtripTime + 2000) / 3, failed.AverageLatency);
            // 1 lost of 3 is 33 after integer division.
            Assert.Equal(33, failed.PacketLossPercentage);
            // One failure after successes still reads Connected.
            Assert.Equal(PingInformationDTO.ConnectionStatus.Connected, failed.InternetStatus);
            var history = manager.pingHistory;
            // The history counts 3 sent, 2 received and 1 lost, with 33% loss. The 2000 ms of the
            // failure is the maximum.
            Assert.Equal(new long[] { 3, 2, 1, 33, 2000 }, new[] { history.PacketsSent, history.PacketsReceived, history.PacketsLost, history.PacketLossPercentage, history.MaximumLatency });

            manager.ClearPingHistory();
            manager.InsertPingInformation(null);
            // After a clear, one failure alone gives 100% loss, with 2000 ms as both the minimum
            // and the average.
            Assert.Equal(new long[] { 1, 1, 100, 2000, 2000 }, new[] { history.PacketsSent, history.PacketsLost, history.PacketLossPercentage, history.MinimumLatency, history.AverageLatency });
        }

        [Fact]
        public void OnlyFailuresSinceTheLastSuccessLeaveTheServerDisconnected()
        {
            var manager = new PingInformationManager();
            // With no success yet, a single failure reads Disconnected.
            Assert.Equal(PingInformationDTO.ConnectionStatus.Disconnected, manager.InsertPingInformation(null).InternetStatus);
        }

        /// <summary>
        /// Row one has only a server, so every field stays null or false and env stays "prod". Row
        /// two shows quotes trimmed and TRUE matched regardless of case. Row three shows that "yes"
        /// is not true, an empty env keeps "prod", and "stray", "=x" and unknown keys are skipped.
        /// </summary>
        [Theory]
        [InlineData(new[] { "server.example" }, "server.example", null, null, false, "prod")]
        [InlineData(new[] { "server.example", "clientId=4567", "userId=123", "farmName=\"Farm 01\"", "clientPublicIp=203.0.113.7", "reportIncidents=TRUE", "version=4.3", "env=demo" },
            "server.example", "4567", "Farm 01", true, "demo")]
        [InlineData(new[] { "server.example", "reportIncidents=yes", "env=", "stray", "=x", "unknown=1" }, "server.example", null, null, false, "prod")]
        public void TheCommandLineGivesTheIncidentContext(string[] args, string server, string clientId, string farmName, bool report, string environment)
        {
            var context = MonitorArguments.ParseContext(args);
            Assert.Equal(new object[] { server, clientId, farmName, report, environment }, new object[] { context.Server, context.ClientId, context.FarmName, context.ReportIncidents, context.Environment });
        }

        [Fact]
        public async Task AnOutageIsRaisedOnceAfterTheWindowWhileTheNationalHostAnswers()
        {
            bool nationalAnswers = false;
            // The outage window is 300 ms. A zero cache time asks the national probe on every
            // call.
            var detector = new ConnectivityIncidentDetector(TimeSpan.FromMilliseconds(300),
                new CachedReachabilityProbe(() => Task.FromResult(nationalAnswers), TimeSpan.Zero));

            var began = DateTime.Now;
            // Failures inside the window raise nothing.
            Assert.Null(await detector.ObserveAsync(false));
            Assert.Null(await detector.ObserveAsync(false));
            Thread.Sleep(400);
            // Past the window, still nothing while the national host is silent too.
            Assert.Null(await detector.ObserveAsync(false));
            nationalAnswers = true;
            // Once the national host answers, the outage is raised with the time of the first
            // failure, within 200 ms of began.
            var raised = await detector.ObserveAsync(false);
            Assert.InRange(raised.Value, began, began.AddMilliseconds(200));
            // The same outage is raised only once.
            Assert.Null(await detector.ObserveAsync(false));

            // A success ends the outage, so the next failure starts a new window that must pass
            // again.
            Assert.Null(await detector.ObserveAsync(true));
            Assert.Null(await detector.ObserveAsync(false));
            Thread.Sleep(400);
            Assert.NotNull(await detector.ObserveAsync(false));
        }

        [Fact]
        public async Task TheProbeIsAskedAtMostOncePerCachePeriod()
        {
            int asked = 0;
            // The probe answers true, false, true and so on, one answer per real call, cached for
            // 300 ms.
            var probe = new CachedReachabilityProbe(() => Task.FromResult(++asked % 2 == 1), TimeSpan.FromMilliseconds(300));
            Assert.True(await probe.IsReachableAsync());
            Assert.True(await probe.IsReachableAsync());
            // The second call came from the cache.
            Assert.Equal(1, asked);
            Thread.Sleep(400);
            // After the cache expires, the second real call gives false.
            Assert.False(await probe.IsReachableAsync());
            Assert.Equal(2, asked);
            // PingAsync must be true for localhost and false for a name that never resolves.
            Assert.True(await CachedReachabilityProbe.PingAsync("localhost", 2000));
            Assert.False(await CachedReachabilityProbe.PingAsync("unreachable.invalid", 2000));
        }

        private static ConnectivityIncidentDTO Incident(string farm) => new ConnectivityIncidentDTO
        {
            OutageStartedAt = DateTime.Now.AddMinutes(-1), ReportedAt = DateTime.Now, Server = "server.example", Address = "192.0.2.1",
            Route = new[] { "*", "192.0.2.1" }.ToList(), FarmName = farm, Environment = "demo", Version = "4.3"
        };

        [Fact]
        public async Task TheDatadogReporterPostsWithTheKeyAndLogsTheOutcome()
        {
            var logged = new System.Collections.Generic.List<string>();
            // Each outcome line is passed to the callback, so the list collects them.
            var reporter = new DataDogIncidentReporter(logged.Add);
            var farm = Guid.NewGuid().ToString("N");

            Assert.True(await reporter.ReportAsync(Incident(farm)));
            Assert.Contains("\"FarmName\":\"" + farm + "\"", File.ReadAllText("../../../../../stubs/out/intake.log"));
            Assert.EndsWith("Datadog: 202 incident sent", logged.Last());
        }

        /// <summary>
        /// This reporter throws rather than returning false, to test how the composite handles
        /// exceptions.
        /// </summary>
        private class FailingReporter : IIncidentReporterService
        {
            public Task<bool> ReportAsync(ConnectivityIncidentDTO incident) => throw new InvalidOperationException();
        }

        [Fact]
        public async Task EveryReporterIsAskedAndAnyFailureFailsTheComposite()
        {
            var folder = Path.Combine(Path.GetTempPath(), "monitor-incidents-" + Guid.NewGuid().ToString("N"));
            MonitorWindow.Options($"<add key=\"localLog\" value=\"{folder}\"/>");
            try
            {
                // The local reporter writes to the Events log in the localLog folder set above.
                var local = new LocalLogIncidentReporter(new LogManager("server.example", "national.example"));
                // The composite fails when one reporter throws. The local reporter is still asked,
                // since Farm A reaches the log below.
                Assert.False(await new CompositeIncidentReporter(new FailingReporter(), local).ReportAsync(Incident("Farm A")));
                Assert.True(await new CompositeIncidentReporter(local).ReportAsync(Incident("Farm B")));
                var events = File.ReadAllText(Path.Combine(folder, $"{DateTime.Now:yyyyMMdd}_Events.log"));
                Assert.Contains("\"FarmName\":\"Farm A\"", events);
                // The route is written as a JSON array, with "*" kept for a silent hop.
                Assert.Contains("\"Route\":[\"*\",\"192.0.2.1\"]", events);
            }
            finally
            {
                // The options file is removed even when an assert fails, so other tests keep the
                // defaults.
                MonitorWindow.Options(null);
            }
        }

        [Theory]
        [InlineData("reportIncidents=true", "env=demo", true)]
        [InlineData("reportIncidents=true", "env=LOCAL", false)]
        [InlineData("reportIncidents=false", "env=demo", false)]
        public void IncidentsAreReportedOnlyWhenAskedAndNotLocally(string report, string environment, bool monitored)
        {
            // The incident monitor exists only with reportIncidents=true and an env other than
            // LOCAL.
            using (var window = new MonitorWindow("localhost", report, environment))
                Assert.Equal(monitored, window.Get<IncidentMonitor>("incidentMonitor") != null);
        }
    }
}
