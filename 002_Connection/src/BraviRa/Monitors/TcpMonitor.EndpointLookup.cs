using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.BraviRa.Monitors
{
    public partial class TcpMonitor
    {
        /// <summary>
        /// The connection found at the endpoint; null when there is none
        /// </summary>
        IConnection GetConnectionFromEndpoint(EndpointEntry endPoint)
        {
            return _deviceMap.TryGetValue(endPoint, out int id) && _foundDevices.TryGetValue(id, out IConnection conn) ? conn : null;
        }
    }
}
