// Stand-in for Xamarin.iOS SystemConfiguration.CaptiveNetwork: the Wi-Fi network the phone has joined. There is no Wi-Fi
// radio here, so no network is joined and there is no network information to copy.
using Foundation;

namespace SystemConfiguration
{
    public enum StatusCode
    {
        OK = 0,
        NoKey = 1004
    }

    public static class CaptiveNetwork
    {
        public static NSString NetworkInfoKeySSID { get; } = new NSString("SSID");

        public static StatusCode TryCopyCurrentNetworkInfo(string interfaceName, out NSDictionary currentNetworkDictionary)
        {
            currentNetworkDictionary = null;
            return StatusCode.NoKey;
        }
    }
}
