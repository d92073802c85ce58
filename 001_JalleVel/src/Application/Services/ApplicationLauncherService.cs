/*
 * Starts three external programs for a logged-in session, in a fixed order: a remote-application
 * client pointed at the server host with the user's credentials, then RalnoTia, then the TorteRa
 * monitor with a command line built from the same login data. Each starter catches its own
 * exceptions, logs the message and stack trace, and returns false, so callers only see a boolean.
 * The two helper programs are started only when no process of that name is running, which keeps
 * one instance of each across repeated logins.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using JalleVel.Domain.Configuration;
using JalleVel.Domain.Entities;
using JalleVel.Domain.Interfaces;

namespace JalleVel.Application.Services
{
    public class ApplicationLauncherService : IApplicationLauncherService
    {
        private readonly IProcessService _processService;
        private readonly ILogService _logService;

        public ApplicationLauncherService(IProcessService processService, ILogService logService)
        {
            _processService = processService;
            _logService = logService;
        }

        /// <summary>
        /// Stops at the first step that returns false, so a failed client launch leaves both
        /// helpers unstarted; true means every step either started its program or found it already
        /// running.
        /// </summary>
        public bool StartApplications(LogInInformation logInInformation, string environment)
        {
            if (!StartGraphOn(logInInformation)) return false;
            if (!StartKeepAlive()) return false;
            if (!StartInternetMonitor(logInInformation, environment)) return false;

            return true;
        }

        public bool StartGraphOn(LogInInformation logInInformation)
        {
            try
            {
                // An empty or null registry value means no client is installed; the exception
                // below is caught in this method and becomes a logged false.
                string goGlobalClient = _processService.GetGoGlobalClient();
                if (string.IsNullOrEmpty(goGlobalClient))
                {
                    throw new ArgumentException("GraphOn client is not installed.");
                }

                // The host is not quoted, so it must hold no spaces; the finished line reads -h
                // host -hp 443 -a "...JalvaVia.exe" -ac all -autoreconnect:30 -u "user" -p "pass"
                // with a trailing space.
                var instanceHost = "-h " + logInInformation.InstanceHost + " ";
                var instancePort = "-hp 443 ";
                var cmdApplication = "-a \"C:\\Dominio\\JalvaVia\\JalvaVia.exe\" ";
                // Next: agrument -ac all is to allow multi instance launch on GO global.
                var cmdAccess = "-ac all ";
                var cmdAutoReconnect = "-autoreconnect:30 ";
                // QuoteArgument keeps a space or quote inside the user name or password from
                // splitting it into extra arguments; the process starter masks this -p "..." shape
                // before logging.
                var cmdUser = "-u " + QuoteArgument(logInInformation.Username) + " ";
                var cmdPassword = "-p " + QuoteArgument(logInInformation.Password) + " ";
                var commandLine = instanceHost + instancePort + cmdApplication + cmdAccess + cmdAutoReconnect + cmdUser + cmdPassword;

                return _processService.StartProcess(goGlobalClient, commandLine);
            }
            catch (Exception ex)
            {
                _logService.InsertEvent(ex.Message);
                _logService.InsertEvent(ex.StackTrace);
                return false;
            }
        }

        public bool StartKeepAlive()
        {
            try
            {
                if (Process.GetProcessesByName("RalnoTia").Length == 0)
                {
                    var fileName = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                    fileName += @"\Domínio Web Plugin\RalnoTia\RalnoTia.exe";
                    return _processService.StartProcess(fileName, "");
                }
                return true;
            }
            catch (Exception ex)
            {
                _logService.InsertEvent(ex.Message);
                _logService.InsertEvent(ex.StackTrace);
                return false;
            }
        }

        public bool StartInternetMonitor(LogInInformation logInInformation, string environment)
        {
            try
            {
                if (Process.GetProcessesByName("TorteRa").Length == 0)
                {
                    var fileName = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                    fileName += @"\Domínio Web Plugin\TorteRa\TorteRa.exe";

                    // Next command line example without quotation marks
                    // <server domain> clientId=4567 userId=123 farmName="Farm01" reportIncidents=true version=4.0.0.0 env=prod
                    // <server domain> - Required.  Server domain to be monitored. Always the first item.
                    // env= - Optional. Default production.  The other value demo.
                    string commandLine = BuildInternetMonitorCommandLine(logInInformation, environment);

                    return _processService.StartProcess(fileName, commandLine);
                }
                return true;
            }
            catch (Exception ex)
            {
                _logService.InsertEvent(ex.Message);
                _logService.InsertEvent(ex.StackTrace);
                return false;
            }
        }

        private static string BuildInternetMonitorCommandLine(LogInInformation logInInformation, string environment)
        {
            // The host comes first with no key; each optional part is appended only when present.
            // Example: host h, ClientId 4567, no UserId, FarmName Farm01, no IP, a null flag and
            // environment prod give h clientId=4567 farmName="Farm01" reportIncidents=false, then
            // version= with the version constant, then env=prod.
            var commandLine = logInInformation.InstanceHost;

            if (logInInformation.ClientId.HasValue)
            {
                commandLine += " clientId=" + logInInformation.ClientId.Value;
            }

            if (logInInformation.UserId.HasValue)
            {
                commandLine += " userId=" + logInInformation.UserId.Value;
            }

            if (!string.IsNullOrWhiteSpace(logInInformation.FarmName))
            {
                // Removing quotes and backslashes keeps the name inside its own quotes: Farm "A"\
                // becomes Farm A, and a name made only of quotes ends up as farmName="".
                var sanitizedFarmName = logInInformation.FarmName
                    .Replace("\"", "")
                    .Replace("\\", "")
                    .Trim();
                commandLine += $" farmName=\"{sanitizedFarmName}\"";
            }

            // Only text that parses as an IP address is passed on, in the form IPAddress prints,
            // so 2001:0DB8::0001 becomes 2001:db8::1; a null or unparsable value drops the
            // parameter.
            var clientPublicIp = NormalizeIpAddress(logInInformation.ClientPublicIp);
            if (clientPublicIp != null)
            {
                commandLine += " clientPublicIp=" + clientPublicIp;
            }

            // A null flag counts as false, so reportIncidents is written on every call.
            commandLine += " reportIncidents=" + (logInInformation.SendInternetMonitorDataToDatadog.GetValueOrDefault() ? "true" : "false");
            commandLine += " version=" + GlobalSettings.VERSION;
            commandLine += " env=" + environment;

            return commandLine;
        }

        /// <summary>
        /// Quotes one argument as the client's command-line parser splits it: a quote inside the
        /// value is escaped with a backslash, and the backslashes before a quote or the closing
        /// quote are doubled, so the value stays one argument.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Worked example: a\"b becomes a\\\"b here and "a\\\"b" after wrapping, which the
            // parser reads back as a\"b; in c:\d\ the trailing backslash is doubled to "c:\d\\" so
            // it does not escape the closing quote. A null value gives "".
            value = Regex.Replace(value ?? "", @"(\\*)""", "$1$1\\\"");
            return "\"" + Regex.Replace(value, @"(\\+)$", "$1$1") + "\"";
        }

        private static string NormalizeIpAddress(string value)
        {
            if (!IPAddress.TryParse(value, out var ipAddress))
            {
                return null;
            }

            return ipAddress.ToString();
        }
    }
}
