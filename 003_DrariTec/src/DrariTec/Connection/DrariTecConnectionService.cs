using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Base;
using BrireTo.SDK.BraviRa.Monitors;
using BrireTo.SDK.BraviRa.Services;
using BrireTo.SDK.BraviRa.Utilities;
using DrariTec.BLE;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Exceptions;

namespace DrariTec.Connection
{
    /// <summary>
    /// DrariTecConnectionService is a class that handles the services for connection including bluetooth monitoring and TCI IP handling from mobile phones.
    /// </summary>
    public class DrariTecConnectionService : IConnectionService, IDisposable
    {
        /// <summary>
        /// Whether the connection service has been initialized
        /// </summary>
        private bool _initialized = false;

        /// <summary>
        /// Whether the connection service has been disposed
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Whether the service is paused
        /// </summary>
        private bool _pause;

        /// <summary>
        /// Bluetooth monitor
        /// </summary>
        public MobileBLEMonitor _bleMonitor;

        /// <summary>
        /// Connection change event
        /// </summary>
        private EventHandler<ConnectionAggregationEventArgs> _connectionChange;

        /// <summary>
        /// TC/IP connection monitor
        /// </summary>
        private BrireTo.SDK.BraviRa.Utilities.KnownMeterManager _deviceManager;

        /// <summary>
        /// Connection aggregator for tcp/ip and virtual connections
        /// </summary>
        private ConnectionAggregator _connections;

        /// <summary>
        /// Event for when a meter is resolved by mDNS stack
        /// </summary>
        private EventHandler<KnownMeterEntry> _resolved;

        /// <summary>
        /// Event for when a meter is discovered by mDNS stack (before IP address resolution)
        /// </summary>
        private EventHandler<KnownMeterEntry> _discovered;

        /// <summary>
        /// Event when a duplicate is found in the known meters list
        /// </summary>
        private EventHandler<DuplicateResolutionEventArgs> _duplicateFound;

        /// <summary>
        /// UDP Monitor to resolve host IP addresses
        /// </summary>
        private BrireTo.SDK.BraviRa.Monitors.UdpMonitor _udpMonitor;

        /// <summary>
        /// Event when a connection has decided to disconnect
        /// </summary>
        public event EventHandler Disconnected;

        /// <summary>
        /// Event for when the meter or connections change
        /// </summary>
        public event EventHandler<ConnectionAggregationEventArgs> ConnectionChange
        {
            add => _connectionChange += value;
            remove => _connectionChange -= value;
        }

        /// <summary>
        /// Event for when a meter is resolved by mDNS stack
        /// </summary>
        public event EventHandler<KnownMeterEntry> Resolved
        {
            add => _resolved += value;
            remove => _resolved -= value;
        }

        /// <summary>
        /// Event for when a meter is discovered by mDNS stack (before IP address resolution)
        /// </summary>
        public event EventHandler<KnownMeterEntry> Discovered
        {
            add => _discovered += value;
            remove => _discovered -= value;
        }

        /// <summary>
        /// Event when a duplicate is found in the known meters list
        /// </summary>
        public event EventHandler<DuplicateResolutionEventArgs> DuplicateFound
        {
            add => _duplicateFound += value;
            remove => _duplicateFound -= value;
        }

        /// <summary>
        /// Gets or sets BatchObservableCollection of connections in the app
        /// </summary>
        public BatchObservableCollection<IConnection> Connections { get; set; } = new BatchObservableCollection<IConnection>();

        /// <summary>
        /// Gets or sets a sync lock to be used by anyone
        /// </summary>
        public object SyncLock { get; private set; } = new object();

