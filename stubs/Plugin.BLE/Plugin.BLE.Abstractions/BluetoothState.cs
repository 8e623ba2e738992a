// Stand-in for Plugin.BLE.Abstractions.BluetoothState: the states the app tests for, and Unavailable, this machine's.
namespace Plugin.BLE.Abstractions
{
    public enum BluetoothState
    {
        Unavailable = 1,
        On = 4,
        TurningOff = 5,
        Off = 6
    }
}
