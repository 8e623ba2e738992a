using System;
using System.Linq;
using System.Threading;
using System.Timers;
using BrireTo.SDK.LorvaDex.Buffers;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Base;
using BrireTo.SDK.BraviRa.Connections.TCPConnections;
using BrireTo.SDK.BraviRa.Monitors;
using BrireTo.SDK.BraviRa.Utilities;
using DrariTec.BLE;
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
        public BatchObservableCollection<IWelnoVo> Connections { get; set; }

        /// <summary>
        /// Gets or sets a sync lock to be used by anyone
        /// </summary>
        public object SyncLock { get; private set; }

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
        }

        /// <summary>
        /// Initializes the KnownDevices and SupportedDevices classes.
        /// </summary>
        public void Initialize()
        {
            if (_initialized) return;


            Connections.Columns = BatchObservableCollection<string>.StandardColumns;

            _bleMonitor = new MobileBLEMonitor();
            _bleMonitor.BleAdapter.DeviceDiscovered += (sender, e) => { Monitor_DeviceFound(sender, new ConnectionEventArgs() { Connection = new BLEConnection(e.Device) }); };

            _deviceManager = new BrireTo.SDK.BraviRa.Utilities.KnownMeterManager(this._bleMonitor);
            _deviceManager.Discovered += _deviceManager_Discovered;
            _deviceManager.Resolved += _deviceManager_Resolved;

            _connections = new ConnectionAggregator(this);
            _connections.ConnectionChange += _connections_ConnectionChange;

            _udpMonitor = new UdpMonitor();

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
        /// Serialize to disk all changes to known meters
        /// </summary>
        public void SerializeKnownMeters()
        {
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
