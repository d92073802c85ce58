/*
 * Reporter that appends each incident to the Events log as a time-stamped JSON line.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace TorteRa
{
    /// <summary>
    /// Writes each incident to the Events log.
    /// </summary>
    class LocalLogIncidentReporter : IIncidentReporterService
    {
        private readonly LogManager logManager;

        public LocalLogIncidentReporter(LogManager logManager)
        {
            this.logManager = logManager;
        }

        public Task<bool> ReportAsync(ConnectivityIncidentDTO incident)
        {
            // The time prefix comes from ReportedAt, not the clock, and true is returned without
            // checking the write.
            logManager.InsertIncidentLog(string.Format("{0:HH:mm:ss} - Incident: {1}", incident.ReportedAt, JsonConvert.SerializeObject(incident)));
            return Task.FromResult(true);
        }
    }
}
