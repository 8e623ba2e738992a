// Stand-in for Plugin.BLE.Abstractions.EventArgs.BluetoothStateChangedArgs: a change of the Bluetooth state.
namespace Plugin.BLE.Abstractions.EventArgs
{
    public class BluetoothStateChangedArgs : System.EventArgs
    {
        public BluetoothStateChangedArgs(BluetoothState oldState, BluetoothState newState)
        {
            OldState = oldState;
            NewState = newState;
        }

        public BluetoothState OldState { get; }

        public BluetoothState NewState { get; }
    }
}
