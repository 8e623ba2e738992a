/*
 * Finds TCP devices by probing each address of the known network adapters' subnets, then builds or
 * reuses a connection for each device that answers and raises DeviceFound. StartMonitoring gives
 * each scan pass a new loop id, and a pass stops at its next check once a newer one starts.
 * Refresh holds _lock for the whole pass, and FoundDevice passes each answering device to
 * BroadcastDeviceFound, which stores the connection in _foundDevices by id. A network address
 * change sets a flag, so the next pass drops every monitored endpoint and rescans only the current
 * adapter.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Core.Queries;
using BrireTo.SDK.LorvaDex.Utilities;

using static BrireTo.SDK.LorvaDex.Legacy.InternalMeter;

namespace BrireTo.SDK.BraviRa.Monitors
{
    /// <summary>
    /// Used with monitoring TCP devices over a known or unknown network
    /// </summary>
    public partial class TcpMonitor : IMonitor, IDisposable
    {
        /// <summary>
        /// Stored from the constructor argument; nothing in this class reads it.
        /// </summary>
        bool _slmServerCompatibility = false;
        /// <summary>
        /// Optional. When it is null, adapterName in Refresh is null, so the network-change rescan
        /// branch never runs.
        /// </summary>
        INetworkStatusInfo _networkInfo = null;
        /// <summary>
        /// Optional. When it is null, BroadcastDeviceFound skips the per-device info query.
        /// </summary>
        protected IDeviceInfoQueryService _deviceQuery;

        /// <summary>
        /// Occurs when a new device is found
        /// </summary>
        public event EventHandler<ConnectionEventArgs> DeviceFound;

        /// <summary>
        /// Occurs when a device is lost
        /// </summary>
        public event AsyncEventHandler<ConnectionEventArgs> DeviceLost;

        /// <summary>
        /// Gets the logging.
        /// </summary>
        /// <value>The logging.</value>
        public LogType Logging { get; }

        public ConnectionType ConnectionType { get; }

        protected bool _running = false;
        private bool _scanningStopped;
        private int _scanPeriod;
        private bool _changingNetwork;
        /// <summary>
        /// Id of the newest scan pass. Interlocked.Increment in StartMonitoring changes it, and
        /// Refresh compares against it to drop stale passes.
        /// </summary>
        private int _curLoopId = 0;
        private object _mutex = new object();
        /// <summary>
        /// Guards a whole Refresh pass and the _deviceMap removal in LostDevice, so those two never
        /// overlap.
        /// </summary>
        private object _lock = new object();
        /// <summary>
        /// Endpoints kept from earlier scans. Refresh drops those whose adapter is gone and rescans
        /// those marked staticIP.
        /// </summary>
        protected List<EndpointEntry> _monitoredEndPoints = new List<EndpointEntry>();
        /// <summary>
        /// Connections keyed by id. BroadcastDeviceFound reuses an entry if its id is already
        /// present, except id -1, whose slot is overwritten each time.
        /// </summary>
        private Dictionary<int, IConnection> _foundDevices;
        /// <summary>
        /// Maps an endpoint to its device id. FoundDevice prefers this id for known serials, and
        /// LostDevice removes the mapping.
        /// </summary>
        protected Dictionary<EndpointEntry, int> _deviceMap;
        public KnownMeterManager _deviceManager;
        private bool disposedValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="TcpMonitor"/> class.
        /// </summary>
        public TcpMonitor(KnownMeterManager devMan, int scanPeriod = 60, INetworkStatusInfo networkInfo = null, IDeviceInfoQueryService deviceQuery = null, bool slmServerCompatibility = false)
        {
            _slmServerCompatibility = slmServerCompatibility;
            _networkInfo = networkInfo;
            _deviceQuery = deviceQuery;

            _foundDevices = new Dictionary<int, IConnection>();
            _deviceManager = devMan;
            _deviceMap = new Dictionary<EndpointEntry, int>();
            // Subscribed here and removed in Dispose. The handler forwards to the virtual
            // UpdateTcpList hook.
            _deviceManager.DeviceLearned += UpdateTcpList;
            // Starts the first scan on a thread-pool task, so it can run before _scanPeriod is set
            // and before the network-change handler is attached below.
            StartMonitoring();
            _scanPeriod = scanPeriod;
            // NetworkChange is static, so this subscription keeps the monitor reachable until
            // Dispose removes it.
            NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
        }

        /// <summary>
        /// Scans for and connects to devices on the monitored networks.
        /// </summary> 
        async Task<bool> Refresh(int loopId)
        {
            lock (_lock)
            {
                // A newer StartMonitoring call has superseded this pass, so it ends without
                // scanning.
                if (loopId != _curLoopId)
                {
                    return true;
                }

                List<EndpointEntry> endPoints = new List<EndpointEntry>();

                bool foundRemovedEndpoints = false;

                // The constraining interface takes precedence over the default adapter. Both are
                // null when no network info was supplied.
                string adapterName = _networkInfo?.ConstrainingInterfaceName ?? _networkInfo?.DefaultAdapterName;
                // After an address change, every monitored endpoint is disconnected and
                // invalidated. Only the chosen adapter's subnet is then rebuilt, and the flag is
                // cleared so later passes take the normal branch.
                if (_changingNetwork && adapterName != null)
                {
                    _changingNetwork = false;
                    foreach (EndpointEntry endPoint in _monitoredEndPoints)
                    {
                        IConnection meter = GetConnectionFromEndpoint(endPoint);
                        if (meter != null)
                        {
                            meter.Disconnect();
                        }
                        endPoint.valid = false;
                    }

                    TcpEntry entry;
                    lock (_deviceManager.TcpListLock)
                    {
                        // Read under TcpListLock because the device manager updates TcpList
                        // elsewhere.
                        entry = _deviceManager.TcpList[adapterName];
                    }
                    IPAddress ip = entry.NetIP;
                    IPAddress gateway = entry.GetGatewayAddress();
                    int subnet;
                    // Auto-IP adapters are scanned as a /16. Any other adapter uses its own prefix
                    // length.
                    if (entry.IsAutoIP)
                    {
                        subnet = 16;
                    }
                    else
                    {
                        subnet = entry.GetPrefixLength();
                    }

                    // Each address that GetAllIPAddresses yields for the adapter IP and prefix
                    // becomes an endpoint, except the gateway and the adapter's own address. For a
                    // /24 adapter, that is the rest of its subnet.
                    foreach (IPAddress address in TcpEntry.GetAllIPAddresses(ip, (byte)subnet))
                    {
                        if (address.Equals(gateway) || address.Equals(ip))
                            continue;

                        endPoints.Add(new EndpointEntry(entry.InterfaceName, entry.InterfaceID, address.ToString()));
                    }

                }
                else
                {
                    lock (_deviceManager.TcpListLock)
                    {
                        List<EndpointEntry> invalidEntries = new List<EndpointEntry>();
                        foreach (EndpointEntry endpoint in _monitoredEndPoints)
                        {
                            // An endpoint whose adapter has left TcpList is invalidated and
                            // disconnected, then removed below. Its presence also makes this pass
                            // end before probing anything.
                            if (!_deviceManager.TcpList.ContainsKey(endpoint.adapterName))
                            {
                                foundRemovedEndpoints = true;
                                invalidEntries.Add(endpoint);
                                endpoint.valid = false;
                                IConnection meter = GetConnectionFromEndpoint(endpoint);
                                if (meter != null)
                                {
                                    meter.Disconnect();
                                }
                            }
                            else if (endpoint.staticIP)
                            {
                                endPoints.Add(endpoint);
                            }
                        }
                        // Replaces the list rather than removing items in place, because the
                        // foreach above is still iterating it until this point.
                        _monitoredEndPoints = _monitoredEndPoints.Except(invalidEntries).ToList();


                        foreach (TcpEntry entry in _deviceManager.TcpList.Values)
                        {
                            // Adapters whose Error equals int.MaxValue get no subnet scan.
                            if (entry.Error != int.MaxValue)
                            {
                                IPAddress ip = entry.NetIP;
                                IPAddress gateway = entry.GetGatewayAddress();
                                int subnet;
                                if (entry.IsAutoIP)
                                {
                                    subnet = 16;
                                }
                                else
                                {
                                    subnet = entry.GetPrefixLength();
                                }

                                foreach (IPAddress address in TcpEntry.GetAllIPAddresses(ip, (byte)subnet))
                                {
                                    if (address.Equals(gateway) || address.Equals(ip))
                                        continue;

                                    endPoints.Add(new EndpointEntry(entry.InterfaceName, entry.InterfaceID, address.ToString()));
                                }
                            }
                        }
                    }
                }

                // Don't search for new devices until all endpoints have been checked. If a broadcast is received while endpoints are being
                // disposed, we don't want to potentially have all new endpoints replaced by default ones.
                if (foundRemovedEndpoints)
                {
                    return true;
                }

                // Scan all addresses for any devices.
                foreach (EndpointEntry endPoint in endPoints)
                {
                    // Checked before each probe, so a newer pass stops this one part-way through a
                    // long address list.
                    if (loopId != _curLoopId)                 
                        return true;

                    IConnection reading = GetConnectionFromEndpoint(endPoint);
                    // Endpoints invalidated earlier in this pass that still have a connection get
                    // the current network info attached.
                    if (!endPoint.valid && reading != null)
                    {
                        reading.NetworkStatusInfo = _networkInfo;
                    }

                    // Try to identify that endpoint was created accurately, in case the adapter's properties have since changed.
                    Task<JObject> statusTask = Task.Run(() => Discovery.Probe(endPoint, _deviceManager));
                    // Each probe gets at most 500 ms. If it has not finished, this endpoint is
                    // skipped for this pass, and the task keeps running unobserved.
                    statusTask.Wait(500);
                    if (statusTask.IsCompleted)
                    {
                        JObject status = statusTask.Result;
                        if (status != null)
                        {
                            DeviceParser.ParseSerialNumber(status, out string sn);

                            // Update the EndpointEntry.
                            if (reading is InternalMeter meter)
                            {
                                switch (meter.MeterType)
                                {
                                    // For this type, any existing connection is dropped first and
                                    // FoundDevice is reported. Then the Centron connect runs
                                    // synchronously; the Action ignores its Task argument, which
                                    // is why it is called with null.
                                    case MeterType.amiReader:
                                        TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
                                        DisconnectFromIntEtIfNeeded(endPoint, status);
                                        Action<Task> intTask = new Action<Task>((Task t) => CentronConnection.Connect(endPoint.adapterName, sn, endPoint.ipAddrStr, (int)endPoint.mac).InnerTask(_deviceManager).Wait());

                                        FoundDevice(endPoint, MeterType.amiReader, sn, status, null);

                                        intTask(null);
                                        // The battery update runs only when the meter type's
                                        // numeric value is one of the listed values, and it blocks
                                        // until done.
                                        if (new int[] { 18, 22, 26 }.Contains((int)meter.MeterType))
                                        {
                                            Task<bool> batTask = new Task<bool>(() => { (meter as ISupportsBatteryStatistics).UpdateBatteryStatus(); return true; });
                                            batTask.Start();
                                            batTask.Wait();
                                        }
                                        break;
                                    default:
                                        FoundDevice(endPoint, meter.MeterType, sn, status, null);

                                        break;
                                }
                            }
                            else
                            {
                                bool sslCapable;
                                // A missing MetaData or SSLCAPABLE key, a null value, or a
                                // non-boolean value makes the device count as not SSL-capable.
                                try
                                {
                                    sslCapable = (bool)status["MetaData"]["SSLCAPABLE"];
                                }
                                catch (Exception e)
                                {
                                    sslCapable = false;
                                }

                                Security security;
                                // Any failure to read ENCR, or text that names no Security member,
                                // falls back to Security.None.
                                try
                                {
                                    security = (Security)Enum.Parse(typeof(Security), status["MetaData"]["ENCR"].ToString());
                                }
                                catch (Exception e)
                                {
                                    security = Security.None;
                                }

                                DisconnectFromIntEtIfNeeded(endPoint, status);
                                FoundDevice(endPoint, DeviceParser.ParseMeterType(status), sn, (JObject)status, null, sslCapable, security);
                            }
                        }
                    }

                }

                return true;
            }
        }

        /// <summary>
        /// Asks the device manager to rebuild its TCP list. It is not subscribed to any event in
        /// this class.
        /// </summary>
        private void UpdateTcpListAndPing(object sender, KnownMeterEntry e)
        {
            _deviceManager.UpdateTcpList();
        }

        private void UpdateTcpList(object sender, KnownMeterEntry e)
        {
            UpdateTcpList();
        }

        /// <summary>
        /// Hook for subclasses, called when the device manager learns a device. It does nothing
        /// here.
        /// </summary>
        protected virtual void UpdateTcpList()
        {
        }

        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            // Only sets a flag. The next Refresh pass does the rescan, which starts only when
            // StartMonitoring or Refresh() is called.
            _changingNetwork = true;
        }

        /// <summary>
        /// Picks the id for a device that answered. A known serial uses the endpoint's mapped id
        /// or, failing that, the known entry's Id. An unknown serial gets an unresolved entry with
        /// id -1.
        /// </summary>
        private void FoundDevice(EndpointEntry endpoint, MeterType type, string serialNumber, JObject status, KnownMeterEntry unresolved, bool sslCapable = false, Security security = Security.None)
        {
            if (_deviceManager.KnownMeters.ContainsKey(serialNumber))
            {
                // An id already mapped to this endpoint takes priority over the id stored in the
                // known-meter entry.
                if (_deviceMap.ContainsKey(endpoint))
                {
                    int id = _deviceMap[endpoint];
                    KnownMeterEntry match = _deviceManager.KnownMeters[serialNumber];
                    BroadcastDeviceFound(endpoint, type, serialNumber, status, sslCapable, security, match, id);
                }
                else
                {
                    KnownMeterEntry match = _deviceManager.KnownMeters[serialNumber];
                    int id = Convert.ToInt32(match.Id);
                    BroadcastDeviceFound(endpoint, type, serialNumber, status, sslCapable, security, match, id);
                }
            }
            else
            {
                // Serial number isn't in the KnownMeter list. It's unresolved; flag as such.
                unresolved = unresolved ?? new KnownMeterEntry()
                {
                    SerialNumber = serialNumber,
                    SSLCAPABLE = sslCapable ? "Y" : "N",
                    ENCR = security.ToString(),
                    Nickname = DeviceParser.ParseShortProdName(status),
                    CERTHASH = DeviceParser.ParseAndromedaCertHash(status),
                };

                TcpEntry tcp;
                lock (_deviceManager.TcpListLock)
                {
                    tcp = _deviceManager.TcpList[endpoint.adapterName];
                }

                // Clears the adapter entry's OpvarsDirty flag whenever an unknown serial is found
                // on that adapter.
                tcp.OpvarsDirty = false;

                unresolved.ActiveHost = endpoint.ipAddrStr;
                BroadcastDeviceFound(endpoint, type, serialNumber, status, sslCapable, security, unresolved, -1);
            }
        }

        private void BroadcastDeviceFound(EndpointEntry endpoint, MeterType type, string serialNumber, JObject status, bool sslCapable, Security security, KnownMeterEntry match, int id)
        {
            IConnection device = null;
            // Only seSingle and seSensus keep the id passed in. Every other type replaces it with
            // the endpoint's hash code, so the -1 of an unresolved device survives only for those
            // two types.
            switch (type)
            {
                case MeterType.seSingle:
                    Action<IConnection> init = new Action<IConnection>((IConnection dev) => dev.Communication().Wait());
                    // Blocks on the connect task, which runs the Communication initializer on the
                    // new connection.
                    device = new GaiaSingleConnection(endpoint.adapterName, endpoint.mac, serialNumber, endpoint.ipAddrStr).GaiaConnectTask(_deviceManager, init).Result;
                    break;
                case MeterType.seSensus:
                    device = new SensusConnection(endpoint.adapterName, endpoint.mac, serialNumber, endpoint.ipAddrStr).Connect(_deviceManager);
                    break;
                default:
                    id = endpoint.GetHashCode();
                    device = _deviceManager.Create(id, endpoint, type, serialNumber);
                    break;
            }

            // New ids and unresolved devices wait for the optional info query before their
            // connection is stored. An existing id keeps its stored connection, which gets the new
            // endpoint details, and the connection made above is not used.
            if (id == -1 || !_foundDevices.ContainsKey(id))
            {
                Task<Queue<KeyValuePair<int, object>>> task = _deviceQuery?.QuerySpecificDeviceInfo(type, serialNumber, match, endpoint.adapterName);
                task?.Wait();
                _foundDevices[id] = device;

            }
            else
            {
                _foundDevices[id].SetEndpointInfo(serialNumber, match, endpoint.adapterName);
                device = _foundDevices[id];
            }

            // Runs before DeviceFound is raised, so handlers see the device after ResolveIDs has
            // run with this entry.
            _deviceManager.ResolveIDs(device, match);

            DeviceFound?.Invoke(this, new ConnectionEventArgs(device, this, id: id, sn: serialNumber, type: type, sslCapable: sslCapable, secu: security, endPoint: endpoint, st: status));
        }

        /// <summary>
        /// The endpoint must already be in _deviceMap, or the indexer throws. DeviceLost is started
        /// without being awaited, so handlers may still be running when this returns.
        /// </summary>
        protected void LostDevice(EndpointEntry endpoint)
        {
            _scanningStopped = true;
            lock(_lock)
            {
                int id = _deviceMap[endpoint];
                _deviceMap.Remove(endpoint);
                DeviceLost?.InvokeAsync(this, new ConnectionEventArgs( id: id));
            }
        }

        /// <summary>
        /// Starts monitoring for connected devices.
        /// </summary>
        public void StartMonitoring()
        {
            _running = true;
            // Interlocked makes each id unique. The previous pass sees the change at its next id
            // check and ends.
            int loopId = Interlocked.Increment(ref _curLoopId);
            Task.Run(() => Refresh(loopId));

        }

        /// <inheritdoc />
        public void Refresh()
        {
            StartMonitoring();
        }

        /// <inheritdoc />
        public Task StopMonitoring()
        {
            _running = false;
            return Task.CompletedTask;
        }

        /// <summary>
        /// For amiReader devices, builds a new connection object of the firmware type's class and
        /// calls Disconnect on it. ERT devices and all other meter types get no call.
        /// </summary>
        void DisconnectFromIntEtIfNeeded(EndpointEntry endPoint, JToken status)
        {
            MeterType type = DeviceParser.ParseMeterType(status);
            string sn = DeviceParser.ParseSerialNumber(status);

            IConnection connection = null;
            switch (type)
            {
                case MeterType.amiReader:
                    switch ((Meters.Centron.Type)DeviceParser.GetFWType((JObject)status))
                    {
                        case Meters.Centron.Type.MMIU:
                            connection = new MMIUConnection(endPoint.adapterName, -1, sn, endPoint.ipAddrStr); break;
                        case Meters.Centron.Type.MIU:
                            connection = new MIUConnection(endPoint.adapterName, -1, sn, endPoint.ipAddrStr); break;
                        case Meters.Centron.Type.CM:
                            connection = new CMConnection(endPoint.adapterName, -1, sn, endPoint.ipAddrStr); break;
                        case Meters.Centron.Type.AR:
                            connection = new ArConnection(endPoint.adapterName, -1, sn, endPoint.ipAddrStr); break;
                        case Meters.Centron.Type.ARV2:
                            // Battery statistics are enabled when element 3 of the firmware
                            // revision parses to at least 2810, for example "2810" or "2900".
                            // int.Parse throws on text that is not numeric.
                            connection = new Arv2Connection(endPoint.adapterName, -1, sn, endPoint.ipAddrStr, supportsBatteryStats: int.Parse(DeviceParser.ParseFirmwareRevision((JObject)status)[3]) >= 2810); break;
                        case Meters.Centron.Type.ERT:
                            break;
                    }
                    break;
            }

            connection?.Disconnect();
        }

        protected virtual void Dispose(bool disposing)
        {
            // The disposedValue check makes a second Dispose call do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Removing both handlers stops the static network event and the device manager
                    // from calling into a disposed monitor.
                    NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
                    _deviceManager.DeviceLearned -= UpdateTcpList;
                    StopMonitoring();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            // Called after cleanup so that any finalizer a subclass may add does not run it again.
            GC.SuppressFinalize(this);
        }
    }
}
