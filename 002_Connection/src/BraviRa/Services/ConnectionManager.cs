using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using BrireTo.SDK.LorvaDex.Core;
using Newtonsoft.Json;

namespace BrireTo.SDK.BraviRa.Services
{
    /// <summary>
    /// The known meters as the connection server reports them.
    /// </summary>
    public class ConnectionManager : ConnectionManagerBase
    {
        /// <summary>
        /// The known meters, by id
        /// </summary>
        public ConcurrentDictionary<int, KnownMeterEntry> KnownMeters { get; } = new ConcurrentDictionary<int, KnownMeterEntry>();

        /// <summary>
        /// The file the known meters are written to
        /// </summary>
        public string MeterListPath { get; set; } = "meterList.json";

        public void ClearKnownMeters()
        {
            KnownMeters.Clear();
        }

        /// <summary>
        /// Writes the known meters to <see cref="MeterListPath"/>
        /// </summary>
        public void Serialize()
        {
            File.WriteAllText(MeterListPath, JsonConvert.SerializeObject(KnownMeters.Values.OrderBy(e => e.Id), Formatting.Indented));
        }
    }
}