        /// <summary>
        /// Monitor for EA socket connections using client IP addresses
        /// </summary>
        /// <remarks>Listening done by manufacturing process which does not exist on mobile yet.</remarks>
        public bool Listening { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to pause the service from having discovery and connection handshake operations
        /// </summary>
        public bool Pause { get => _pause; set => _pause = value; }

        /// <summary>
        /// Handles a device found by the bluetooth monitor
        /// </summary>
        /// <param name="sender">The object sending the event</param>
        /// <param name="e">The device information</param>
        private void Monitor_DeviceFound(object sender, ConnectionEventArgs e)
        {
            if (_pause || e.Connection == null) return;

            // a meter found that is known under its id and, by its serial number, under another: a duplicate, which the
            // handlers (the device panel's dialog) resolve on the main thread
            var original = GetKnownMeterEntryById(e.Connection.Id);
            var duplicate = original?.SerialNumber == null ? null : KnownMeters.Values.FirstOrDefault(k => k.Id != original.Id && k.SerialNumber == original.SerialNumber);
            if (duplicate != null)
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => _duplicateFound?.Invoke(this, new DuplicateResolutionEventArgs { OriginalID = original.Id, DuplicateID = duplicate.Id, Original = original, Duplicate = duplicate }));

            if (!Connections.Contains(e.Connection))
            {
                Connections.Add(e.Connection);
            }
            _connections.FoundConnection(e.Connection);
        }

        /// <summary>
        /// Initializes the KnownDevices and SupportedDevices classes.
        /// </summary>
        public void Initialize()
        {
            if (_initialized) return;


            Connections.Columns = BatchObservableCollection<string>.StandardColumns;

            _deviceManager = new BrireTo.SDK.BraviRa.Utilities.KnownMeterManager();
            _bleMonitor = new MobileBLEMonitor(_deviceManager);
            _bleMonitor.Adapter.DeviceDiscovered += (sender, e) => { Monitor_DeviceFound(sender, new ConnectionEventArgs() { Connection = new BLEConnection(new BLEAdvertisedDevice(e.Device)) }); };

            _deviceManager.DeviceLearned += _deviceManager_Discovered;
            _deviceManager.Resolved += _deviceManager_Resolved;

            _connections = new ConnectionAggregator();
            _connections.ConnectionChange += _connections_ConnectionChange;

            _udpMonitor = new UdpMonitor(_deviceManager);
            _udpMonitor.DeviceFound += Monitor_DeviceFound;

            _initialized = true;
        }

        private void _deviceManager_Discovered(object sender, BrireTo.SDK.LorvaDex.Core.KnownMeterEntry e)
        {
            EventHandler<KnownMeterEntry> handler = _discovered;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void _deviceManager_Resolved(object sender, BrireTo.SDK.LorvaDex.Core.KnownMeterEntry e)
        {
            EventHandler<KnownMeterEntry> handler = _resolved;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void _connections_ConnectionChange(object sender, BrireTo.SDK.LorvaDex.Utilities.ConnectionAggregationEventArgs e)
        {
            var handler = this._connectionChange;
            if (handler != null) handler(sender, e);
        }

        public DrariTecConnectionService()
        {
            
        }

        /// <summary>
        /// A service keeping its known meters in the store, starting with those it keeps
        /// </summary>
        [PreferredConstructor]
        public DrariTecConnectionService(IPersistenceManager store)
        {
            _store = store;
            foreach (var entry in ReadKnownMeters(store))
                KnownMeters.TryAdd(entry.Id, entry);
        }

        /// <summary>
        /// Where the known meters are kept
        /// </summary>
        private readonly IPersistenceManager _store;

        /// <summary>
        /// The store's file of the known meters
        /// </summary>
        public const string KnownMetersFile = "knownMeters.json";

        /// <summary>
        /// The known meters kept in the store (none when it keeps none), as the service reads them when the app makes it
        /// </summary>
        public static List<KnownMeterEntry> ReadKnownMeters(IPersistenceManager store)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<KnownMeterEntry>>(store.GetContent(KnownMetersFile));
            }
            catch (FileNotFoundException)
            {
                return new List<KnownMeterEntry>();
            }
        }

        /// <summary>
        /// Initializes the service and starts looking for meters over Bluetooth and the network
        /// </summary>
        public void Activate()
        {
            Initialize();

            _bleMonitor.StartMonitoring();
            _udpMonitor.StartMonitoring();
        }

