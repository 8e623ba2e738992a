using System;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using BrireTo.SDK.LorvaDex.Utilities;

namespace DrariTec.BLE
{
    using System = global::System;

    /// <summary>
    /// Class to store a bluetooth advertised device
    /// </summary>
    public class BLEAdvertisedDevice
    {
        /// <summary>
        /// Whether RSSI information should be shown
        /// </summary>
        private bool _showinfo;

        /// <summary>
        /// When the last time there was a BLE device update
        /// </summary>
        private int _lastUpdated;

        /// <summary>
        /// Initializes a new instance of the <see cref="BLEAdvertisedDevice"/> class.
        /// </summary>
        /// <param name="device">Device belonging to class</param>
        /// <param name="record">Advertising record creating this information</param>
        public BLEAdvertisedDevice(IDevice device, AdvertisementRecord record = null)
	    {
            Device = device;
            AdvertiseInfo = new LDBleAdvData(device.Id.ToString());
            ManufacturerData = record?.Data ?? new byte[0];
            LastUpdated = 0;
	    }

        /// <summary>
        /// Gets or sets the date the device was last updated <see cref="Update"/>
        /// </summary>
        public int LastUpdated
        {
            set => _lastUpdated = value;
        }

        /// <summary>
        /// Gets device information for this class
        /// </summary>
        public IDevice Device
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the identifier of this device (MAC address)
        /// </summary>
        public Guid Id => Device.Id;

        /// <summary>
        /// Gets a value indicating whether the device is connected via BLE
        /// </summary>
        public bool IsConnected => Device.State == DeviceState.Connected;

        /// <summary>
        /// Gets the last advertised name over BLE
        /// </summary>
        public string Name => string.IsNullOrEmpty(Device.Name) ? "unknown" : Device.Name;

        /// <summary>
        /// Gets bluetooth low energy advertsing information for this device
        /// </summary>
        public LDBleAdvData AdvertiseInfo { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show reception information of this device
        /// </summary>
        public bool ShowInfo
        {
            set => _showinfo = value;
        }

        /// <summary>
        /// Updates the BLE device based upon new information from scan/receive operations
        /// </summary>
        /// <param name="newDevice">New device information (null to not update)</param>
        /// <param name="record">New advertising information (null to not update)</param>
        /// <param name="new_rssi">New RSSI value</param>
        public bool Update(IDevice newDevice = null, AdvertisementRecord record = null, int new_rssi = 0)
        {
            if (newDevice != null)
            {
                Device = newDevice;
            }

            if (record != null)
            {
                LDBleAdvData toRemove = AdvertiseInfo;
                AdvertiseInfo = new LDBleAdvData(Device.Id.ToString());
                ManufacturerData = record.Data;
                (toRemove as IDisposable)?.Dispose();
                LastUpdated = 0;
            }

            return Device.IsAlive;
        }

        /// <summary>
        /// Gets the identifier of this device as text
        /// </summary>
        public string ID => Id.ToString();

        /// <summary>
        /// Gets or sets how the device was last heard of (Discovered, Advertised, Updated)
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the transmit power level the device advertised
        /// </summary>
        public int TxPower { get; set; }

        /// <summary>
        /// Gets the data of the advertising record the device was last heard by
        /// </summary>
        public byte[] ManufacturerData { get; private set; }

        /// <summary>
        /// Sets the device information for this class
        /// </summary>
        /// <param name="device">New device information</param>
        public void SetDevice(IDevice device)
        {
            Device = device;
        }
    }
}
