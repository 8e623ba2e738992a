using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// A network adapter whose subnet the TCP monitor sweeps.
    /// </summary>
    public class TcpEntry
    {
        public string InterfaceName { get; set; }
        public int InterfaceID { get; set; }
        public IPAddress NetIP { get; set; }
        public int PrefixLength { get; set; }
        public IPAddress Gateway { get; set; }

        /// <summary>
        /// int.MaxValue when the adapter cannot be used
        /// </summary>
        public int Error { get; set; }

        public bool OpvarsDirty { get; set; }

        /// <summary>
        /// Whether the address was given by link-local auto configuration (169.254/16)
        /// </summary>
        public bool IsAutoIP => NetIP.GetAddressBytes()[0] == 169 && NetIP.GetAddressBytes()[1] == 254;

        public IPAddress GetGatewayAddress() => Gateway;

        public int GetPrefixLength() => PrefixLength;

        /// <summary>
        /// The host addresses of the ip's subnet (network and broadcast addresses left out)
        /// </summary>
        public static IEnumerable<IPAddress> GetAllIPAddresses(IPAddress ip, byte prefixLength)
        {
            var bytes = ip.GetAddressBytes();
            uint address = (uint)bytes[0] << 24 | (uint)bytes[1] << 16 | (uint)bytes[2] << 8 | bytes[3];
            uint mask = prefixLength == 0 ? 0 : uint.MaxValue << (32 - prefixLength);
            uint network = address & mask;
            uint broadcast = network | ~mask;
            for (uint host = network + 1; host < broadcast; host++)
                yield return new IPAddress(new[] { (byte)(host >> 24), (byte)(host >> 16), (byte)(host >> 8), (byte)host });
        }

        /// <summary>
        /// The IPv4 adapters that are up (loopback left out)
        /// </summary>
        public static IEnumerable<TcpEntry> FromNetworkInterfaces()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses
                    .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                    .Select(a => new TcpEntry
                    {
                        InterfaceName = n.Name,
                        InterfaceID = n.GetIPProperties().GetIPv4Properties()?.Index ?? 0,
                        NetIP = a.Address,
                        PrefixLength = a.PrefixLength,
                        Gateway = n.GetIPProperties().GatewayAddresses.Select(g => g.Address).FirstOrDefault(g => g.AddressFamily == AddressFamily.InterNetwork),
                    }));
        }
    }
}
