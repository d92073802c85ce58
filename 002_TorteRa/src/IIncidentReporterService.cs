namespace TorteRa {
    /// <summary>
    /// Contract for incident reporting service.
    /// </summary>
    internal interface IIncidentReporterService {
        /// <summary>Sends a connectivity incident to the backend.</summary>
        System.Threading.Tasks.Task<bool> ReportAsync(ConnectivityIncidentDTO incident);
    }
}
