using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using BrireTo.SDK.BraviRa.Models;

namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// Asks an address whether a meter answers there.
    /// </summary>
    public static class Discovery
    {
        /// <summary>
        /// How long a probe waits for its answer
        /// </summary>
        public static TimeSpan ProbeTimeout { get; set; } = TimeSpan.FromMilliseconds(400);

        static readonly HttpClient _client = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        /// <summary>
        /// The meter's status (GET /DEVICE/STATUS: its MetaData), or null when nothing answers
        /// </summary>
        public static async Task<JObject> Probe(EndpointEntry endPoint, KnownMeterManager deviceManager)
        {
            using (var cts = new System.Threading.CancellationTokenSource(ProbeTimeout))
            {
                try
                {
                    var scheme = endPoint.Secure ? "https" : "http";
                    var text = await _client.GetStringAsync($"{scheme}://{endPoint.ipAddrStr}:{endPoint.Port}/DEVICE/STATUS", cts.Token).ConfigureAwait(false);
                    var status = JObject.Parse(text);
                    return status["MetaData"] != null ? status : null;
                }
                catch (Exception ex) when (ex is HttpRequestException || ex is OperationCanceledException || ex is Newtonsoft.Json.JsonException)
                {
                    return null;
                }
            }
        }
    }
}
