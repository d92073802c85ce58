/*
 * Limits how often a reachability check actually runs. IsReachableAsync calls the supplied probe
 * only once cacheFor has passed since the last call, and otherwise returns the stored result.
 * PingAsync supplies one such probe as a single ping.
 */
using System;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace TorteRa
{
    /// <summary>
    /// Asks the probe at most once per cacheFor and answers from the cache in between.
    /// </summary>
    class CachedReachabilityProbe
    {
        private readonly Func<Task<bool>> probe;
        private readonly TimeSpan cacheFor;
        /// <summary>
        /// MinValue guarantees that the first call runs the probe.
        /// </summary>
        private DateTime checkedAt = DateTime.MinValue;
        private bool reachable;

        public CachedReachabilityProbe(Func<Task<bool>> probe, TimeSpan cacheFor)
        {
            this.probe = probe;
            this.cacheFor = cacheFor;
        }

        public async Task<bool> IsReachableAsync()
        {
            // With cacheFor set to 60 s, calls at 0 s and 30 s share one probe result, and a call
            // at 60 s probes again.
            if (DateTime.Now - checkedAt >= cacheFor)
            {
                reachable = await probe();
                // The time is taken after the await, so the interval counts from the end of the
                // probe.
                checkedAt = DateTime.Now;
            }
            return reachable;
        }

        public static async Task<bool> PingAsync(string host, int timeoutMs)
        {
            try
            {
                using (var ping = new Ping())
                {
                    return (await ping.SendPingAsync(host, timeoutMs)).Status == IPStatus.Success;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
