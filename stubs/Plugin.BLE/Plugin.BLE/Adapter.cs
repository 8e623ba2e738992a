// Stand-in for Plugin.BLE's platform adapter: with no radio a scan hears nothing, runs for ScanTimeout and then
// times out as Plugin.BLE's does; no device is ever found or connected. It tells of the Bluetooth state's changes.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Plugin.BLE.Abstractions.Exceptions;

namespace Plugin.BLE
{
    sealed class Adapter : IAdapter
    {
        CancellationTokenSource _scan;

        public event EventHandler<DeviceEventArgs> DeviceAdvertised;
        public event EventHandler<DeviceEventArgs> DeviceDiscovered;
        public event EventHandler ScanTimeoutElapsed;
        public event EventHandler<BluetoothStateChangedArgs> BluetoothStateChanged;

        public bool IsScanning => _scan != null;

        public int ScanTimeout { get; set; } = 10000;

        public ScanMode ScanMode { get; set; }

        public IReadOnlyList<IDevice> ConnectedDevices { get; } = Array.Empty<IDevice>();

        public async Task StartScanningForDevicesAsync(Guid[] serviceUuids = null)
        {
            if (IsScanning)
                return;
            var scan = _scan = new CancellationTokenSource();
            try
            {
                await Task.Delay(ScanTimeout, scan.Token);
            }
            catch (TaskCanceledException)
            {
                return;
            }
            finally
            {
                Interlocked.CompareExchange(ref _scan, null, scan);
            }
            ScanTimeoutElapsed?.Invoke(this, System.EventArgs.Empty);
        }

        public Task StopScanningForDevicesAsync()
        {
            _scan?.Cancel();
            return Task.CompletedTask;
        }

        public Task<IDevice> ConnectToKnownDeviceAsync(Guid deviceGuid, ConnectParameters connectParameters = default, CancellationToken cancellationToken = default)
        {
            return Task.FromException<IDevice>(new DeviceConnectionException(deviceGuid, null, "Bluetooth is unavailable: no device can be connected."));
        }

        internal void SendStateChanged(BluetoothStateChangedArgs args)
        {
            BluetoothStateChanged?.Invoke(this, args);
        }
    }
}
