// Stand-in for Plugin.BLE.CrossBluetoothLE: the Bluetooth LE implementation of this machine, which has no radio.
using Plugin.BLE.Abstractions.Contracts;

namespace Plugin.BLE
{
    public static class CrossBluetoothLE
    {
        static readonly IBluetoothLE _current = new BluetoothLE();

        public static IBluetoothLE Current => _current;
    }
}
