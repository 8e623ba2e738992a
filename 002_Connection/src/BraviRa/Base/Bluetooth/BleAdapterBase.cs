/*
 * Base for BLE adapters that turns scanning on and off through a single Active flag and passes
 * device and data events on to subscribers. Derived classes provide the platform scanning through
 * OnStartScanning, OnStopScanning and BleNodeFactory, and call AddOrUpdateDevice to announce a
 * device. Send turns an id into a key through _deviceIDToSN, finds the node under that key in
 * _knownBleDevices, and blocks until the node's send completes. Disposing stops scanning the first
 * time; later calls return at once.
 */
namespace BrireTo.SDK.BraviRa.Base.Bluetooth
{
    using BrireTo.SDK.LorvaDex.Core;
    using BrireTo.SDK.LorvaDex.Legacy;
    using BrireTo.SDK.LorvaDex.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Interface.Bluetooth;

    public abstract class BleAdapterBase : IBleAdapter
    {
        public static readonly int RSSI_THRESHOLD = -60;
        public static readonly ushort LD_BLE_COMPANY_ID = 0x0511;

        public LorvaDex.Legacy.ConnectionType ConnectionType { get; }
        
        private Dictionary<string, Interface.Bluetooth.IBleNode> _knownBleDevices;
        private Dictionary<string, DateTime> bleDevicesDisconnect;
        /// <summary>
        /// Maps an id passed to Send to a pair whose first item is the key into _knownBleDevices.
        /// </summary>
        private Dictionary<string, Tuple<string, MeterType>> _deviceIDToSN;
        private bool _active;
        private DateTime _lastAdvertisment;
        private bool _isDisposed;

        public event EventHandler<LorvaDex.Utilities.BleDataIdEventArgs> Receive;
        public event EventHandler<LorvaDex.Utilities.BleAdvDataEventArgs> AdvertiseUpdate;
        public event EventHandler<LorvaDex.Utilities.BleAdvDataEventArgs> DeviceFound;
        public event EventHandler<LorvaDex.Utilities.DeviceDetectionEventArgs> DeviceLost;

        /// <summary>
        /// Setting the value it already has does nothing. Turning it on calls OnStopScanning before
        /// OnStartScanning, so a derived adapter always sees a stop before a start.
        /// </summary>
        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (_active == value)
                    return;
                _active = value;
                if (_active)
                {
                    OnStopScanning();
                    OnStartScanning();
                    return;
                }
                OnStopScanning();
            }
        }

        public BleAdapterBase()
        {
            ConnectionType = ConnectionType.BLE;

            _knownBleDevices = new Dictionary<string, Interface.Bluetooth.IBleNode>();
            bleDevicesDisconnect = new Dictionary<string, DateTime>();
            _lastAdvertisment = DateTime.Now;
            _deviceIDToSN = new Dictionary<string, Tuple<string, MeterType>>();
        }

        /// <summary>
        /// Forwards a node's Receive event to this adapter's subscribers and keeps the node as
        /// sender. The delegate is copied to a local first, so an unsubscribe between the null
        /// check and the call can't leave a null to invoke. Exceptions from handlers are caught and
        /// dropped here.
        /// </summary>
        private void NewNode_Receive(object sender, LorvaDex.Utilities.BleDataIdEventArgs e)
        {
            try
            {
                var handler = Receive;
                if (handler != null)
                    handler(sender, e);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Does two lookups: the id to its pair in _deviceIDToSN, then the pair's first item to a
        /// node. A missing key in either throws KeyNotFoundException, which is rethrown to the
        /// caller. Wait blocks the calling thread until the node's send finishes and wraps any
        /// failure in AggregateException.
        /// </summary>
        public void Send(string id, byte[] data)
        {
            try
            {
                var bleNode = _knownBleDevices[_deviceIDToSN[id].Item1];
                if (bleNode == null)
                    return;
                var task = bleNode.Send(data);
                task.Wait();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns a completed task at once; the scan itself is started through the Active setter.
        /// </summary>
        public Task StartScanning()
        {
            Active = true;
            return Task.CompletedTask;
        }

        public void StopScanning()
        {
            Active = false;
        }

        public void Include(string key)
        {
            if (!bleDevicesDisconnect.ContainsKey(key))
                return;
            var result = default(DateTime);
            if (!(bleDevicesDisconnect[key] < result))
                return;

            // The removal runs on a pool thread after a 2000 ms delay, so the entry stays in
            // bleDevicesDisconnect for about two seconds after this returns.
            Task.Run(async delegate
            {
                await Task.Delay(2000);
                ClearDeviceDisconnect(key);
            });
        }


        /// <summary>
        /// Removing a key that is already gone just returns false.
        /// </summary>
        private void ClearDeviceDisconnect(string key)
        {
            try
            {
                bleDevicesDisconnect.Remove(key);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Raises DeviceFound with this adapter as sender and the advertisement wrapped in
        /// BleAdvDataEventArgs. If a handler throws, the raise stops and the exception is dropped
        /// here.
        /// </summary>
        protected void AddOrUpdateDevice(LDBleAdvData advData)
        {
            try
            {
                var handler = DeviceFound;
                if (handler != null)
                    handler(this, new BleAdvDataEventArgs(advData));
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// _isDisposed makes repeat calls return at once. Only the disposing path stops scanning,
        /// so a call with false just marks the adapter as disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed)
                    return;
                if (disposing)
                    StopScanning();
                _isDisposed = true;
            }
            catch (Exception ex)
            {

            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected abstract void OnStopScanning();
        protected abstract Task OnStartScanning();
        protected abstract Interface.Bluetooth.IBleNode BleNodeFactory(string address, string key);
    }
}
