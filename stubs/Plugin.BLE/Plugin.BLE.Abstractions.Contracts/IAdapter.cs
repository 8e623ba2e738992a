// Stand-in for Plugin.BLE.Abstractions.Contracts.IAdapter: scanning for and connecting to devices. BluetoothStateChanged
// is the state change as the app's pages listen for it on the adapter.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions.EventArgs;

namespace Plugin.BLE.Abstractions.Contracts
{
    public interface IAdapter
    {
        event EventHandler<DeviceEventArgs> DeviceAdvertised;

        event EventHandler<DeviceEventArgs> DeviceDiscovered;

        event EventHandler ScanTimeoutElapsed;

        event EventHandler<BluetoothStateChangedArgs> BluetoothStateChanged;

        bool IsScanning { get; }

        int ScanTimeout { get; set; }

        ScanMode ScanMode { get; set; }

        IReadOnlyList<IDevice> ConnectedDevices { get; }

        Task StartScanningForDevicesAsync(Guid[] serviceUuids = null);

        Task StopScanningForDevicesAsync();

        Task<IDevice> ConnectToKnownDeviceAsync(Guid deviceGuid, ConnectParameters connectParameters = default, CancellationToken cancellationToken = default);
    }
}
