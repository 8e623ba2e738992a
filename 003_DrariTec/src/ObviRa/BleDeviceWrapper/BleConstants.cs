using Plugin.BLE;
using Plugin.BLE.Abstractions.Contracts;

namespace BrireTo.SDK.ObviRa.BleDeviceWrapper
{
    /// <summary>
    /// The phone's Bluetooth LE adapter, whose state changes the pages follow
    /// </summary>
    public static class BleConstants
    {
        public static IAdapter Adapter => CrossBluetoothLE.Current.Adapter;
    }
}
