/*
 * Reports whether any network is available and which addresses discovery broadcasts go to; both
 * address lists hold just the one static BroadcastAddress, parsed into an IPAddress.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace BrireTo.SDK.BraviRa.Interface
{
	public class NetworkStatusInfo : INetworkStatusInfo
	{
		public bool IsNetworkAvailable { get; }

		public IList<IPAddress> AvailableBroadcastAddresses { get; }

		/// <summary>
		/// Built anew on each read, so it follows later changes to BroadcastAddress, unlike
		/// AvailableBroadcastAddresses, which keeps the value parsed at construction.
		/// </summary>
		public static IList<IPAddress> AvailableBroadcastAddressList
		{
			get
			{
				List<IPAddress> availableBroadcastAdresses = new List<IPAddress>();

				IPAddress ipAddress = IPAddress.Parse(BroadcastAddress);
				availableBroadcastAdresses.Add(ipAddress);
				return availableBroadcastAdresses;
			}
		}

		/// <summary>The address the discovery query is broadcast to</summary>
		public static string BroadcastAddress { get; set; } = "255.255.255.255";

		/// <summary>The adapter the sweep keeps to; null for none</summary>
		public string ConstrainingInterfaceName { get; set; }

		/// <summary>The first adapter that is up</summary>
		public string DefaultAdapterName => NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)?.Name;

		/// <summary>
		/// Each broadcast address becomes an endpoint with port 0.
		/// </summary>
		public IEnumerable<IPEndPoint> GetBroadcastIPs() => AvailableBroadcastAddresses.Select(a => new IPEndPoint(a, 0));

		public NetworkStatusInfo()
        {
			IsNetworkAvailable = NetworkInterface.GetIsNetworkAvailable();
			AvailableBroadcastAddresses = new List<IPAddress>();

			// Parse throws if BroadcastAddress has been set to text that is not an IP address, so
			// construction fails in that case.
			AvailableBroadcastAddresses.Add(IPAddress.Parse(BroadcastAddress));
        }
    }
}
