using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;

namespace BrireTo.SDK.BraviRa.Interface
{
	public class NetworkStatusInfo : INetworkStatusInfo
	{
		public bool IsNetworkAvailable { get; }

		public IList<IPAddress> AvailableBroadcastAddresses { get; }

		public static IList<IPAddress> AvailableBroadcastAddressList
		{
			get
			{
				List<IPAddress> availableBroadcastAdresses = new List<IPAddress>();

				IPAddress ipAddress = IPAddress.Parse("255.255.255.255");
				availableBroadcastAdresses.Add(ipAddress);
				return availableBroadcastAdresses;
			}
		}

		public NetworkStatusInfo()
        {
			IsNetworkAvailable = NetworkInterface.GetIsNetworkAvailable();
			AvailableBroadcastAddresses = new List<IPAddress>();

			AvailableBroadcastAddresses.Add(IPAddress.Parse("255.255.255.255"));
        }
    }
}
