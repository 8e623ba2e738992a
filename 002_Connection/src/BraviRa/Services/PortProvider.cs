/*
 * Keeps state for handing out TCP ports. On construction it snapshots, as a sorted set, the local
 * and remote ports of active TCP connections and the ports of active listeners, and it stores a
 * base port and a list of checked-out ports.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using BrireTo.SDK.BraviRa.Interface;

namespace BrireTo.SDK.BraviRa.Services
{
    public partial class PortProvider : IPortProvider
    {
        private SortedSet<int> _usedPorts;
        private List<int> _checkedOut;
        private ushort _basePort;
        private ushort _lastReturnedPort;

        public PortProvider(ushort basePort)
        {
            _usedPorts = new SortedSet<int>(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections().Select(x => x.LocalEndPoint.Port).Concat(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Select(x => x.Port)).Concat(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections().Select(x => x.RemoteEndPoint.Port)));
            _checkedOut = new List<int>();
            _basePort = basePort;
        }

        /// <summary>
        /// Removes one occurrence of the port from the checked-out list, if present, and records it
        /// as the last returned port.
        /// </summary>
        public void ReturnPort(ushort port)
        {
            _checkedOut.Remove(port);
            _lastReturnedPort = port;
        }
    }
}
