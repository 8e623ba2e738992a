/*
 * Maps the device's physical orientation to the shared DeviceOrientations values: both portrait
 * states give Portrait and both landscape states give Landscape.
 */
using System.Runtime.CompilerServices;
using DrariTec.Utilities;
using UIKit;

namespace DrariTec.iOS
{
    public class DeviceOrientationiOS : IDeviceOrientation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeviceOrientationiOS()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeviceOrientations GetOrientation()
        {
            switch (UIDevice.CurrentDevice.Orientation)
            {
                case UIDeviceOrientation.Portrait:
                case UIDeviceOrientation.PortraitUpsideDown:
                    return DeviceOrientations.Portrait;
                case UIDeviceOrientation.LandscapeLeft:
                case UIDeviceOrientation.LandscapeRight:
                    return DeviceOrientations.Landscape;
                // Face-up, face-down and unknown orientations fall here, so a phone lying flat
                // reports Undefined.
                default:
                    return DeviceOrientations.Undefined;
            }
        }
    }
}
