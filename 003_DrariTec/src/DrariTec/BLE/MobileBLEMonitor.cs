/*
 * Scans for BLE devices that advertise the service GUID taken from BLEConnection and keeps three
 * shared collections: Devices, IgnoredDevices, and a pool of BLEConnection objects keyed by device
 * Id. The constructor only wires adapter events; scanning begins with StartMonitoring and keeps
 * restarting on every scan timeout until StopMonitoring or Refresh sets the stop flag.
 * Advertisements that carry the GUID refresh the connection pool and add the device to Devices.
 * Any later advertisement for a device already in Devices calls Update on it and raises
 * DeviceFound when that returns true. Exclude and Include move a device between the two lists by
 * name. Two static mutexes guard Devices and the pool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.Utilities;
using Xamarin.Forms;
using BrireTo.SDK.BraviRa;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;
using System.Reactive;

namespace DrariTec.BLE
{
    public class MobileBLEMonitor : IMonitor, IDisposable
	{
	    readonly IBluetoothLE _bluetoothLe;
		public readonly IAdapter Adapter;
        readonly IPermissions _permissions;
        /// <summary>
        /// Backing delegate for DeviceFound, raised from FoundNewDevice with a null-conditional
        /// invoke.
        /// </summary>
        EventHandler<ConnectionEventArgs> DeviceFoundHandler;
        public event EventHandler<ConnectionEventArgs> DeviceFound
        {
            add => DeviceFoundHandler += value;
            remove => DeviceFoundHandler -= value;
        }
        /// <summary>
        /// Backing delegate for DeviceLost, raised from AddOrUpdateDevice when a device reports
        /// IsAlive false after Update.
        /// </summary>
        AsyncEventHandler<ConnectionEventArgs> DeviceLostHandler;
        public event AsyncEventHandler<ConnectionEventArgs> DeviceLost
        {
            add => DeviceLostHandler += value;
            remove => DeviceLostHandler -= value;
        }

        /// <summary>
        /// Set by StopMonitoring and Refresh and cleared only by StartMonitoring; checked before
        /// every rescan and on each discovery event.
        /// </summary>
        bool _stopScanning;
        bool _isRefreshing;
        /// <summary>
        /// Used both as the scan filter and to match 128-bit UUID advertisement records.
        /// </summary>
        Guid spartanGuid;

        ObservableCollection<BLEAdvertisedDevice> devices;
        /// <summary>
        /// Only the setter is public, so callers can swap in their own collection; this class reads
        /// it through the property, while OnStateChanged clears the field directly.
        /// </summary>
        public ObservableCollection<BLEAdvertisedDevice> Devices { private get { return devices; } set { devices = value; } }

        ObservableCollection<BLEAdvertisedDevice> ignoredDevices;
        public ObservableCollection<BLEAdvertisedDevice> IgnoredDevices { private get { return ignoredDevices; } set { ignoredDevices = value; } }

        Dictionary<Guid, BLEConnection> spartanConnections;
        /// <summary>
        /// Keyed by IDevice.Id, so each physical device has at most one BLEConnection.
        /// </summary>
        public Dictionary<Guid, BLEConnection> SpartanConnections { private get { return spartanConnections; } set { spartanConnections = value; } }

        public LogType Logging { get { return LogType.DEBUGONLY; } }
        public ConnectionType ConnectionType { get { return ConnectionType.BLE; } }
        /// <summary>
        /// Static, so all instances share these locks; a Mutex is owned by a thread, so
        /// ReleaseMutex must run on the thread that called WaitOne.
        /// </summary>
        private static Mutex devices_mutex = new Mutex(false);
        private static Mutex connections_mutex = new Mutex(false);
        KnownMeterManager _deviceManager;
        bool ClientConnected;

        /// <summary>
        /// scanPeriod is in milliseconds and becomes the adapter's ScanTimeout, so the default
        /// 15000 ends each scan after 15 s and triggers Adapter_ScanTimeoutElapsed.
        /// </summary>
        public MobileBLEMonitor(KnownMeterManager deviceManager, int scanPeriod = 15000)
        {

            spartanGuid = BLEConnection.spartanGuid;
            spartanConnections = new Dictionary<Guid, BLEConnection>();
            devices = new ObservableCollection<BLEAdvertisedDevice>();
            ignoredDevices = new ObservableCollection<BLEAdvertisedDevice>();

            _bluetoothLe = CrossBluetoothLE.Current;
            Adapter = CrossBluetoothLE.Current.Adapter;
            _permissions = CrossPermissions.Current;
            _stopScanning = false;

            _bluetoothLe.StateChanged += OnStateChanged;
            Adapter.DeviceDiscovered += OnDeviceDiscovered;
            Adapter.DeviceAdvertised += OnDeviceAdvertised;
            Adapter.ScanTimeout = scanPeriod;
            Adapter.ScanMode = Plugin.BLE.Abstractions.Contracts.ScanMode.Balanced;
            Adapter.ScanTimeoutElapsed += Adapter_ScanTimeoutElapsed;

            this._deviceManager = deviceManager;

        }

        /// <summary>
        /// Turning Bluetooth off empties both device lists, but the connection pool is left
        /// unchanged.
        /// </summary>
        private void OnStateChanged(object sender, BluetoothStateChangedArgs e)
        {
            Debug.Log("BLE State Changed:" + e.NewState);
            switch (e.NewState)
            {
                case BluetoothState.Off:
                    Debug.Log("Clearing Devices.");
                    devices.Clear();
                    ignoredDevices.Clear();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Removes at most one dead entry per pass and then rescans, because removing while
        /// enumerating a Dictionary invalidates the enumerator; with three entries of which two are
        /// dead, it makes three passes. Only connections where IsDevice(spartanGuid) is true are
        /// considered. A GC is forced only when the count dropped.
        /// </summary>
        private void CheckCurrentConnectionsAlive()
		{
            int countPriorToRemove = spartanConnections.Count;

            connections_mutex.WaitOne();
            Debug.Log("Check Current Spartans Alive checks: " + spartanConnections.Count.ToString());
            bool removePairSet = true;
            while (removePairSet)
            {
                KeyValuePair<Guid, BLEConnection> removePair = new KeyValuePair<Guid, BLEConnection>();
                removePairSet = false;
                foreach (KeyValuePair<Guid, BLEConnection> connection in spartanConnections) // LINQ won't let us mutate the objects - we need to use a set
                {
                    if (connection.Value.IsDevice(spartanGuid))
                    {
                        if (connection.Value.IsAlive == false)
                        {
                            removePair = connection;
                            removePairSet = true;
                            break;
                        }
                    }
                }
                if (removePairSet)
                {
                    Debug.Log("Removing Device.");
                    spartanConnections.Remove(removePair.Key);
                }
            }
            connections_mutex.ReleaseMutex();

            int countAfterRemoved = spartanConnections.Count;
            if (countAfterRemoved < countPriorToRemove)
            {
                // force garbage collection
                Debug.Log("Forcing Garbage Collection; Previous count was: " + countPriorToRemove.ToString() + " New count is: " + countAfterRemoved.ToString());
                GC.Collect();
            }

        }

        /// <summary>
        /// If no scan is running and no stop was requested, this starts a scan. Then, unless
        /// stopped, it detaches itself, scans again and reattaches. ScanForDevices is async void,
        /// so the detach covers only its synchronous part up to its first await.
        /// </summary>
        private void Adapter_ScanTimeoutElapsed(object sender, EventArgs e)
        {
            Debug.Log("Failed to find any devices during the scanning period!");

            if (!this.Adapter.IsScanning && !_stopScanning)
            {
                try
                {
                    ScanForDevices();
                }catch( Exception exp)
                {
                    Debug.Log( exp.ToString() );
                }
            }
            else
            {
                Debug.Log("Requested to stop scanning.");
            }

            // If we didn't stop scanning while trying to do that then we need to
            // restart scanning ourselves - otherwise the BLE peripheral will not continue
            // to try to reconnect to us. Fairly counterintuitive - but without this restart
            // the BLE stack will assume the "connection was lost and the BLE device has left"
            // while the BLE device thinks "I was disconnected but will try to reconnect"
            if (!_stopScanning)
            {
                Adapter.ScanTimeoutElapsed -= Adapter_ScanTimeoutElapsed;
                ScanForDevices();
                Adapter.ScanTimeoutElapsed += Adapter_ScanTimeoutElapsed;
            }
        }

		/// <summary>
		/// Events are dropped while stopped, and devices with a null or empty name are skipped.
		/// </summary>
		private void OnDeviceDiscovered(object sender, DeviceEventArgs args)
		{
			if (_stopScanning) return;

			if(args.Device != null && !string.IsNullOrEmpty(args.Device.Name))
			{
				var saved_device = new BLEAdvertisedDevice( args.Device );
				saved_device.State = "Discovered";
				FoundNewDevice( saved_device );
                Debug.Log("OnDeviceDiscovered: " + args.Device.Name);
            }
        }

		/// <summary>
		/// A record matches when its type is UuidsComplete128Bit and any 16-byte chunk of its data,
		/// read as a Guid, equals spartanGuid; a 32-byte record is checked as two separate UUIDs.
		/// Matching devices update the connection pool first. Non-matching devices not already
		/// ignored still go through FoundNewDevice and can land in Devices.
		/// </summary>
		private void OnDeviceAdvertised(object sender, DeviceEventArgs args)
		{
			if (args.Device != null)  // We only care about Spartan Devices
			{
				var saved_device = new BLEAdvertisedDevice( args.Device );
				saved_device.State = "Advertised";

				var device = args.Device;
                Debug.Log("OnDeviceFound: " + (device == null ? args.Device.Name : device.Name) );

				if (device != null && device.AdvertisementRecords.Any(a => a.Type == AdvertisementRecordType.UuidsComplete128Bit
												&& a.Data.Chunk(16).Any(guid => spartanGuid.Equals(new Guid(guid))))) //check if it contains spartanGuid
				{
                    AddOrUpdateDevice(device);
                    saved_device.SetDevice( device );

					// This check is repeated under the lock inside FoundNewDevice.
					if (!Devices.Any (d => d.ID == saved_device.ID)) 
					{
						FoundNewDevice (saved_device);
					}
				} 
				else 
				{
					if (!IgnoredDevices.Any( d=> d.ID == saved_device.ID )) 
					{
						FoundNewDevice (saved_device);
					}
				}
			}
		}

		/// <summary>
		/// First refreshes the device; if it is no longer alive, it finds the saved entry by ID
		/// string and raises DeviceLost. An exception there, including First finding no match, is
		/// only logged. Then, under the pool lock, it adds a connection for an unseen Id or
		/// replaces one whose device is dead. Live existing connections are kept as they are.
		/// </summary>
		private void AddOrUpdateDevice(IDevice device)
		{
            try
            {
                device.Update();
                if (!device.IsAlive)
                {
                    var saved_device = Devices.First(d => d.ID == device.Id.ToString());
                    saved_device.SetDevice(device);
                    DeviceLostHandler(this, new ConnectionEventArgs(new BLEConnection(saved_device), this));
                    Debug.Log("DISCONNECTED: " + device.Name);
                }
            } catch( Exception exc)
            {
                Debug.Log("Failed to update device information: " + exc.ToString());
            }

            BLEAdvertisedDevice addDevice = null;
            connections_mutex.WaitOne();
            try
            {
                addDevice = new BLEAdvertisedDevice(device);
            }
            catch (Exception exc)
            {
                Debug.Log("Device (" + device.Name + ") no longer found in list: " + exc.ToString());
            }
            if (addDevice != null)
            {
                if (!spartanConnections.ContainsKey(device.Id))
                {
                    Debug.Log("Created a new BLEConnection Object, adding it to devices.");
                    spartanConnections.Add(device.Id, new BLEConnection(addDevice));
                }
                else
                {
                    if (spartanConnections[device.Id].Device.IsAlive == false)
                    {
                        // Each byte becomes two uppercase hex digits for the log, so 0x0A, 0xFF
                        // gives "0AFF".
                        string manufacturerHex = "";
                        foreach (byte word in addDevice.ManufacturerData)
                        {
                            manufacturerHex += word.ToString("X2");
                        }
                        Debug.Log("Device wasn't alive, but connection pool contained it; replacing with new connection: " + manufacturerHex);
                        spartanConnections[device.Id] = new BLEConnection(addDevice);
                    }
                }
            }
            connections_mutex.ReleaseMutex();

		}

		/// <summary>
		/// Branches on the State string; any other value, such as "Updated", does nothing.
		/// </summary>
		private void FoundNewDevice( BLEAdvertisedDevice saved_device )
		{
			if (saved_device.State.Equals("Discovered")) 
			{
                devices_mutex.WaitOne();
                bool alreadyExists = Devices.Any(d => d.ID == saved_device.ID);
                if ( !alreadyExists ) 
				{
					// Hack when the device is "discovered" the tx power levels are -127
					//    devices can't pass bluetooth certification if tx power 
					//    cannot be determined.
					//    We save the current tx power - and will restore it before we connect
					//    on the AdvertisedDevice Update() 
					var oldPower = saved_device.TxPower;
					try
					{
						Devices.Add (saved_device);
					} 
					catch (Exception exp) 
					{
						Debug.Log (exp.Message);
					}

					// Restores the TxPower read before Add, following the comment above.
					saved_device.TxPower = oldPower;
					Debug.Log("Adding Device: " + saved_device.ID);
				}
                devices_mutex.ReleaseMutex();
            } 
			else if (saved_device.State.Equals("Advertised")) 
			{
				// This unlocked pre-check is repeated under devices_mutex, so two threads that
				// both pass it cannot add the same ID twice.
				if (!Devices.Any(d => d.ID == saved_device.ID)) 
				{
                    devices_mutex.WaitOne();
                    bool alreadyExists = Devices.Any(d => d.ID == saved_device.ID);
                    if ( !alreadyExists )
					{
                        Devices.Add(saved_device);
					}
                    devices_mutex.ReleaseMutex();

                } else {
					Debug.Log("Received Advertisement for Device but did not save device: " + saved_device.ID);
                    devices_mutex.WaitOne();
                    bool alreadyExists = Devices.Any(d => d.ID == saved_device.ID);
                    if (alreadyExists)
                    {
                        // Only a device already in Devices that reports a successful Update is
                        // marked "Updated" and announced through DeviceFound.
                        if (saved_device.Update())
                        {
                            saved_device.State = "Updated";
                            Debug.Log("Found Valid Device: " + saved_device.ID);
                            DeviceFoundHandler?.Invoke(this, new ConnectionEventArgs(new BLEConnection(saved_device), this));

                        }
                    }
                    devices_mutex.ReleaseMutex();
                }
			}
		}

        /// <summary>
        /// Declared async void, so callers cannot await it or observe its exceptions. Bluetooth
        /// must be On. Location permission is requested when not granted, but scanning goes ahead
        /// whatever the request returns. The stop flag is read after the permission awaits, so a
        /// stop issued during the prompt still prevents the scan.
        /// </summary>
        async void ScanForDevices()
        {
			Debug.Log("Starting Scan." );

			if (_bluetoothLe.State != BluetoothState.On)
			{
				Debug.Log("Bluetooth isn't on - exiting scan." );
				return;
			}

			var permissionStatus = await this._permissions.CheckPermissionStatusAsync(Permission.Location);
            if (permissionStatus != PermissionStatus.Granted) 
			{
				Debug.Log("No permission to scan" );
				var results = await this._permissions.RequestPermissionsAsync(Permission.Location); //we put await here and below for edge cases
																									//where the user denies permission
            }
            
            Adapter.ScanMode = Plugin.BLE.Abstractions.Contracts.ScanMode.Balanced;

			if(_stopScanning == false)
			{
				Debug.Log("Starting Scan: " + DateTime.Now.ToLongDateString() );

				try
				{
					CleanupCancellationToken();

					// Passing spartanGuid restricts the scan to devices advertising that service.
					await Adapter.StartScanningForDevicesAsync(new Guid[] { spartanGuid });
				}
				catch (Exception exp)
				{
					Debug.Log("Start Scanning Failed: " + exp.ToString() );
				}

                try 
				{
					// Only logs already connected devices that advertise the GUID; it has no other
					// effect on state.
					var connectedGUIDs = Adapter.ConnectedDevices.Where(d => d.AdvertisementRecords.Any(a => a.Type == AdvertisementRecordType.UuidsComplete128Bit && a.Data.Chunk(16).Any(guid => spartanGuid.Equals(new Guid(guid)))));
                    if(connectedGUIDs != null) {
						foreach (IDevice device in connectedGUIDs)
                        {
							Debug.Log("Device still in Connected Device List: " + device.Name);
						}
					}
				}
				catch(Exception exp)
				{
					Debug.Log("Exception when attempting to print connected devices: " + exp.ToString());
				}
			}
			else
			{
				Debug.Log("Willing to scan, but Stop Scanning requested." );
			}
		}

		private void CleanupCancellationToken()
		{
		}

		/// <summary>
		/// Moves the first device whose Name equals key into ignoredDevices. The break right after
		/// Remove ends enumeration before the modified collection's enumerator is advanced again.
		/// Scanning is then stopped without awaiting, and the stop flag stays unchanged.
		/// </summary>
		public void Exclude(string key)
		{
            Debug.Log("Connection manager called exclude on " + key);

			foreach (BLEAdvertisedDevice device in Devices)
			{
				if (device.Name.Equals(key))
				{
					{
                        ignoredDevices.Add(device);
                        Devices.Remove(device);
					}
					break;
				}
			}

			Adapter.StopScanningForDevicesAsync(); //stops the scanning so we can connect to the device sooner

		}

		/// <summary>
		/// Reverse of Exclude. If anything throws, the error is logged and monitoring is restarted,
		/// which clears the stop flag.
		/// </summary>
		public void Include(string key)
		{
            Debug.Log("Connection manager called include on " + key);
			try
			{
				foreach (BLEAdvertisedDevice device in IgnoredDevices)
				{
					if (device.Name.Equals(key)) 
					{
                            Devices.Add(device);
							IgnoredDevices.Remove(device);
						break;
					}
				}
			}
			catch (Exception exp) 
			{
				Debug.Log( exp.Message );
				StartMonitoring();
			}
		}

		/// <summary>
		/// Clearing the flag first lets both ScanForDevices and the timeout handler keep
		/// rescanning.
		/// </summary>
		public void StartMonitoring()
		{
			_stopScanning = false;

			ScanForDevices();
		}

		/// <summary>
		/// Returns the adapter's stop task so callers can await the scan actually ending.
		/// </summary>
		public Task StopMonitoring()
		{
			_stopScanning = true;

			return Adapter.StopScanningForDevicesAsync();
		}

		/// <summary>
		/// Stops scanning only if a scan is active and does not restart it; StartMonitoring must be
		/// called to clear the stop flag.
		/// </summary>
		public void Refresh()
		{
            Debug.Log( "Monitor was asked to refresh...stopping" );
			_stopScanning = true;
			_isRefreshing = true;

			if (Adapter.IsScanning)
				Adapter.StopScanningForDevicesAsync();
		}

        /// <summary>
        /// Writes the monitor's progress to the debug output
        /// </summary>
        static class Debug
        {
            /// <summary>
            /// Inside this class, Debug.Log resolves to this nested type rather than
            /// System.Diagnostics.Debug, and every message gets a prefix.
            /// </summary>
            public static void Log(string message)
            {
                System.Diagnostics.Debug.WriteLine("MobileBLEMonitor: " + message);
            }
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Only sets disposedValue, so repeated calls do nothing more.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
