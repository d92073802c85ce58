/*
 * Reads the five proxy keys through the configuration service and turns them into the
 * ProxySettings the web client uses; a missing key comes back as an empty string, so an empty
 * configuration gives a disabled proxy with port 0.
 */
using JalleVel.Domain.Configuration;
using JalleVel.Domain.Interfaces;

namespace JalleVel.Infrastructure.Configuration
{
    /// <summary>
    /// Proxy configuration settings
    /// </summary>
    public class ProxySettings
    {
        public bool EnableProxy { get; set; }
        public string ProxyAddress { get; set; }
        public int ProxyPort { get; set; }
        public string ProxyUser { get; set; }
        public string ProxyPassword { get; set; }
    }

    public static class ProxyConfigurationFactory
    {
        public static ProxySettings CreateProxySettings(IConfigurationService configurationService, ILogService logService = null)
        {
            // Only the text true, in any letter case, enables the proxy; empty, false or any other
            // text disables it.
            string enableProxy = string.IsNullOrEmpty(configurationService.GetConfiguration("enableProxy")) ? "false" : configurationService.GetConfiguration("enableProxy");
            string proxyAddress = configurationService.GetConfiguration("proxyAddress");
            // A non-numeric port makes int.Parse throw; nothing here catches it, so it escapes
            // service construction and ends the program with a fatal error.
            int proxyPort = string.IsNullOrEmpty(configurationService.GetConfiguration("proxyPort")) ? 0 : int.Parse(configurationService.GetConfiguration("proxyPort"));
            string proxyUser = configurationService.GetConfiguration("proxyUser");
            string proxyPassword = configurationService.GetConfiguration("proxyPassword");
            
            if (logService != null && (GlobalSettings.Testing || GlobalSettings.LogEvents))
            {
                logService.InsertEvent("enableProxy = " + enableProxy.ToLower());
                logService.InsertEvent("proxyAddress = " + proxyAddress);
                logService.InsertEvent("proxyPort = " + proxyPort.ToString());
                logService.InsertEvent("proxyUser = " + proxyUser);
                // The password is logged only as eight asterisks or as empty, so the log shows
                // whether one is set but not its value.
                logService.InsertEvent("proxyPassword = " + (string.IsNullOrEmpty(proxyPassword) ? "" : "********"));
            }

            return new ProxySettings
            {
                EnableProxy = enableProxy.ToLower() == "true",
                ProxyAddress = proxyAddress,
                ProxyPort = proxyPort,
                ProxyUser = proxyUser,
                ProxyPassword = proxyPassword
            };
        }
    }
}
