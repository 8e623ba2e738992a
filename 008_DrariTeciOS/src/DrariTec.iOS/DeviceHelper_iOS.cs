using DrariTec.Utilities;
using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    public class DeviceHelperiOS : IDeviceHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeviceHelperiOS()
        {
        }
    }
}
