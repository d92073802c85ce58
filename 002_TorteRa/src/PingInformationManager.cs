/*
 * Turns each ping reply into a PingInformationDTO and keeps two sets of statistics. One is a
 * rolling list of recent pings, pruned by the "monitoringTime" app setting in minutes; loss
 * percentage, average latency and connection status come from that list. The other is a running
 * PingHistory that lasts until ClearPingHistory. InsertPingInformation drives everything: it
 * prunes first and computes the list-based values before appending the new entry, so each helper
 * counts the current ping as one extra. It then updates the history and appends the entry. Failed
 * or null replies are recorded with a latency of 2000.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace TorteRa
{
    class PingInformationManager
    {
        /// <summary>
        /// Recent pings only; entries older than monitoringTime minutes are removed at the start of
        /// each insert.
        /// </summary>
        private List<PingInformationDTO> pingList;
        public PingHistory pingHistory;

        public PingInformationManager()
        {
            pingList = new List<PingInformationDTO>();
            pingHistory = new PingHistory();
        }

        /// <summary>
        /// If a step inside the try throws, the message is shown in a box, and the partly filled
        /// DTO is still added to the history and the list.
        /// </summary>
        public PingInformationDTO InsertPingInformation(PingReply pingReply)
        {
            CleanList();
            var pingInformationDTO = new PingInformationDTO();

            pingInformationDTO.TimeStamp = DateTime.Now;

            try
            {
                if (pingReply != null)
                {
                    pingInformationDTO.Status = pingReply.Status;
                    // Runs before the new entry is added. For example, with 3 entries of which 1
                    // failed, plus this failed reply: (1+1)/4*100 = 50.
                    pingInformationDTO.PacketLossPercentage = GetPacketLossPercentage(pingReply.Status);

                    if (pingReply.Status == IPStatus.Success)
                    {
                        pingInformationDTO.Address = pingReply.Address.ToString();
                        pingInformationDTO.CurrentLatency = pingReply.RoundtripTime;
                        pingInformationDTO.AverageLatency = GetAverageLatency(pingReply.RoundtripTime);
                        pingInformationDTO.InternetStatus = PingInformationDTO.ConnectionStatus.Connected;
                        // Options can be null, in which case TTL falls back to 0.
                        pingInformationDTO.TTL = pingReply.Options != null ? pingReply.Options.Ttl : 0;
                    }
                    else
                    {
                        pingInformationDTO.Address = "Ping error.";
                        // A failure counts as 2000 ms, so it raises both the averages and the
                        // history maximum.
                        pingInformationDTO.CurrentLatency = 2000;
                        pingInformationDTO.AverageLatency = GetAverageLatency(2000);
                        // The connection is still reported as connected if any ping in the list
                        // succeeded within the last 10 seconds.
                        pingInformationDTO.InternetStatus = GetConnectionStatus();
                        pingInformationDTO.TTL = 0;
                    }

                }
                else
                {
                    // A null reply is treated as unreachable and counts as a lost packet.
                    pingInformationDTO.Status = IPStatus.DestinationUnreachable;
                    pingInformationDTO.PacketLossPercentage = GetPacketLossPercentage(IPStatus.DestinationUnreachable);
                    pingInformationDTO.Address = "Ping reply error.";
                    pingInformationDTO.CurrentLatency = 2000;
                    pingInformationDTO.AverageLatency = GetAverageLatency(2000);
                    pingInformationDTO.InternetStatus = GetConnectionStatus();
                    pingInformationDTO.TTL = 0;
                }
            }
            catch (Exception ex)
            {                
                MessageBox.Show(ex.Message, "Error");
            }

            UpdatePingHistory(pingInformationDTO);
            pingList.Add(pingInformationDTO);

            return pingInformationDTO;
        }

        private void UpdatePingHistory(PingInformationDTO pingInformation)
        {
            if (pingInformation.CurrentLatency > pingHistory.MaximumLatency)
                pingHistory.MaximumLatency = pingInformation.CurrentLatency;

            // No packet sent yet, after construction or ClearPingHistory, means the minimum is unset,
            // so the first ping always sets it. A real minimum of 0 stays.
            if (pingInformation.CurrentLatency < pingHistory.MinimumLatency || pingHistory.PacketsSent == 0)
                pingHistory.MinimumLatency = pingInformation.CurrentLatency;

            var newPacketCount = pingHistory.PacketsSent + 1;
            // Incremental mean in integer arithmetic. For example, an average of 30 over 2 packets
            // plus 45 gives (60+45)/3 = 35.
            pingHistory.AverageLatency = ((pingHistory.AverageLatency * pingHistory.PacketsSent) + pingInformation.CurrentLatency) / newPacketCount;

            // Must come after the average, which needs the old count.
            pingHistory.PacketsSent++;

            if (pingInformation.Status == IPStatus.Success)
            {
                pingHistory.PacketsReceived++;
            }
            else
            {
                pingHistory.PacketsLost++;
            }

            // For example, 1 lost out of 3 sent gives 33.33, truncated to 33.
            pingHistory.PacketLossPercentage = (long)(pingHistory.PacketsLost / (double)pingHistory.PacketsSent * 100);
        }

        /// <summary>
        /// Setting PacketsSent to 0 lets the next ping set the minimum.
        /// </summary>
        public void ClearPingHistory()
        {
            pingHistory.MaximumLatency = 0;
            pingHistory.MinimumLatency = 0;
            pingHistory.AverageLatency = 0;
            pingHistory.PacketsSent = 0;
            pingHistory.PacketsReceived = 0;
            pingHistory.PacketsLost = 0;
            pingHistory.PacketLossPercentage = 0;
        }

        /// <summary>
        /// Running totals since construction or the last clear, unlike the pruned list.
        /// </summary>
        public class PingHistory
        {

            public long PacketsSent { get; set; }
            public long PacketsReceived { get; set; }
            public long PacketsLost { get; set; }
            public long PacketLossPercentage { get; set; }
            public long MinimumLatency { get; set; }
            public long MaximumLatency { get; set; }
            public long AverageLatency { get; set; }
        }

        private long GetAverageLatency(long currentLatency)
        {
            // The +1 counts the current ping, which is not in the list yet. For example, stored
            // latencies 20 and 40 with a current 30 give 90/3 = 30.
            var listSize = pingList.Count + 1;
            return (pingList.Sum(x => x.CurrentLatency) + currentLatency) / listSize;
        }

        private PingInformationDTO.ConnectionStatus GetConnectionStatus()
        {
            // Converting both times to strings and back drops sub-second parts, so ages are
            // compared in whole seconds.
            if (pingList.Where(x => DateTime.Parse(DateTime.Now.ToString()).Subtract(DateTime.Parse(x.TimeStamp.ToString())).TotalSeconds < 10).Any(x => x.Status == IPStatus.Success))
            {
                return PingInformationDTO.ConnectionStatus.Connected;
            }

            return PingInformationDTO.ConnectionStatus.Disconnected;

        }

        private long GetPacketLossPercentage(IPStatus status)
        {
            var totalCount = pingList.Count + 1;
            var packetsLost = pingList.Count(x => x.Status != IPStatus.Success);
            if (status != IPStatus.Success)
            {
                packetsLost++;
            }
            return (long)((packetsLost / (double)totalCount) * 100);
        }

        private void CleanList()
        {
            pingList.RemoveAll(IsTooOld);
        }

        private bool IsTooOld(PingInformationDTO pingInformation)
        {
            // Read and parsed for every entry checked; a missing or non-numeric setting makes
            // int.Parse throw.
            var monitoringTime = int.Parse(ConfigurationManager.AppSettings["monitoringTime"]);

            var timeDifference = DateTime.Parse(DateTime.Now.ToString()).Subtract(DateTime.Parse(pingInformation.TimeStamp.ToString()));

            // Strictly greater, so an entry exactly monitoringTime minutes old is kept.
            return timeDifference.TotalMinutes > monitoringTime;
        }


    }
}
