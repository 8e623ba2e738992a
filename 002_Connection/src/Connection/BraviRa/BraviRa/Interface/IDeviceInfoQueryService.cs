namespace BrireTo.SDK.BraviRa.Interface
{
    using Newtonsoft.Json.Linq;
    using System.Threading.Tasks;

    public interface IDeviceInfoQueryService
    {
        Task<JObject> GetMeterStatus(string endpoint, bool secure);
        Task<BrireTo.SDK.LorvaDex.Legacy.MeterType> GetMeterType(string endpoint, bool secure);
        Task Disconnect(string endpoint, bool secure);
    }
}
