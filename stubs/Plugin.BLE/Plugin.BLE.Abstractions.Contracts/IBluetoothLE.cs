// Stand-in for Plugin.BLE.Abstractions.Contracts.IBluetoothLE: the Bluetooth LE state and its adapter.
using System;
using Plugin.BLE.Abstractions.EventArgs;

namespace Plugin.BLE.Abstractions.Contracts
{
    public interface IBluetoothLE
    {
        event EventHandler<BluetoothStateChangedArgs> StateChanged;

        BluetoothState State { get; }

        IAdapter Adapter { get; }
    }
}
