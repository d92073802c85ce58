/*
 * Sends each connectivity incident as one JSON log entry to the intake URL from appSettings, with
 * the API key in a header. Each attempt's outcome is written through the log delegate.
 */
using System;
using System.Configuration;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace TorteRa
{
    /// <summary>
    /// Posts each incident as JSON to Datadog's HTTP log intake (appSettings dataDogLogIntakeUrl
    /// and dataDogApiKey) and writes the outcome through log.
    /// </summary>
    class DataDogIncidentReporter : IIncidentReporterService
    {
        /// <summary>
        /// The delegate receives one line per report attempt, prefixed with HH:mm:ss.
        /// </summary>
        private readonly Action<string> log;

        public DataDogIncidentReporter(Action<string> log)
        {
            this.log = log;
        }

        public async Task<bool> ReportAsync(ConnectivityIncidentDTO incident)
        {
            // The tags combine the incident's environment and version, for example
            // env:prod,version:4.3. The whole incident is nested under incident.
            var entry = new
            {
                ddsource = "TorteRa",
                service = "TorteRa",
                hostname = Environment.MachineName,
                ddtags = "env:" + incident.Environment + ",version:" + incident.Version,
                message = "Connectivity incident: " + incident.Server + " unreachable since " + incident.OutageStartedAt.ToString("o"),
                incident
            };
            try
            {
                // A new client is created per report with a 10 s timeout, and a timeout surfaces
                // as an exception handled below.
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                {
                    var request = new HttpRequestMessage(HttpMethod.Post, ConfigurationManager.AppSettings["dataDogLogIntakeUrl"])
                    {
                        Content = new StringContent(JsonConvert.SerializeObject(entry), Encoding.UTF8, "application/json")
                    };
                    // A missing key is sent as an empty header value rather than failing the
                    // request.
                    request.Headers.Add("DD-API-KEY", ConfigurationManager.AppSettings["dataDogApiKey"] ?? "");
                    var response = await client.SendAsync(request);
                    log(string.Format("{0:HH:mm:ss} - Datadog: {1} {2}", DateTime.Now, (int)response.StatusCode, response.IsSuccessStatusCode ? "incident sent" : "incident refused"));
                    // Only a success status counts as sent; any other status is logged as refused.
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and turned into false, so no exception reaches the caller.
                log(string.Format("{0:HH:mm:ss} - Datadog: incident not sent: {1}", DateTime.Now, ex.Message));
                return false;
            }
        }
    }
}
