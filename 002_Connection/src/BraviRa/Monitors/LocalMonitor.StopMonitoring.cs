using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.BraviRa.Interface;
using System;
using System.Threading.Tasks;

namespace BrireTo.SDK.BraviRa.Monitors
{
    public partial class LocalMonitor
    {
        /// <summary>
        /// Stops listening to the detector, ends the devices' daemons and closes their connections
        /// </summary>
        public async Task StopMonitoring()
        {
            if (_detector != null)
            {
                _detector.Attached -= _detector_Attached;
                _detector.Detached -= _detector_Detached;
                _detector.Stop();
            }
            foreach (var conn in _foundDevices.Values)
                await conn.Close(true).ConfigureAwait(false);
            Stop();
        }

        /// <summary>
        /// Reads the daemon's lookup: the id of the site the meter belongs to, and whether the daemon serves a meter
        /// </summary>
        private Task<Tuple<int, bool>> HLDModeLookup(JsonResponse result, int id, IDaemonConnection conn, MeterType type)
        {
            var json = result.Success ? result.ResponseAsJson() : null;
            var parentId = (int?)json?["PARENTID"] ?? id;
            var found = !string.IsNullOrEmpty((string)json?["SN"]);
            return Task.FromResult(new Tuple<int, bool>(parentId, found));
        }
    }
}
