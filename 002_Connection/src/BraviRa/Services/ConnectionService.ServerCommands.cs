using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BrireTo.SDK.BraviRa.Services
{
    /// <summary>
    /// Client of the local connection server: commands go out as {"command": name, ...}; the server pushes
    /// {"message": name, "meters": [...]} when its meters change.
    /// </summary>
    public partial class ConnectionService
    {
        private readonly BatchObservableCollection<IConnection> _connections = new BatchObservableCollection<IConnection>();
        private readonly HashSet<int> _selected = new HashSet<int>();

        public BatchObservableCollection<IConnection> Connections => _connections;

        public ConcurrentDictionary<int, KnownMeterEntry> KnownMeters => ConnectionManager.Instance.KnownMeters;

        public ICollection<int> Selected => _selected;

        /// <summary>
        /// Takes in the server's pushes
        /// </summary>
        private Task<JObject> ConnectionServer_MessageReceived(object sender, JObject msg)
        {
            if (_ignoreOps)
                return Task.FromResult<JObject>(null);

            var meters = msg["meters"] as JArray;
            switch ((string)msg["message"])
            {
                case ConnectionServerResponses.METERS_ADDED:
                    Remember(meters);
                    ProcessAddedMeters(meters);
                    break;
                case ConnectionServerResponses.METERS_REMOVED:
                    foreach (var entry in meters ?? new JArray())
                        KnownMeters.TryRemove((int)entry["Id"], out _);
                    ProcessRemovedMeters(meters);
                    break;
                case ConnectionServerResponses.FULL_METER_REPORT:
                    ProcessFullMeterUpdate(meters);
                    Remember(meters);
                    break;
                case ConnectionServerResponses.DUPLICATE_FOUND:
                    _duplicateFound?.Invoke(this, new DuplicateResolutionEventArgs { OriginalID = (int)msg["original"], DuplicateID = (int)msg["duplicate"], Original = GetKnownMeterEntryById((int)msg["original"]), Duplicate = GetKnownMeterEntryById((int)msg["duplicate"]) });
                    break;
                case ConnectionServerResponses.PAUSE_AUTO_DOWLOADS:
                    _updateAutoDownloadStateRequested?.Invoke(this, false);
                    break;
                case ConnectionServerResponses.RESUME_AUTO_DOWLOADS:
                    _updateAutoDownloadStateRequested?.Invoke(this, true);
                    break;
                case ConnectionServerResponses.ERROR:
                    if (_logging.HasFlag(LogType.Error))
                        Debug.WriteLine($"connection server: {msg["error"]}");
                    break;
            }
            return Task.FromResult<JObject>(null);
        }

        private void Remember(JArray meters)
        {
            foreach (JObject item in meters ?? new JArray())
            {
                var entry = KnownMeterEntry.FromJson(item);
                KnownMeters[entry.Id] = entry;
            }
        }

        /// <summary>
        /// Sends a command to the connection server; its reply
        /// </summary>
        public Task<JObject> SendCommand(string command, JObject args = null)
        {
            var message = args ?? new JObject();
            message["command"] = command;
            return _connectionServer.Send(message);
        }

        /// <summary>
        /// Tells the server of a meter at a fixed address
        /// </summary>
        public Task<JObject> AddHost(string host, ushort port) => SendCommand(ConnectionServerCommands.ADD_HOST, new JObject { ["host"] = host, ["port"] = port });

        public KnownMeterEntry GetKnownMeterEntryById(int id) => KnownMeters.TryGetValue(id, out var entry) ? entry : null;

        public void ChangeKnownMeterName(int id, string newName)
        {
            var entry = GetKnownMeterEntryById(id);
            if (entry != null)
                entry.Nickname = newName;
            _ = SendCommand(ConnectionServerCommands.NICKNAME_ITEM, new JObject { ["id"] = id, ["nickname"] = newName });
        }

        public void RemoveResolved(KnownMeterEntry entry)
        {
            KnownMeters.TryRemove(entry.Id, out _);
            _ = SendCommand(ConnectionServerCommands.FORGET_ITEM, new JObject { ["id"] = entry.Id });
        }

        public void RemoveSelected(int id)
        {
            _selected.Remove(id);
        }

        public void ClearSelectedDevices()
        {
            _selected.Clear();
        }

        /// <summary>
        /// Has the server include the meter again (connect and serve it)
        /// </summary>
        public Task StartServices(int id) => SendCommand(ConnectionServerCommands.INCLUDE, new JObject { ["id"] = id });

        public void DisonnectAll()
        {
            foreach (var conn in _connections.ToList())
                conn.Disconnect();
            _connections.Clear();
            _selected.Clear();
        }

        /// <summary>
        /// Has the server stop serving the meter and drops it from the selection
        /// </summary>
        public void ResetDevice(IHasId device)
        {
            _selected.Remove(device.Id);
            _ = SendCommand(ConnectionServerCommands.EXCLUDE, new JObject { ["id"] = device.Id });
        }

        public void InsertSelectedDevice(IHasId device)
        {
            _selected.Add(device.Id);
        }

        /// <summary>
        /// Whether the server still knows the duplicate as a meter of its own (after resending both entries when asked)
        /// </summary>
        public async Task<bool> ResolveAgainstService(KnownMeterEntry duplicate, KnownMeterEntry original, bool resend, CancellationToken token)
        {
            if (resend)
                await SendCommand(ConnectionServerCommands.RESEND_ITEMS, new JObject { ["ids"] = new JArray(duplicate.Id, original.Id) }).WaitAsync(token);
            return KnownMeters.ContainsKey(duplicate.Id);
        }

        /// <summary>
        /// Has the server refresh the meter (or ping it for any other state); whether it replied
        /// </summary>
        public async Task<bool> UpdateDeviceStatus(int id, CommunicationState state)
        {
            var command = state == CommunicationState.Refreshing ? ConnectionServerCommands.REFRESH_METERS : ConnectionServerCommands.PING_DEVICE;
            return await SendCommand(command, new JObject { ["id"] = id }) != null;
        }

        /// <summary>
        /// Forgets the meter; the ids of the projects that held it
        /// </summary>
        public IEnumerable<int> RemoveMeter(int id)
        {
            var projects = KnownMeters.TryRemove(id, out var entry) && entry.ProjectId != 0 ? new[] { entry.ProjectId } : Array.Empty<int>();
            _selected.Remove(id);
            _ = SendCommand(ConnectionServerCommands.FORGET_ITEM, new JObject { ["id"] = id });
            return projects;
        }

        /// <summary>
        /// Has the server resend the entries of the meters (of all of them when ids is null), from which the known meters are built again
        /// </summary>
        public Task BuildKnownMeterModels(IEnumerable<int> ids)
        {
            return SendCommand(ConnectionServerCommands.RESEND_ITEMS, ids == null ? null : new JObject { ["ids"] = new JArray(ids) });
        }
    }
}
