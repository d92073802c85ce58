/*
 * Resolves the server's name to one address string and caches it for a set time, so repeated calls
 * within that time make no DNS query.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace TorteRa
{
    /// <summary>
    /// The server's IP address through DNS, cached for cacheFor. Null when the name does not
    /// resolve.
    /// </summary>
    class TargetAddressResolver
    {
        private readonly string host;
        private readonly TimeSpan cacheFor;
        private DateTime resolvedAt = DateTime.MinValue;
        private string address;

        public TargetAddressResolver(string host, TimeSpan cacheFor)
        {
            this.host = host;
            this.cacheFor = cacheFor;
        }

        public async Task<string> ResolveAsync()
        {
            // The cache is used only while an address is held and is younger than cacheFor. A null
            // address is never served from cache, so a failed or empty lookup is tried again on
            // the next call.
            if (address != null && DateTime.Now - resolvedAt < cacheFor) return address;
            try
            {
                var addresses = await Dns.GetHostAddressesAsync(host);
                // IPv4 is preferred. With only IPv6 answers, the first one is taken. An empty
                // answer leaves null.
                var chosen = addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses.FirstOrDefault();
                address = chosen?.ToString();
                resolvedAt = DateTime.Now;
            }
            catch (Exception)
            {
                // On a DNS error the address is cleared but resolvedAt is kept, so the next call
                // queries again.
                address = null;
            }
            return address;
        }
    }
}
