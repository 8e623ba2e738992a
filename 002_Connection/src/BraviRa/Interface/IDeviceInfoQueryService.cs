/*
 * Queries a device at an endpoint, over a secure or plain link, for its info as JSON or for its
 * meter type, and disconnects from it. QuerySpecificDeviceInfo returns its results as a queue of
 * integer-keyed values, so they are read back in the order they were added.
 */
namespace BrireTo.SDK.BraviRa.Interface
{
    using Newtonsoft.Json.Linq;
    using System.Threading.Tasks;

    public interface IDeviceInfoQueryService
    {
        Task<JObject> QueryDeviceInfoAsync(bool secure, string endpoint);
        Task<BrireTo.SDK.LorvaDex.Legacy.MeterType> QueryMeterTypeAsync(bool secure, string endpoint);
        Task<System.Collections.Generic.Queue<System.Collections.Generic.KeyValuePair<int, object>>> QuerySpecificDeviceInfo(BrireTo.SDK.LorvaDex.Legacy.MeterType type, string serialNumber, BrireTo.SDK.LorvaDex.Core.KnownMeterEntry match, string adapterName);
        Task Disconnect(string endpoint, bool secure);
    }
}
