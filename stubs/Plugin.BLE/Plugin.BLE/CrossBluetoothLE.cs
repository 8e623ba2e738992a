// Stand-in for Plugin.BLE.CrossBluetoothLE: the Bluetooth LE implementation of this machine, which has no radio;
// SendStateChanged stands for the user turning Bluetooth on or off.
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;

namespace Plugin.BLE
{
    public static class CrossBluetoothLE
    {
        static readonly BluetoothLE _current = new BluetoothLE();

        public static IBluetoothLE Current => _current;

        public static void SendStateChanged(BluetoothState newState) => _current.SendStateChanged(newState);
    }
}
