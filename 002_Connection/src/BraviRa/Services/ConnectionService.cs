/*
 * Relays device and connection notifications from a message channel and a connection aggregator to
 * subscribers of this service. Initialize must run first: it stores the channel and process
 * service, subscribes to the channel's Received and Disconnected events, and creates the
 * aggregator whose ConnectionChange is re-raised with this service as sender. Meter lists arriving
 * as JSON arrays are turned into KnownMeterEntry objects one at a time and raised as found or lost
 * events. A full update first clears the known meters held by the ConnectionManager singleton.
 * Pause, Logging and Listening are settable from outside but not readable.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Base;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace BrireTo.SDK.BraviRa.Services
{
    public partial class ConnectionService : IConnectionService, IDisposable
    {
        #region Private Fields

        private ConnectionAggregator _aggregator;
        private EventHandler<ConnectionAggregationEventArgs> _connectionChange;
        private EventHandler<KnownMeterEntry> _deviceFound;
        private EventHandler<KnownMeterEntry> _deviceLost;
        private EventHandler<bool> _updateAutoDownloadStateRequested;
        private EventHandler<JObject> _exportRequested;
        private ILDMessageChannel<JObject> _connectionServer;
        private ILDProcessService _procService;
        private EventHandler _disconnectedEvent;
        private EventHandler<DuplicateResolutionEventArgs> _duplicateFound;

        /// <summary>
        /// Backs the write-only Pause property.
        /// </summary>
        private bool _ignoreOps;

        private LogType _logging;

        private bool _isDisposed;

        #endregion

        #region Public Events

        public event EventHandler<ConnectionAggregationEventArgs> ConnectionChange
        {
            add { _connectionChange += value; }
            remove { _connectionChange -= value; }
        }

        /// <summary>
        /// Resolved and Discovered share one backing delegate, so a handler added through either is
        /// called for every found entry and can be removed through either.
        /// </summary>
        public event EventHandler<KnownMeterEntry> Resolved
        {
            add { _deviceFound += value; }
            remove { _deviceFound -= value; }
        }

        /// <summary>
        /// Same delegate as Resolved; subscribing a handler to both events makes it run twice per
        /// entry.
        /// </summary>
        public event EventHandler<KnownMeterEntry> Discovered
        {
            add { _deviceFound += value; }
            remove { _deviceFound -= value; }
        }

        public event EventHandler<bool> UpdateAutoDownloadState
        {
            add { _updateAutoDownloadStateRequested += value; }
            remove { _updateAutoDownloadStateRequested -= value; }
        }

        public event EventHandler<JObject> ExportRequsted
        {
            add { _exportRequested += value; }
            remove { _exportRequested -= value; }
        }

        public event EventHandler Disconnected
        {
            add { _disconnectedEvent += value; }
            remove { _disconnectedEvent -= value; }
        }

        public event EventHandler<DuplicateResolutionEventArgs> DuplicateFound
        {
            add { _duplicateFound += value; }
            remove { _duplicateFound -= value; }
        }
        #endregion

        #region Public Properties

        public bool Pause
        {
            set { _ignoreOps = value; }
        }

        public LogType Logging
        {
            set { _logging = value; }
        }

        public bool Listening
        {
            set
            {
                // Forwards straight to the channel, so it needs Initialize to have run; before
                // that _connectionServer is null and setting this throws NullReferenceException.
                _connectionServer.Listening = value;
            }
        }
        #endregion



        #region Public Methods

        public void Initialize(ILDMessageChannel<JObject> serverConnection, ILDProcessService procService)
        {
            _connectionServer = serverConnection;
            _procService = procService;
            _connectionServer.Received += ConnectionServer_MessageReceived;
            _connectionServer.Disconnected += ConnectionServer_Disconnected;
            // Each call creates a fresh aggregator and adds the channel handlers again.
            _aggregator = new ConnectionAggregator();
            _aggregator.ConnectionChange += _aggregator_ConnectionChange;
        }

        /// <summary>
        /// Passes the connection change event up the call chain
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _aggregator_ConnectionChange(object sender, ConnectionAggregationEventArgs e)
        {
            _connectionChange?.Invoke(this, e);
        }

        /// <summary>
        /// Passes the disconnected event up the call chain
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectionServer_Disconnected(object sender, EventArgs e)
        {
            // Raises a new EventArgs with this service as sender rather than the channel.
            _disconnectedEvent?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Gets the added device info from the JArray of provided JObjects
        /// </summary>
        /// <param name="items"></param>
        private void ProcessAddedMeters(JArray items)
        {
            // A null array raises nothing.
            if (items != null)
            {
                foreach (var item in items)
                {
                    // An item that is not a JObject becomes null here before it is parsed.
                    var obj = item as JObject;
                    var entry = KnownMeterEntry.FromJson(obj);
                    // Entries are raised one by one in array order, each as soon as it is parsed.
                    _deviceFound?.Invoke(this, entry);
                }
            }
        }

        /// <summary>
        /// Gets the removed device info from the JArray if provided JObjects
        /// </summary>
        /// <param name="items"></param>
        private void ProcessRemovedMeters(JArray items)
        {
            if (items != null)
            {
                foreach (var item in items)
                {
                    var obj = item as JObject;
                    var entry = KnownMeterEntry.FromJson(obj);
                    // Each removed entry gets its own lost event, in array order.
                    _deviceLost?.Invoke(this, entry);
                }
            }
        }

        private void ProcessFullMeterUpdate(JArray items)
        {
            // Clearing first means the found events that follow describe the whole new list; for
            // example, an array of two meters gives an emptied store followed by two found events.
            ConnectionManager.Instance.ClearKnownMeters();
            ProcessAddedMeters(items);
        }

        public void SerializeKnownMeters()
        {
            // Delegates to the ConnectionManager singleton; this instance holds no meter list
            // itself.
            ConnectionManager.Instance.Serialize();
        }

        #endregion

        #region Dispose Pattern
        //https://docs.microsoft.com/en-us/dotnet/standard/garbage-collection/implementing-dispose

        /// <summary>
        /// Cleans up memory
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Guard so that repeated Dispose calls do nothing after the first.
            if (!_isDisposed)
            {
                if (disposing)
                {
                }
                // Only the references are cleared here; no handler added in Initialize is removed
                // from the channel or the aggregator.
                _aggregator = null;
                _connectionServer = null;
                _procService = null;
                _isDisposed = true;
            }
        }

        public void Dispose()
        {
            // Runs the guarded cleanup with disposing set to true.
            Dispose(true);
        }
        #endregion
    }
}
