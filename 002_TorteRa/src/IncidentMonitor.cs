/*
 * Turns reachability observations of the server into reports. The detector decides whether an
 * incident is raised, and only then is the server's address resolved, the route to it traced and
 * the session context read. All of these go to the reporter in a single incident object.
 */
using System;
using System.Threading.Tasks;

namespace TorteRa
{
    /// <summary>
    /// Feeds each ping of the server to the detector. For a raised incident it resolves the
    /// server's address, traces the route and hands the incident to the reporter.
    /// </summary>
    class IncidentMonitor
    {
        private readonly ConnectivityIncidentDetector detector;
        private readonly TargetAddressResolver resolver;
        private readonly TracerouteProbe traceroute;
        private readonly IIncidentReporterService reporter;
        /// <summary>
        /// The context is held as a function, so it is read at the moment an incident is raised.
        /// </summary>
        private readonly Func<IncidentContext> context;

        public IncidentMonitor(ConnectivityIncidentDetector detector, TargetAddressResolver resolver, TracerouteProbe traceroute,
            IIncidentReporterService reporter, Func<IncidentContext> context)
        {
            this.detector = detector;
            this.resolver = resolver;
            this.traceroute = traceroute;
            this.reporter = reporter;
            this.context = context;
        }

        public async Task ObserveAsync(bool reachable)
        {
            DateTime? outageStartedAt = await detector.ObserveAsync(reachable);
            // Most observations end here, because the detector returns a time only when it raises
            // an incident.
            if (outageStartedAt == null) return;
            string address = await resolver.ResolveAsync();
            IncidentContext session = context();
            // The route is traced while the object is built, after the address is resolved. The
            // reporter's result is not checked.
            await reporter.ReportAsync(new ConnectivityIncidentDTO
            {
                OutageStartedAt = outageStartedAt.Value,
                ReportedAt = DateTime.Now,
                Server = session.Server,
                Address = address,
                Route = await traceroute.TraceAsync(address),
                ClientId = session.ClientId,
                UserId = session.UserId,
                FarmName = session.FarmName,
                ClientPublicIp = session.ClientPublicIp,
                Version = session.Version,
                Environment = session.Environment
            });
        }
    }
}
