using Foundation;
using DrariTec.Utilities;
using UIKit;
using SystemConfiguration;
using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    public class LDCheckWifiiOS : ILDCheckConnectivity
    {
        //the Wi-Fi network the phone has joined is a meter's own network (its name starts with LD)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckLDWifiSSID()
        {
            if (CaptiveNetwork.TryCopyCurrentNetworkInfo("en0", out NSDictionary info) != StatusCode.OK)
            {
                return false;
            }

            return info[CaptiveNetwork.NetworkInfoKeySSID]?.ToString().StartsWith("LD") == true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenWirelessDataSettings()
        {
            var url =new NSUrl("App-Prefs:root=Privacy&path=LOCATION");
           UIApplication.SharedApplication.OpenUrl(url);
        }
    }
}
