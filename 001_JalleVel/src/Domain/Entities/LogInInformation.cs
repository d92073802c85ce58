/*
 * Holds the server's reply to a GetVersion response: the next action, plus the host, credentials
 * and client details handed to the application launcher.
 */
namespace JalleVel.Domain.Entities
{
    public class LogInInformation
    {
        public PluginAction Action { get; set; }
        public string InstanceHost { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int? ClientId { get; set; }
        public int? UserId { get; set; }
        public string FarmName { get; set; }
        public string ClientPublicIp { get; set; }
        public bool? SendInternetMonitorDataToDatadog { get; set; }
    }
}
