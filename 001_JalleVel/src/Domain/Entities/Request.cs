/*
 * The parsed command-line request. RequestID is echoed in every response, and ResponseURL selects
 * the environment and the update download.
 */
namespace JalleVel.Domain.Entities
{
    public class Request
    {
        public string RequestID { get; set; }
        public PluginAction Action { get; set; }
        public string ResponseURL { get; set; }
        public int ResponseTimeout { get; set; }
        public string PluginLatestVersion { get; set; }
        public string PluginUpdateDeadline { get; set; }
    }
}
