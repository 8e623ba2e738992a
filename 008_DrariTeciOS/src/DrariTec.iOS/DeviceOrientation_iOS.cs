using System.Runtime.CompilerServices;
using DrariTec.Utilities;

namespace DrariTec.iOS
{
    public class DeviceOrientationiOS : IDeviceOrientation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeviceOrientationiOS()
        {
        }
    }
}
