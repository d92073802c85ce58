/*
 * Starts external executables and finds the installed remote-application client. StartProcess
 * refuses a name or command line that contains any character from a fixed set, checks that the
 * file exists, starts it maximized, and logs the call with the password argument masked; any
 * failure returns false. GetGoGlobalClient reads the client path from the local-machine registry
 * and returns an empty string when it cannot.
 */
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
                // A rejected argument returns false without logging. Example: a password
                // containing ! is quoted into -p "...!", the check fails, and the launch sequence
                // stops at its first step. A null argument makes the regex throw, which the catch
                // logs.
                if (IsValidArgument(applicationName) && IsValidArgument(commandLine))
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
                    // Disposing the Process object only releases its handle; the started program
                    // keeps running.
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
                        // The pattern matches -p followed by one quoted value with backslash
                        // escapes, as QuoteArgument writes it, so -p "a\"b" is logged as -p
                        // "********".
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
            // On a 64-bit system the 64-bit view is opened and WOW6432Node is named in the path,
            // so the key read is the one 32-bit programs use.
            string goGlobalRegistryKey = @"SOFTWARE\" + (Environment.Is64BitOperatingSystem ? @"WOW6432Node\" : "") + @"GraphOn\AppController";

            try
            {
                RegistryKey localMachine;
                if (Environment.Is64BitOperatingSystem)
                {
                    localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                }
                else
                {
                    localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                }

                using (localMachine)
                using (RegistryKey registryKey = localMachine.OpenSubKey(goGlobalRegistryKey))
                {
                    if (registryKey != null)
                    {
                        // A missing value gives null, which the caller treats like an empty path;
                        // a value that is not a string throws on the cast, is logged, and leaves
                        // the empty result.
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

        private bool IsValidArgument(string argument)
        {
            var regex = new Regex("[$&+;?@#|'<>%!]");
            return !regex.IsMatch(argument);
        }
    }
}
