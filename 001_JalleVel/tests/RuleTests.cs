/*
 * Unit tests of the plug-in's rules, run in process. They cover the environment chosen from the
 * exact portal host, whether a latest version is higher than 4.3, logging while the use case is
 * built, use of HTTPS for an allowed host, and the command line built for the monitor. The monitor
 * test swaps in a process service that records the command line instead of starting anything.
 */
using System.Linq;
using System.Threading.Tasks;
using JalleVel.Application.Services;
using JalleVel.Domain.Configuration;
using JalleVel.Domain.Entities;
using JalleVel.Domain.Interfaces;
using JalleVel.Infrastructure.DependencyInjection;
using JalleVel.Infrastructure.Services;
using Xunit;

namespace JalleVel.Tests
{
    public class RuleTests
    {
        [Theory]
        [InlineData("https://www.portal.example/x", "prod", true)]
        [InlineData("https://WWW-DR.portal.example:8443/x?y=1", "prod-dr", true)]
        [InlineData("https://www-qed.portal.example/x", "qed", false)]
        [InlineData("http://www-demo.portal.example/x", "demo", false)]
        [InlineData("https://httpbin.org/post", "local", false)]
        [InlineData("https://portal-local.example/x", "local", false)]
        [InlineData("https://www.portal.example.attacker.example/x", "unknown", false)]
        [InlineData("/relative/path", "unknown", false)]
        [InlineData(null, "unknown", false)]
        public void EnvironmentIsResolvedFromTheExactHost(string url, string environment, bool production)
        {
            // Only the host counts, case-insensitively, with port and query ignored. A host that
            // merely starts with an allowed name, a relative path and null all give unknown, and
            // only prod and prod-dr are production.
            Assert.Equal(environment, EnvironmentResolver.Resolve(url));
            Assert.Equal(production, EnvironmentResolver.IsProduction(url));
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData("4.3", false)]
        [InlineData("4.2.9", false)]
        [InlineData("4.3.1", true)]
        [InlineData("4.10", true)]
        public void AnUpdateIsNeededOnlyForAHigherVersion(string latestVersion, bool needed)
        {
            var log = new LogService();
            log.PrepareLog();
            // Versions compare part by part as numbers. So 4.10 is above 4.3 because 10 > 3, 4.3.1
            // is above 4.3, and null, equal or lower versions need no update.
            GlobalSettings.UpdatePluginVersionInfo(latestVersion, null);
            Assert.Equal(needed, new UpdateService(log).UpdateNeeded());
        }

        [Fact]
        public void TheUseCaseIsCreatedWhileEventsAreLogged()
        {
            // Event logging is switched on globally and reset in finally, so later tests start
            // from the defaults.
            GlobalSettings.LogEvents = true;
            try
            {
                int mark = Plugin.Log.Length;
                ServiceContainer.CreateUseCase();
                Assert.Contains("enableProxy = ", Plugin.Log.Substring(mark));
            }
            finally
            {
                GlobalSettings.Reset();
            }
        }

        [Fact]
        public async Task AnAllowedHostIsAlwaysReachedOverHttps()
        {
            var url = Plugin.NewUrl();
            Plugin.Answer(url, new { Action = 100 });
            await Plugin.Run(Plugin.Argument(url.Replace("https://", "http://")));
            Assert.Equal(new[] { 1, 100 }, Plugin.Replies(url).Select(r => (int)r["Action"]));
        }

        /// <summary>
        /// This double records the command line and reports success without starting a process.
        /// </summary>
        private class RecordingProcessService : IProcessService
        {
            public string CommandLine;
            public bool StartProcess(string applicationName, string commandLine)
            {
                CommandLine = commandLine;
                return true;
            }
            public string GetGoGlobalClient() => "";
        }

        /// <summary>
        /// Null fields are left out, and a null report flag becomes false. The farm name is
        /// trimmed, stripped of quotes and backslashes, and quoted because it contains a space. The
        /// IPv6 address is lower-cased and compressed, while a blank name and an invalid IP are
        /// dropped.
        /// </summary>
        [Theory]
        [InlineData(null, null, null, null, null, "server.example reportIncidents=false version=4.3 env=demo")]
        [InlineData(5, 6, " Farm \"A\\B\" ", "2001:DB8:0:0::1", true, "server.example clientId=5 userId=6 farmName=\"Farm AB\" clientPublicIp=2001:db8::1 reportIncidents=true version=4.3 env=demo")]
        [InlineData(null, null, "  ", "not-an-ip", false, "server.example reportIncidents=false version=4.3 env=demo")]
        public void TheMonitorCommandLineCarriesTheSession(int? clientId, int? userId, string farmName, string publicIp, bool? report, string expected)
        {
            // This kills any monitor left running by earlier tests before the launcher is called.
            Plugin.Kill("TorteRa");
            var processes = new RecordingProcessService();
            var logInInformation = new LogInInformation
            {
                InstanceHost = "server.example", ClientId = clientId, UserId = userId, FarmName = farmName,
                ClientPublicIp = publicIp, SendInternetMonitorDataToDatadog = report
            };
            Assert.True(new ApplicationLauncherService(processes, new LogService()).StartInternetMonitor(logInInformation, "demo"));
            Assert.Equal(expected, processes.CommandLine);
        }
    }
}
