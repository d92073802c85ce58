/*
 * Holds the figures of one ping that PingInformationManager.InsertPingInformation returns;
 * RuleTests shows a failed ping as DestinationUnreachable with a 2000 ms latency.
 */
using System;
using System.Net.NetworkInformation;

namespace TorteRa
{
    /// <summary>
    /// The figures of one ping, as PingInformationManager computes them.
    /// </summary>
    class PingInformationDTO
    {
        /// <summary>
        /// Connected or Disconnected follows from the replies, as RuleTests checks; Stopped is a
        /// third state.
        /// </summary>
        public enum ConnectionStatus
        {
            Connected,
            Disconnected,
            Stopped
        }

        public DateTime TimeStamp { get; set; }
        public IPStatus Status { get; set; }
        public string Address { get; set; }
        public long CurrentLatency { get; set; }
        public long AverageLatency { get; set; }
        public long PacketLossPercentage { get; set; }
        public ConnectionStatus InternetStatus { get; set; }
        public int TTL { get; set; }
    }
}
