/*
 * The message sent to the web server. It carries the request's ID, the chosen action, an error
 * text that is empty on success, and the plugin, OS and runtime versions.
 */
namespace JalleVel.Domain.Entities
{
    public class ResponseMessage
    {
        public string RequestID { get; set; }
        public PluginAction Action { get; set; }
        public string Version { get; set; }
        public string ErrorMessage { get; set; }
        public string SystemName { get; set; }
        public string SystemVersion { get; set; }
        public string DotNetVersion { get; set; }
    }
}
