using System;
using System.Threading.Tasks;

namespace TorteRa
{
    /// <summary>
    /// An incident is one outage of the server: pings to it failing without a break for longer
    /// than the window while the national host answers. It is raised once per outage, and the
    /// next success ends the outage.
    /// </summary>
    class ConnectivityIncidentDetector
    {
        public static readonly TimeSpan DefaultWindow = TimeSpan.FromSeconds(30);

        private readonly TimeSpan window;
        private readonly CachedReachabilityProbe probe;
        private DateTime? outageStartedAt;
        private bool raised;

        public ConnectivityIncidentDetector(TimeSpan window, CachedReachabilityProbe probe)
        {
            this.window = window;
            this.probe = probe;
        }

        /// <summary>
        /// Returns when the outage began if this observation raises an incident, else null.
        /// </summary>
        public async Task<DateTime?> ObserveAsync(bool reachable)
        {
            if (reachable)
            {
                outageStartedAt = null;
                raised = false;
                return null;
            }
            if (outageStartedAt == null) outageStartedAt = DateTime.Now;
            // While the national host does not answer either, the outage is not the server's, and
            // a later failure asks again.
            if (raised || DateTime.Now - outageStartedAt.Value <= window || !await probe.IsReachableAsync())
            {
                return null;
            }
            raised = true;
            return outageStartedAt;
        }
    }
}
