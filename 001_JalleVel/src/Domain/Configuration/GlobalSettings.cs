/*
 * Holds process-wide static settings: the plugin version, the testing and logging flags, and the
 * latest-version information. Initialize must run before LogEvents is read, and Reset restores the
 * defaults except Testing.
 */
using JalleVel.Domain.Interfaces;

namespace JalleVel.Domain.Configuration
{
    public static class GlobalSettings
    {
        public const string VERSION = "4.3";

        public static string PluginLatestVersion { get; set; }
        public static string PluginUpdateDeadline { get; set; }

        /// <summary>
        /// Testing has no setter, so it keeps its initial value of false.
        /// </summary>
        public static bool Testing { get; } = false;
        public static bool LogEvents { get; set; } = false;

        public static void Initialize(IConfigurationService configurationService)
        {
            var logEventsValue = configurationService.GetConfiguration("logEvents");
            // Any casing of "true" enables logging; for example, "TRUE" gives true, while "yes",
            // an empty value or null gives false.
            LogEvents = !string.IsNullOrEmpty(logEventsValue) && logEventsValue.ToLower() == "true";
        }

        public static void UpdatePluginVersionInfo(string latestVersion, string updateDeadline)
        {
            PluginLatestVersion = latestVersion;
            PluginUpdateDeadline = updateDeadline;
        }

        public static void Reset()
        {
            LogEvents = false;
            PluginLatestVersion = null;
            PluginUpdateDeadline = null;
        }
    }
}
