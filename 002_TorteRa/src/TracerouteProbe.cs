/*
 * Builds a traceroute as a list of hop addresses by sending pings whose TTL starts at 1 and grows
 * by one, until the target answers or 30 hops are tried.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace TorteRa
{
    /// <summary>
    /// The route to an address, hop by hop, with pings of a growing TTL. A hop that does not
    /// answer is "*".
    /// </summary>
    class TracerouteProbe
    {
        private const int MaximumHops = 30;
        private const int HopTimeout = 1000;

        public async Task<List<string>> TraceAsync(string address)
        {
            var route = new List<string>();
            // A null or empty address gives an empty route with no pings.
            if (string.IsNullOrEmpty(address)) return route;
            using (var ping = new Ping())
            {
                for (int ttl = 1; ttl <= MaximumHops; ttl++)
                {
                    PingReply reply = null;
                    try
                    {
                        // A 32-byte zero buffer is sent with DontFragment set. Each hop waits at
                        // most 1000 ms, so a route of 30 silent hops takes about 30 s.
                        reply = await ping.SendPingAsync(address, HopTimeout, new byte[32], new PingOptions(ttl, true));
                    }
                    catch (Exception)
                    {
                    }
                    // TtlExpired is the answer of a router on the way; Success is the target
                    // itself. Other statuses and thrown errors give "*" and the loop goes on.
                    bool answered = reply != null && (reply.Status == IPStatus.Success || reply.Status == IPStatus.TtlExpired);
                    route.Add(answered && reply.Address != null ? reply.Address.ToString() : "*");
                    // The trace stops at the first Success, so the last entry is the target.
                    // Without one, the route has exactly 30 entries.
                    if (reply != null && reply.Status == IPStatus.Success) break;
                }
            }
            return route;
        }
    }
}
