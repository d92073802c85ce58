/*
 * Helpers that run the plug-in the way the portal does. They build per-test URLs, PUT the portal's
 * answer to a URL and GET back the replies posted there, and encode the request as base64 JSON
 * after plugin:request=. Run resets GlobalSettings and executes the use case in this process,
 * while Start runs a copy of the build under mono. The remaining members read today's log, answer
 * message boxes with xdotool, and find or kill processes by name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JalleVel.Domain.Configuration;
using JalleVel.Infrastructure.DependencyInjection;

namespace JalleVel.Tests
{
    /// <summary>
    /// Runs the plug-in as the portal does, against the stand-ins that stubs/setup.sh starts.
    /// </summary>
    static class Plugin
    {
        /// <summary>
        /// A single HttpClient serves every call. The helpers block on Result, so each call is
        /// synchronous.
        /// </summary>
        private static readonly HttpClient http = new HttpClient();

        /// <summary>
        /// The GUID in N form, 32 hex digits without dashes, gives each test its own path, so
        /// answers and replies from different tests never mix.
        /// </summary>
        public static string NewUrl(string host = "portal-local.example") => $"https://{host}/test/{Guid.NewGuid():N}";

        /// <summary>
        /// EnsureSuccessStatusCode throws when the endpoint rejects the answer, which fails the
        /// test before the plug-in runs.
        /// </summary>
        public static void Answer(string url, object logInInformation) =>
            http.PutAsync(url, new StringContent(JsonConvert.SerializeObject(logInInformation))).Result.EnsureSuccessStatusCode();

        /// <summary>
        /// The body must be a JSON array; otherwise JArray.Parse throws.
        /// </summary>
        public static JArray Replies(string url) => JArray.Parse(http.GetStringAsync(url).Result);

        /// <summary>
        /// For example, Argument(url) encodes
        /// {"RequestID":"req-1","Action":1,"ResponseURL":url,"ResponseTimeout":10,"PluginLatestVersion":null}
        /// as UTF-8 and then base64.
        /// </summary>
        public static string Argument(string url, int action = 1, string latestVersion = null) =>
            "plugin:request=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(
                new { RequestID = "req-1", Action = action, ResponseURL = url, ResponseTimeout = 10, PluginLatestVersion = latestVersion })));

        public static Task<bool> Run(params string[] args)
        {
            // Static settings persist between in-process runs, so they are reset before each run.
            GlobalSettings.Reset();
            return ServiceContainer.CreateUseCase().ExecuteAsync(args);
        }

        public static string LogFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Domínio Web Plugin", "JalreDex");

        public static string Log
        {
            get
            {
                // The file is named after the current local date as yyyyMMdd.log. Before anything
                // is logged today the result is empty, so a mark taken then is 0.
                var file = Path.Combine(LogFolder, DateTime.Now.ToString("yyyyMMdd") + ".log");
                return File.Exists(file) ? File.ReadAllText(file) : "";
            }
        }

        /// <summary>
        /// Starts JalleVel.exe from a copy of the build, with the given appSettings lines as its
        /// JalleVel.exe.config (none when null).
        /// </summary>
        public static Process Start(string appSettings, string argument, out string folder)
        {
            // A unique folder per start keeps each run's config file separate.
            folder = Path.Combine(Path.GetTempPath(), "jallevel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var build = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var file in new[] { "JalleVel.exe", "Newtonsoft.Json.dll" })
                File.Copy(Path.Combine(build, file), Path.Combine(folder, file));
            // When appSettings is null no config is written, which the settings-creation test
            // relies on.
            if (appSettings != null)
                File.WriteAllText(Path.Combine(folder, "JalleVel.exe.config"), $"<configuration><appSettings>{appSettings}</appSettings></configuration>");
            // The argument is wrapped in quotes as one word. Base64 contains no quotes or spaces,
            // so nothing needs escaping.
            return Process.Start(new ProcessStartInfo("mono", argument == null ? "JalleVel.exe" : $"JalleVel.exe \"{argument}\"") { UseShellExecute = false, WorkingDirectory = folder });
        }

        /// <summary>
        /// Waits for a visible message box with this title and answers it (xdotool): Return for
        /// its default button (Yes, OK), else a click on No, the button right of the middle.
        /// Tries again while the box stays open.
        /// </summary>
        public static void Dismiss(string title, bool defaultButton)
        {
            string id = "";
            // This polls up to 200 times at 200 ms, about 40 s, and keeps the first window id that
            // xdotool lists.
            for (int i = 0; i < 200 && id.Length == 0; i++, Thread.Sleep(200))
                id = Command("xdotool", $"search --onlyvisible --name \"{title}\"").Trim().Split('\n')[0];
            if (id.Length == 0) throw new TimeoutException("No window " + title);
            // There are up to 5 attempts, 1 s apart, and they stop once the window id is no longer
            // listed.
            for (int attempt = 0; attempt < 5 && Command("xdotool", $"search --onlyvisible --name \"{title}\"").Contains(id); attempt++)
            {
                Thread.Sleep(1000);
                if (defaultButton)
                {
                    Command("xdotool", $"windowfocus --sync {id} key Return");
                    continue;
                }
                var size = Command("xdotool", $"getwindowgeometry --shell {id}").Split('\n');
                // getwindowgeometry --shell prints WIDTH= and HEIGHT= lines, and Substring skips
                // their 6- and 7-character prefixes.
                int width = int.Parse(size.First(l => l.StartsWith("WIDTH=")).Substring(6));
                int height = int.Parse(size.First(l => l.StartsWith("HEIGHT=")).Substring(7));
                // For a 400 by 150 box the click lands at (248, 127): 48 px right of the centre
                // and 23 px above the bottom edge.
                Command("xdotool", $"mousemove --window {id} {width / 2 + 48} {height - 23} click 1");
            }
        }

        public static string Command(string file, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                // The output is read to the end before WaitForExit, so a full output pipe cannot
                // stall the child.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// The processes of this name. The test host sees the bundled monitor under its whole path.
        /// </summary>
        public static Process[] Processes(string name) =>
            Process.GetProcesses().Where(p => NameOf(p) == name || NameOf(p).EndsWith("/" + name)).ToArray();

        /// <summary>
        /// ProcessName throws InvalidOperationException for a process that has already exited. That
        /// case yields an empty name, which no filter matches.
        /// </summary>
        private static string NameOf(Process process)
        {
            try
            {
                return process.ProcessName;
            }
            catch (InvalidOperationException)
            {
                return "";
            }
        }

        /// <summary>
        /// Each kill waits up to 5 s for the process to end, so later lookups by name don't still
        /// find it.
        /// </summary>
        public static void Kill(params string[] names)
        {
            foreach (var name in names)
                foreach (var process in Processes(name))
                    try
                    {
                        process.Kill();
                        process.WaitForExit(5000);
                    }
                    catch (InvalidOperationException)
                    {
                        // It ended by itself meanwhile.
                    }
        }
    }
}
