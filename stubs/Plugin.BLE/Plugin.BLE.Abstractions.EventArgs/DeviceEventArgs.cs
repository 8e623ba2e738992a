// Stand-in for Plugin.BLE.Abstractions.EventArgs.DeviceEventArgs: the device an adapter event is about.
using Plugin.BLE.Abstractions.Contracts;

namespace Plugin.BLE.Abstractions.EventArgs
{
    public class DeviceEventArgs : System.EventArgs
    {
        public IDevice Device { get; set; }
    }
}
