// Stand-in for Plugin.BLE's platform implementation of IBluetoothLE: no Bluetooth radio here, so the state is
// Unavailable and never changes.
using System;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;

namespace Plugin.BLE
{
    sealed class BluetoothLE : IBluetoothLE
    {
        public event EventHandler<BluetoothStateChangedArgs> StateChanged;

        public BluetoothState State => BluetoothState.Unavailable;

        public IAdapter Adapter { get; } = new Adapter();
    }
}
