using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using JalleVel.Domain.Interfaces;

namespace JalleVel.Infrastructure.Services
{
    public class ProcessService : IProcessService
    {
        private readonly ILogService _logService;

        public ProcessService(ILogService logService)
        {
            _logService = logService;
        }

        public bool StartProcess(string applicationName, string commandLine)
        {
            try
            {
                if (IsValidRegex(applicationName) && IsValidRegex(commandLine))
                {
                    if (!File.Exists(applicationName))
                    {
                        throw new ArgumentException($"Application \"{applicationName}\" is not installed.");
                    }

                    if (!string.IsNullOrWhiteSpace(commandLine))
                    {
                        commandLine = $" {commandLine}";
                    }

                    // The full path lets Mono start the backslash paths that MONO_IOMAP maps.
                    bool processStarted;
                    using (var process = new Process())
                    {
                        var processStartInfo = new ProcessStartInfo
                        {
                            UseShellExecute = false,
                            CreateNoWindow = false,
                            WindowStyle = ProcessWindowStyle.Maximized,
                            FileName = Path.GetFullPath(applicationName),
                            Arguments = commandLine
                        };

                        process.StartInfo = processStartInfo;
                        processStarted = process.Start();
                    }

                    if (Domain.Configuration.GlobalSettings.Testing || Domain.Configuration.GlobalSettings.LogEvents)
                    {
                        var loggedCommandLine = Regex.Replace(commandLine, "-p \"(?:\\\\.|[^\"\\\\])*\"", "-p \"********\"");
                        _logService.InsertEvent($"StartProcess - applicationName: {applicationName}");
                        _logService.InsertEvent($"StartProcess - commandLine: {loggedCommandLine}");
                        _logService.InsertEvent($"StartProcess - result: {processStarted}");
                    }

                    return processStarted;
                }

                return false;
            }
            catch (Exception ex)
            {
                _logService.InsertEvent(ex.Message);
                _logService.InsertEvent(ex.StackTrace);
                return false;
            }
        }

        public string GetGoGlobalClient()
        {
            string goGlobalClient = "";
            string goGlobalRegistryKey = @"SOFTWARE\" + (Environment.Is64BitOperatingSystem ? @"WOW6432Node\" : "") + @"GraphOn\AppCOntroller";

            try
            {
                RegistryKey localMachine64;
                if (Environment.Is64BitOperatingSystem)
                {
                    localMachine64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                }
                else
                {
                    localMachine64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                }

                using (localMachine64)
                using (RegistryKey registryKey = localMachine64.OpenSubKey(goGlobalRegistryKey))
                {
                    if (registryKey != null)
                    {
                        goGlobalClient = (string)registryKey.GetValue("Client");
                    }
                }
            }
            catch (Exception ex)
            {
                _logService.InsertEvent(ex.Message);
                _logService.InsertEvent(ex.StackTrace);
                // Obs.: Do not "throw;" here because if GO CLient ins't installed an exception will occur. That's fine.
            }

            return goGlobalClient;
        }

        private bool IsValidRegex(string arg1)
        {
            var regex = new Regex("[$&+;?@#|'<>%!]");
            return !regex.IsMatch(arg1);
        }
    }
}
