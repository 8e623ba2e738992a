/*
 * Supplies top padding equal to the current status bar height, with zero on the other three sides.
 */
using DrariTec.Utilities;
using UIKit;
using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    public class DeviceHelperiOS : IDeviceHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeviceHelperiOS()
        {
        }

        //keep the page clear of the status bar
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Xamarin.Forms.Thickness GetPaddingNeeded()
        {
            // Read at each call, so a hidden status bar, whose frame height is zero, gives zero
            // padding.
            return new Xamarin.Forms.Thickness(0, UIApplication.SharedApplication.StatusBarFrame.Height, 0, 0);
        }
    }
}
