using System.Collections.Generic;
using System.Threading.Tasks;

using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;

using static BrireTo.SDK.BraviRa.Interface.IConstants;

namespace BrireTo.SDK.BraviRa.Utilities
{
    public partial class DeviceInfoQueryService
    {
        /// <summary>
        /// Stops the query under way and forgets the device info it read
        /// </summary>
        public Task Disconnect(string endpoint, bool secure)
        {
            _DevInfoCancelTokenSource?.Cancel();
            DeviceConfig.LegacyInfo = null;
            return Task.CompletedTask;
        }

        /// <summary>
        /// What is to be asked of a meter found on the network: its id and its type
        /// </summary>
        public Task<Queue<KeyValuePair<int, object>>> QuerySpecificDeviceInfo(MeterType type, string serialNumber, KnownMeterEntry match, string adapterName)
        {
            var queue = new Queue<KeyValuePair<int, object>>();
            queue.Enqueue(new KeyValuePair<int, object>(match?.Id ?? Utils.SerialNumberToId(serialNumber), type));
            return Task.FromResult(queue);
        }
    }
}
