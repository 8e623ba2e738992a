using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.VelveDor.Interface;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>When a meter's files were last downloaded, and the project it was in.</summary>
    public class DownloadHistoryEntry
    {
        public int MeterId { get; set; }
        public int ProjectId { get; set; }
        public DateTime LastDownload { get; set; }
    }

    public partial class AutomatedDownloadManager
    {
        private readonly Dictionary<int, DownloadHistoryEntry> _downloadHistory = new Dictionary<int, DownloadHistoryEntry>();

        /// <summary>The last download of each meter, by meter id.</summary>
        public IReadOnlyDictionary<int, DownloadHistoryEntry> DownloadHistory => _downloadHistory;

        /// <summary>Whether downloads run (off pauses them).</summary>
        public bool IsDownloadEnabled
        {
            get => !_paused;
            set { if (value) Resume(); else Pause(); }
        }

        /// <summary>Watches the meter's file count: new files are downloaded once it has settled.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartMonitoring(IHasFiles connection)
        {
            Add(this._fileManagers, connection);
        }

        /// <summary>Puts the meter on the automatic download list (add) or takes it off, with what is waiting for it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToDownloadListForAutoDelete(int id, bool add)
        {
            if (add)
            {
                EnqueMeterForDownload(id);
                return;
            }

            Remove(this._fileManagers, id);
            _downloadsInProgress.Remove(id);
            _downloadsWaiting = new Queue<int>(_downloadsWaiting.Where(w => w != id));
        }

        /// <summary>The meter now known by another id keeps its download history.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateStoredHistoryForMeter(int oldId, int newId)
        {
            if (_downloadHistory.Remove(oldId, out var entry))
            {
                entry.MeterId = newId;
                _downloadHistory[newId] = entry;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void _deviceSource_DeviceConnectionChanged(object sender, DeviceInformation e)
        {
            CheckDownloadQueue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RecordDownload(object sender, int id)
        {
            if (!(sender is IFileManagerViewModel fileManager))
                return;
            _downloadHistory[id] = new DownloadHistoryEntry { MeterId = id, ProjectId = fileManager.Target.ParentId, LastDownload = DateTime.Now };
            DownloadProgress?.Invoke(this, new JObject { ["history"] = new JArray(new JObject { ["id"] = id, ["project"] = _downloadHistory[id].ProjectId, ["time"] = _downloadHistory[id].LastDownload }) });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            _paused = true;
            _deviceSource.DeviceConnectionChanged -= _deviceSource_DeviceConnectionChanged;
            foreach (var id in new List<int>(_fileManagers.Keys))
                Remove(_fileManagers, id);
            _downloadsWaiting.Clear();
        }
    }
}
