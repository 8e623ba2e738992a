using Foundation;
using DrariTec.Utilities;
using UIKit;
using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    public class LDCheckWifiiOS : ILDCheckConnectivity
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenWirelessDataSettings()
        {
            var url =new NSUrl("App-Prefs:root=Privacy&path=LOCATION");
           UIApplication.SharedApplication.OpenUrl(url);
        }
    }
}
