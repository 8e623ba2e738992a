// Stand-in for Plugin.BLE.Abstractions.DeviceState: a device's connection state.
namespace Plugin.BLE.Abstractions
{
    public enum DeviceState
    {
        Disconnected = 0,
        Connected = 2
    }
}
