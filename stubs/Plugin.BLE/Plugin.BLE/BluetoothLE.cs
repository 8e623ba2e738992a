// Stand-in for Plugin.BLE's platform implementation of IBluetoothLE: no Bluetooth radio here, so the state is
// Unavailable until the user is stood for turning Bluetooth on or off (CrossBluetoothLE.SendStateChanged).
using System;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;

namespace Plugin.BLE
{
    sealed class BluetoothLE : IBluetoothLE
    {
        public event EventHandler<BluetoothStateChangedArgs> StateChanged;

        public BluetoothState State { get; private set; } = BluetoothState.Unavailable;

        public IAdapter Adapter { get; } = new Adapter();

        // The state changes as the phone's does: the new state is told to the Bluetooth LE's and the adapter's listeners.
        internal void SendStateChanged(BluetoothState newState)
        {
            var args = new BluetoothStateChangedArgs(State, newState);
            State = newState;
            StateChanged?.Invoke(this, args);
            ((Adapter)Adapter).SendStateChanged(args);
        }
    }
}
