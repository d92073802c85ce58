/*
 * Sends one incident to a fixed list of reporters in order, awaiting each before the next, and
 * folds their results into one flag.
 */
using System;
using System.Threading.Tasks;

namespace TorteRa
{
    /// <summary>
    /// Hands each incident to every reporter, even after one fails. True only when all succeed.
    /// </summary>
    class CompositeIncidentReporter : IIncidentReporterService
    {
        private readonly IIncidentReporterService[] reporters;

        public CompositeIncidentReporter(params IIncidentReporterService[] reporters)
        {
            this.reporters = reporters;
        }

        public async Task<bool> ReportAsync(ConnectivityIncidentDTO incident)
        {
            // Starts true, so an empty reporter list counts as success.
            bool reported = true;
            foreach (var reporter in reporters)
            {
                try
                {
                    // Non-short-circuit &= still awaits every reporter after an earlier false, and
                    // keeps the result false from then on.
                    reported &= await reporter.ReportAsync(incident);
                }
                catch (Exception)
                {
                    reported = false;
                }
            }
            return reported;
        }
    }
}
