using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// The meters the program knows: their entries (by id and by serial number), the connections the monitors
    /// made to them, and the network adapters the TCP monitor sweeps.
    /// </summary>
    public class KnownMeterManager
    {
        public readonly object _lockable = new object();
        public readonly object TcpListLock = new object();

        /// <summary>
        /// Entries by id
        /// </summary>
        public Dictionary<int, KnownMeterEntry> list { get; } = new Dictionary<int, KnownMeterEntry>();

        /// <summary>
        /// Entries by serial number
        /// </summary>
        public Dictionary<string, KnownMeterEntry> KnownMeters { get; } = new Dictionary<string, KnownMeterEntry>();

        /// <summary>
        /// Connections by meter id
        /// </summary>
        public Dictionary<int, IConnection> KnownConnections { get; } = new Dictionary<int, IConnection>();

        public IEnumerable<int> Keys { get { lock (_lockable) return KnownConnections.Keys.ToList(); } }

        /// <summary>
        /// Adapters by name
        /// </summary>
        public Dictionary<string, TcpEntry> TcpList { get; } = new Dictionary<string, TcpEntry>();

        public event EventHandler<KnownMeterEntry> Forgotten;
        public event EventHandler<KnownMeterEntry> Hidden;
        public event EventHandler<KnownMeterEntry> Unhidden;
        public event EventHandler<KnownMeterEntry> DeviceLearned;

        /// <summary>
        /// The connection for the meter; made when there is none
        /// </summary>
        public IConnection EnsureExists(int id, MeterType type)
        {
            lock (_lockable)
                return KnownConnections.TryGetValue(id, out var conn) ? conn : Create(id, type);
        }

        /// <summary>
        /// Makes the TCP connection for a meter and keeps it
        /// </summary>
        public Connection Create(int id, MeterType type)
        {
            var conn = new Connection(new ConnectionParams
            {
                ConnectionType = ConnectionType.Tcp,
                DeviceType = DeviceType.SoundLevelMeter,
                MeterType = type,
                Host = string.Empty,
                TcpHost = string.Empty,
                Protocol = "http",
                SerialNumber = list.TryGetValue(id, out var entry) ? entry.SerialNumber : string.Empty,
            })
            { Id = id };
            lock (_lockable)
                KnownConnections[id] = conn;
            return conn;
        }

        /// <summary>
        /// Makes the connection for a meter found at the endpoint
        /// </summary>
        public Connection Create(int id, EndpointEntry endpoint, MeterType type, string serialNumber)
        {
            return new Connection(new ConnectionParams
            {
                ConnectionType = ConnectionType.Tcp,
                DeviceType = DeviceType.SoundLevelMeter,
                MeterType = type,
                Host = endpoint.ipAddrStr,
                Port = endpoint.Port,
                TcpHost = endpoint.ipAddrStr,
                Protocol = endpoint.Secure ? "https" : "http",
                SerialNumber = serialNumber,
            })
            { Id = id };
        }

        /// <summary>
        /// Sets how the meter is reached (a value of null leaves that flag)
        /// </summary>
        public void Update(int id, int? IsFixedIp = null, int? IsDiscovered = null)
        {
            lock (_lockable)
            {
                if (!list.TryGetValue(id, out var entry))
                    return;
                if (IsFixedIp.HasValue)
                    entry.FixedSite = IsFixedIp.Value != 0;
                if (IsDiscovered.HasValue && IsDiscovered.Value == 0)
                    entry.UpdateLastSeen();
            }
        }

        /// <summary>
        /// Forgets the connections made on the old network, so that the monitors make them anew as they find the meters again
        /// </summary>
        public void ScanOrDiscoverDevices() => Clear();

        /// <summary>
        /// Forgets the connections
        /// </summary>
        public void Clear()
        {
            lock (_lockable)
                KnownConnections.Clear();
        }

        public Task AddOrUpdateEntryAsync(int id, Action<KnownMeterEntry> update)
        {
            KnownMeterEntry entry;
            lock (_lockable)
            {
                if (!list.TryGetValue(id, out entry))
                    entry = new KnownMeterEntry { Id = id };
                update(entry);
                list[id] = entry;
                if (!string.IsNullOrEmpty(entry.SerialNumber))
                    KnownMeters[entry.SerialNumber] = entry;
            }
            DeviceLearned?.Invoke(this, entry);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Forgets a meter of a single site (one reached through its parent, parentId); false when the known meter
        /// of the serial number is not that parent's
        /// </summary>
        public Task<bool> RemoveFromSingleSites(int parentId, string serialNumber, DeviceType type)
        {
            lock (_lockable)
            {
                if (parentId == 0 || serialNumber == null || !KnownMeters.TryGetValue(serialNumber, out var entry) || entry.PARENTID != parentId)
                    return Task.FromResult(false);
                KnownMeters.Remove(serialNumber);
                list.Remove(entry.Id);
                KnownConnections.Remove(entry.Id);
            }
            return Task.FromResult(true);
        }

        /// <summary>
        /// Forgets the meter of the serial number; false when it is not known
        /// </summary>
        public Task<bool> RemoveMeter(string serialNumber)
        {
            KnownMeterEntry entry;
            lock (_lockable)
            {
                if (serialNumber == null || !KnownMeters.TryGetValue(serialNumber, out entry))
                    return Task.FromResult(false);
                KnownMeters.Remove(serialNumber);
                list.Remove(entry.Id);
                KnownConnections.Remove(entry.Id);
            }
            Forgotten?.Invoke(this, entry);
            return Task.FromResult(true);
        }

        /// <summary>
        /// Reads the machine's network adapters again
        /// </summary>
        public void UpdateTcpList()
        {
            lock (TcpListLock)
            {
                TcpList.Clear();
                foreach (var entry in TcpEntry.FromNetworkInterfaces())
                    TcpList[entry.InterfaceName] = entry;
            }
        }

        /// <summary>
        /// Gives the device the id of its known entry, and the entry the device's address
        /// </summary>
        public void ResolveIDs(IConnection device, KnownMeterEntry match)
        {
            if (device == null || match == null)
                return;
            if (match.Id != 0)
                device.Id = match.Id;
            match.ActiveHost = device.Host;
            match.ActivePort = device.Port;
            Resolved?.Invoke(this, match);
        }

        /// <summary>
        /// Raised when a known entry is given the address of the meter found
        /// </summary>
        public event EventHandler<KnownMeterEntry> Resolved;
    }
}
