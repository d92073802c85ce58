namespace TorteRa
{
    /// <summary>
    /// What the command line tells about the session. It travels with each incident.
    /// </summary>
    class IncidentContext
    {
        public string Server { get; set; }
        public string ClientId { get; set; }
        public string UserId { get; set; }
        public string FarmName { get; set; }
        public string ClientPublicIp { get; set; }
        public bool ReportIncidents { get; set; }
        public string Version { get; set; }
        public string Environment { get; set; } = "prod";
    }
}
