/*
 * Reports whether a network is up, the broadcast addresses available, the same addresses as
 * endpoints with ports, and the names of the constraining and default adapters.
 */
namespace BrireTo.SDK.BraviRa.Interface
{
    using System.Collections.Generic;
    using System.Net;

    public interface INetworkStatusInfo
    {
        bool IsNetworkAvailable { get; }
        IList<IPAddress> AvailableBroadcastAddresses { get; }
        IEnumerable<IPEndPoint> GetBroadcastIPs();
        string ConstrainingInterfaceName { get; }
        string DefaultAdapterName { get; }
    }
}
