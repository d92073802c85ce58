using System;
using System.Collections.Generic;

namespace TorteRa
{
    /// <summary>
    /// One outage of the server, with its route and the session's context.
    /// </summary>
    class ConnectivityIncidentDTO
    {
        public DateTime OutageStartedAt { get; set; }
        public DateTime ReportedAt { get; set; }
        public string Server { get; set; }
        public string Address { get; set; }
        public List<string> Route { get; set; }
        public string ClientId { get; set; }
        public string UserId { get; set; }
        public string FarmName { get; set; }
        public string ClientPublicIp { get; set; }
        public string Version { get; set; }
        public string Environment { get; set; }
    }
}
