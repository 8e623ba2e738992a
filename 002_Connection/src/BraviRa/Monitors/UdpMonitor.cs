/*
 * Tracks meters found on the network and keeps per-meter tables keyed by the id derived from each
 * serial number. FoundDevice matches a reported host and port against the known-meter manager's
 * connections, then either updates that entry or creates a new device, and stores it in
 * _foundDevices. StartMonitoring sets the run flags, subscribes to network address changes, and
 * starts Ping and Listen as background tasks. Ping pings every id in _foundDevices. The manager's
 * Hidden and Forgotten events remove entries from _foundDevices. StopAndClear clears the tables
 * and waits until both loops report that they have stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrireTo.SDK.LDTracing;
using BrireTo.SDK.BraviRa.Interface;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using BrireTo.SDK.BraviRa.Utilities;
using System.Threading;
using System.Timers;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;
using ReactiveUI;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Models;
using Trace = BrireTo.SDK.LDTracing.Trace;

namespace BrireTo.SDK.BraviRa.Monitors
{
	public partial class UdpMonitor : IMonitor, IDisposable
	{
		#region Consts
		/// <summary>
		/// The port is static, so every instance shares it, and any caller can change it.
		/// </summary>
		public static ushort UDP_PORT { get; set; } = 3890;
		#endregion

		#region Attributes
		bool _running;
		/// <summary>
		/// Ping sets _pingStopped once _running turns false, and StopAndClear polls both stopped
		/// flags.
		/// </summary>
		bool _listenStopped = true;
		bool _pingStopped = true;
		bool _slmServerCompatibility = false;
		UdpClient _server;
		object _mutex = new object();
		object _serverMutex = new object();
		/// <summary>
		/// _lockable guards _foundDevices in FoundDevice, Ping and StopAndClear, and _mutex guards
		/// the pong and firmware tables in Include and StopAndClear.
		/// </summary>
		object _lockable = new object();

		bool _refreshing;
		bool _changingNetwork;
		readonly byte[] _udpPacket;
		#endregion

		#region Events
		public event EventHandler<ConnectionEventArgs> DeviceFound;
		public event AsyncEventHandler<ConnectionEventArgs> DeviceLost;
		#endregion

		#region Properties
		int _scanPeriod;
		/// <summary>
		/// Refresh and StopAndClear both increment _curLoopId.
		/// </summary>
		int _curLoopId;
		INetworkStatusInfo _networkInfo;
		IDeviceInfoQueryService _deviceQuery;
		List<IPEndPoint> _broadcasts;
		/// <summary>
		/// Keys come from Utils.SerialNumberToId, so one meter maps to the same id in every table.
		/// </summary>
		Dictionary<int, IConnection> _foundDevices = new Dictionary<int, IConnection>();
		Dictionary<int, DateTime> _devicesPonged = new Dictionary<int, DateTime>();
		Dictionary<int, string> _deviceFirmwareVersion = new Dictionary<int, string>();
		Dictionary<int, string> _discoveredHosts = new Dictionary<int, string>();
		Dictionary<EndpointEntry, string> _endpointFirmwareVersion = new Dictionary<EndpointEntry, string>();
		#endregion

		public KnownMeterManager _deviceManager;

		public LogType Logging { get; }
		public ConnectionType ConnectionType { get; }
		/// <summary>
		/// scanPeriod is in milliseconds when StopAndClear uses it in its final delay. Dispose
		/// removes the event handlers added here.
		/// </summary>
		public UdpMonitor(KnownMeterManager devMan, int scanPeriod = 60, INetworkStatusInfo networkInfo = null, IDeviceInfoQueryService deviceQuery = null, bool slmServerCompatibility = false)
		{
			// The hex text is the command code followed by "05", then "0000" from UInt16.MinValue
			// and "FFFF" from UInt16.MaxValue, all converted to bytes.
			_udpPacket = Utils.HexStringToByte($"{SLMCommands.ServerCommandGetSLMs}05" + $"{UInt16.MinValue:X4}" + $"{UInt16.MaxValue:X4}");
			_scanPeriod = scanPeriod;
			_networkInfo = networkInfo;
			_deviceQuery = deviceQuery;
			_slmServerCompatibility = slmServerCompatibility;
			_deviceManager = devMan;
			_deviceManager.Forgotten+= _deviceManager_Forgotten;
			_deviceManager.Hidden += _deviceManager_Hidden;
			_deviceManager.Unhidden += _deviceManager_Unhidden;
		}

        /// <summary>
        /// Removing the id stops pinging, because Ping takes its keys from _foundDevices.
        /// </summary>
        private void _deviceManager_Forgotten(object sender, KnownMeterEntry e)
        {
			if (_foundDevices.ContainsKey(e.Id))
				_foundDevices.Remove(e.Id);
        }

        private void _deviceManager_Hidden(object sender, KnownMeterEntry e)
        {
			if(_foundDevices.ContainsKey(e.Id))
				_foundDevices.Remove(e.Id);
        }

        /// <summary>
        /// Nothing is added back on unhide, because _foundDevices only gains entries through
        /// FoundDevice.
        /// </summary>
        private void _deviceManager_Unhidden(object sender, KnownMeterEntry e)
        {
        }

        /// <summary>
        /// Stamps every known meter with the current time as its last pong, after dropping all
        /// previous stamps.
        /// </summary>
        public void RefreshDevicesPonged()
        {
			Trace.Entered();

			lock (_devicesPonged)
			{
				_devicesPonged.Clear();
				foreach (int id in _deviceManager.Keys)
				{
					_devicesPonged[id] = DateTime.Now;
				}
			}

			Trace.Exited();
        }

		/// <summary>
		/// Gives a newly created device a fresh pong time and an empty discovered-host entry.
		/// </summary>
		void Include(int id)
		{
			Trace.Entered();

			lock (_mutex)
			{
				_devicesPonged[id] = DateTime.Now;
				_discoveredHosts[id] = string.Empty;
				
			}

			Trace.Exited();
		}

		private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
		{
			Trace.Entered();

			// Address changes can arrive in bursts, so a call that comes in while a recovery is
			// running returns at once.
			if (_changingNetwork)
			{
				Trace.WriteLine("Already recovering network");
				Trace.Exited(); return;
			}
			_changingNetwork = true;

			Debug.WriteLine($"network address has changed {_foundDevices.Count}");

			// Falls back to a default NetworkStatusInfo when none was injected.
			_broadcasts = (_networkInfo ?? new NetworkStatusInfo()).GetBroadcastIPs().ToList();
			if (_broadcasts.Count > 0)
			{
				// The rescan only runs when at least one broadcast address exists, and it comes
				// after this blocking three-second wait.
				Thread.Sleep(3000);

				Debug.WriteLine($"network address changed recovering {_foundDevices.Count}");

				_deviceManager.ScanOrDiscoverDevices();
			}

			Debug.WriteLine($"network address changing finished {_foundDevices.Count}");
			_changingNetwork = false;

			Trace.Exited();
		}

        /// <summary>
        /// Stores the device in _foundDevices either way, reusing the known connection when host
        /// and port match and creating one otherwise.
        /// </summary>
        private void FoundDevice(string ipAddress, ushort port, MeterType type, string serialNumber, string version, bool sslCapable = false, LorvaDex.Core.Security security = LorvaDex.Core.Security.None)
		{
			Trace.Entered();

			lock (_lockable)
			{
                foreach (KeyValuePair<int, IConnection> de in _deviceManager.KnownConnections)
                {
                    // A match replaces the passed serial number with the known connection's own
                    // serial number.
                    if (de.Value.Host == ipAddress && de.Value.Port == port)
					{
						serialNumber = de.Value.SerialNumber;
						int id = Utilities.Utils.SerialNumberToId(serialNumber);
						// Certain ids switch the meter type to its variant before the device is
						// created or updated.
						if (type == MeterType.eEM1205L && id == 0109)
							type = MeterType.eEM1205L2;

						if (type == MeterType.eNL220L2 && id == 0355)
							type = MeterType.eNL220L3;

						_deviceManager.EnsureExists(id, type);
						_deviceManager.Update(id, IsFixedIp: 0);
						_deviceManager.Update(id, IsDiscovered: 0);
                        _deviceManager.KnownConnections[id].IsSslCapable = sslCapable;
                        _deviceManager.KnownConnections[id].Security = security;

						// A device that is already found keeps its object, and only its host and
						// port change.
						if (IDExists(id))
						{
							_foundDevices[id].Host = ipAddress;
							_foundDevices[id].Port = port;
							return;
						}

						_foundDevices[id] = de.Value;
						return;
					}
				}

				// An empty or null serial number gets a random one, so the new device still has an
				// id.
				string newSerialNumber = string.IsNullOrEmpty(serialNumber) ? Utilities.Utils.GenerateRandomSerialNumber() : serialNumber;
				int newID = Utilities.Utils.SerialNumberToId(newSerialNumber);

                if (type == MeterType.eEM1205L && newID == 0109)
                    type = MeterType.eEM1205L2;

				if (type == MeterType.eNL220L2 && newID == 0355)
					type = MeterType.eNL220L3;

                var device = _deviceManager.Create(newID, type);
                device.IsSslCapable = sslCapable;
                device.Security = security;
                device.Timeout = TimeSpan.FromMilliseconds(15000);
				device.Host = ipAddress;
				device.Port = port;
				device.BaseUrl = $"{(security == LorvaDex.Core.Security.SslRequired ? "https" : "http")}://{ipAddress}:{port}/";
				device.FirmwareVersion = version;
				_foundDevices[newID] = device;

				//reset PingedDevice data
				Include(newID);
            }

			Trace.Exited();
		}

        /// <summary>
        /// Does nothing when monitoring is disabled or already active.
        /// </summary>
        public void StartMonitoring()
		{
			Trace.Entered();
			//Check if monitoring is enables
			if (!IsMonitoringEnabled || IsMonitoring)
			{
				Trace.Exited(); return;
			}

			//Set to running
			_running = true;
			_pingStopped = false;
			_listenStopped = false;

			NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
			_refreshing = true;
			Refresh();

			// Neither task is awaited, and each one runs until _running is cleared.
			Task.Run(Ping);
			Task.Run(Listen);
			Trace.Exited();
		}

		public void Refresh()
		{
			Trace.Entered();

			_refreshing = true;
			_curLoopId++;

			Trace.Exited();
		}

		/// <summary>
		/// Every 400 ms it copies the keys under _lockable, then pings each device one at a time.
		/// Because it works on the copy, other threads can change _foundDevices meanwhile.
		/// </summary>
		async public void Ping()
		{

			Trace.Entered();

			while (_running)
			{
				await Task.Delay(400);

				List<int> keys;
				lock (_lockable)
				{
					keys = _foundDevices.Keys.ToList();
				}

				foreach (var key in keys)
				{
					await PingDevice(key, true);
				}
			}

			// Reached only after _running turns false, which lets StopAndClear finish waiting.
			_pingStopped = true;

			Trace.Exited();
		}

		/// <summary>
		/// Removes the id from all four per-id tables, and missing keys are skipped.
		/// </summary>
		void RemoveDevice(int id)
		{
			Trace.Entered();

			if (_foundDevices.ContainsKey(id))
				_foundDevices.Remove(id);

			if (_devicesPonged.ContainsKey(id))
				_devicesPonged.Remove(id);

			if (_deviceFirmwareVersion.ContainsKey(id))
				_deviceFirmwareVersion.Remove(id);

			if (_discoveredHosts.ContainsKey(id))
				_discoveredHosts.Remove(id);

			Trace.Exited();

		}
		#region IDisposable Support
		bool disposedValue = false; // To detect redundant calls

		protected virtual void Dispose(bool disposing)
		{
			Trace.Entered();

			if (!disposedValue)
			{
				if (disposing)
				{
					// Clearing _running ends the Ping loop on its next check, and Dispose does not
					// wait for it.
					_running = false;
					NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
					_foundDevices.Clear();
					_deviceManager.Forgotten-= _deviceManager_Forgotten;
					_deviceManager.Hidden-= _deviceManager_Hidden;
					_deviceManager.Unhidden -= _deviceManager_Unhidden;
					_deviceManager = null;
				}

				disposedValue = true;
			}

			Trace.Exited();
		}

		// This code added to correctly implement the disposable pattern.
		public void Dispose()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
		}
		#endregion

		/// <summary>
		/// Callers cannot await it because it is async void. It clears state, advances the loop id,
		/// and polls every 10 ms until both stopped flags are set. It then waits another 300 + 2 ×
		/// scanPeriod ms, which is 420 ms with the default of 60.
		/// </summary>
		async void StopAndClear()
		{
			Trace.Entered();

			_running = false;
			lock (_lockable)
			{
				_foundDevices.Clear();
			}
			// The manager's own _lockable is taken so its Clear does not overlap other work on it.
			lock (_deviceManager._lockable)
			{
				_deviceManager.Clear();
			}
			lock (_mutex)
			{
				_devicesPonged.Clear();
				_deviceFirmwareVersion.Clear();
			}
			_curLoopId++;

			while (!_pingStopped || !_listenStopped)
			{
				await Task.Delay(10).ConfigureAwait(false);
			}
			await Task.Delay(300 + (_scanPeriod * 2)).ConfigureAwait(false);
			Trace.Exited();
		}
	}
}