        /// <summary>
        /// Gets the known meters, by id
        /// </summary>
        public ConcurrentDictionary<int, KnownMeterEntry> KnownMeters => ConnectionManager.Instance.KnownMeters;

        /// <summary>
        /// Gets the ids of the meters selected
        /// </summary>
        public ICollection<int> Selected { get; } = new HashSet<int>();

        public KnownMeterEntry GetKnownMeterEntryById(int id) => KnownMeters.TryGetValue(id, out var entry) ? entry : null;

        public void ChangeKnownMeterName(int id, string newName)
        {
            var entry = GetKnownMeterEntryById(id);
            if (entry != null)
                entry.Nickname = newName;
            SerializeKnownMeters();
        }

        public void RemoveResolved(KnownMeterEntry entry)
        {
            KnownMeters.TryRemove(entry.Id, out _);
            SerializeKnownMeters();
        }

        public void RemoveSelected(int id)
        {
            Selected.Remove(id);
        }

        public void ClearSelectedDevices()
        {
            Selected.Clear();
        }

        /// <summary>
        /// Connects to the meter again (a meter that does not answer stays not connected)
        /// </summary>
        public async Task StartServices(int id)
        {
            var connection = Connections.FirstOrDefault(c => c.Id == id);
            if (connection == null || connection.IsConnected)
                return;
            try
            {
                await connection.ConnectAsync();
            }
            catch (ApplicationException ex)
            {
                System.Diagnostics.Debug.WriteLine($"{connection.SerialNumber} does not connect: {ex.Message}");
            }
        }

        public void DisonnectAll()
        {
            foreach (var conn in Connections.ToList())
                conn.Disconnect();
            Connections.Clear();
            Selected.Clear();
        }

        /// <summary>
        /// Disconnects the meter and drops it from the selection
        /// </summary>
        public void ResetDevice(IHasId device)
        {
            Selected.Remove(device.Id);
            Connections.FirstOrDefault(c => c.Id == device.Id)?.Disconnect();
        }

        public void InsertSelectedDevice(IHasId device)
        {
            Selected.Add(device.Id);
        }

        /// <summary>
        /// Whether the duplicate is still one of the known meters
        /// </summary>
        public Task<bool> ResolveAgainstService(KnownMeterEntry duplicate, KnownMeterEntry original, bool resend, CancellationToken token)
        {
            return Task.FromResult(KnownMeters.ContainsKey(duplicate.Id));
        }

        /// <summary>
        /// Has the meter's connection report its state; whether the meter is connected
        /// </summary>
        public async Task<bool> UpdateDeviceStatus(int id, CommunicationState state)
        {
            var connection = Connections.FirstOrDefault(c => c.Id == id);
            if (connection == null)
                return false;
            if (state == CommunicationState.Refreshing)
                await connection.Communication();
            return connection.IsConnected;
        }

        /// <summary>
        /// Forgets the meter; the ids of the projects that held it
        /// </summary>
        public IEnumerable<int> RemoveMeter(int id)
        {
            var projects = KnownMeters.TryRemove(id, out var entry) && entry.ProjectId != 0 ? new[] { entry.ProjectId } : Array.Empty<int>();
            Selected.Remove(id);
            SerializeKnownMeters();
            return projects;
        }

        /// <summary>
        /// Tells of the known meters (of all of them when ids is null) again, from which their models are built
        /// </summary>
        public Task BuildKnownMeterModels(IEnumerable<int> ids)
        {
            foreach (var entry in KnownMeters.Values.Where(e => ids == null || ids.Contains(e.Id)).ToList())
                _resolved?.Invoke(this, entry);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Serialize to disk all changes to known meters
        /// </summary>
        public void SerializeKnownMeters()
        {
            lock (_store)
                _store.WriteContentToFile(KnownMetersFile, JsonConvert.SerializeObject(KnownMeters.Values.OrderBy(e => e.Id).ToList(), Formatting.Indented));
        }

        #region Dispose Handling
        /// <summary>
        /// Dispose of resources (this class can be finalized)
        /// </summary>
        /// <param name="disposing">True to dispose managed objects</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                _isDisposed = true;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
