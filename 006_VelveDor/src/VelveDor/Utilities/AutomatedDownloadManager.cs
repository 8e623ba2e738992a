/*
 * Schedules automatic file downloads for meters, running at most three at a time. File managers
 * are registered per meter id, and their events drive shared state. A file-count change stamps the
 * meter and, after an eight-second quiet period, queues it. CheckDownloadQueue moves queued ids
 * into the in-progress set once the device is connected and idle. A completed download is
 * recorded, its state is cleared and the slot is refilled. Pause blocks new dispatches until
 * Resume checks the queue again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Timers;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.ViewModels;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.VelveDor.Utilities
{
    public partial class AutomatedDownloadManager : IAutomatedDownloadManager
    {
        private IPersistenceManager _fileManagementOptions;
        private Dictionary<int, IFileManagerViewModel> _fileManagers = new Dictionary<int, IFileManagerViewModel>();
        /// <summary>
        /// Meter ids waiting for a download slot, in FIFO order; a busy or disconnected meter at
        /// the head is rotated to the tail.
        /// </summary>
        private Queue<int> _downloadsWaiting = new Queue<int>();
        /// <summary>
        /// Ids whose download has started; CheckDownloadQueue only adds while the count is below
        /// MAX_SIMULTANIOUS_DOWNLOADERS.
        /// </summary>
        private HashSet<int> _downloadsInProgress = new HashSet<int>();
        /// <summary>
        /// Time of each meter's latest file-count change; a settling check queues the meter only if
        /// this stamp is still old enough, and removing the entry makes any pending check do
        /// nothing.
        /// </summary>
        private Dictionary<int, DateTime> _lastChanged = new Dictionary<int, DateTime>();
        private readonly TimeSpan SETTLING_TIME = TimeSpan.FromSeconds(8);
        private readonly KnownMeterReader _deviceSource;
        private bool _paused;
        private const int MAX_SIMULTANIOUS_DOWNLOADERS = 3;

        public IPersistenceManager Options { get => _fileManagementOptions; set => _fileManagementOptions = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomatedDownloadManager(IPersistenceManager options, KnownMeterReader deviceSource)
        {
            _fileManagementOptions = options;
            _deviceSource = deviceSource;
            _deviceSource.DeviceConnectionChanged += _deviceSource_DeviceConnectionChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Remove(Dictionary<int, IFileManagerViewModel> collection, int id)
        {
            // Handlers are unsubscribed before removal so the detached file manager no longer
            // feeds the queue; dropping the _lastChanged entry turns any pending settling check
            // for this id into a no-op.
            if (collection.ContainsKey(id))
            {
                var fileManager = collection[id];
                fileManager.FileCountChanged -= FileManager_FileCountChanged;
                fileManager.DownloadsComplete -= FileManager_DownloadsComplete;
                collection.Remove(id);
                _lastChanged?.Remove(id);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Add(Dictionary<int, IFileManagerViewModel> collection, IHasFiles viewModel = null)
        {
            if (viewModel != null)
            {
                // Only the first file manager per meter id is kept, so its handlers are subscribed
                // once; a null viewModel is ignored.
                if (!collection.ContainsKey(viewModel.MeterId))
                {
                    collection[viewModel.MeterId] = viewModel.FileManager;
                    viewModel.FileManager.FileCountChanged += FileManager_FileCountChanged;
                    viewModel.FileManager.DownloadsComplete += FileManager_DownloadsComplete;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FileManager_DownloadsComplete(object sender, int e)
        {
            // Clearing the timestamp and the in-progress entry frees the slot for the next queued
            // meter and keeps a pending settling check from queuing this one again.
            RecordDownload(sender, e);
            _lastChanged?.Remove(e);
            _downloadsInProgress.Remove(e);
            CheckDownloadQueue();

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AdvanceDownloadingQueue(int id, bool reEnqueue)
        {
            // Frees the slot; with reEnqueue the id goes to the tail, behind meters already
            // waiting.
            _downloadsInProgress.Remove(id);
            if(reEnqueue)
                _downloadsWaiting.Enqueue(id);
            CheckDownloadQueue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CheckDownloadQueue()
        {
            // Every branch of the inner body ends in return, so one call dispatches or rotates at
            // most one meter; later ids start when a download completes, a meter is queued or
            // Resume runs.
            while (!_paused && _downloadsWaiting.Count > 0 && _downloadsInProgress.Count < MAX_SIMULTANIOUS_DOWNLOADERS)
            {
                do
                {
                    // An id the device source cannot report on is dispatched anyway, and the
                    // short-circuit keeps meter from being read in that case; only files whose
                    // path contains "Summary" are downloaded.
                    if (!_deviceSource.TryGetDeviceInformation(_downloadsWaiting.Peek(), out var meter, refresh: false) || (meter.WasConnected && !meter.IsBusy))
                    {
                        var id = _downloadsWaiting.Dequeue();
                        // An id whose file manager has been removed leaves the queue without
                        // starting anything.
                        if (_fileManagers.TryGetValue(id, out var fileManager) && _downloadsInProgress.Add(id))
                            fileManager.DownloadMeterFiles(d => d.AbsolutePath.Contains("Summary"));

                    }
                    else if (!meter.WasConnected)
                    {
                        // A disconnected or busy meter moves from the head to the tail and the
                        // call stops, e.g. queue [5, 7] with 5 busy becomes [7, 5].
                        _downloadsWaiting.Enqueue(_downloadsWaiting.Dequeue());
                        return;
                    }
                    else if (meter.IsBusy)
                    {
                        _downloadsWaiting.Enqueue(_downloadsWaiting.Dequeue());
                        return;
                    }

                    return;

                } while (_downloadsWaiting.Count > 0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FileManager_FileCountChanged(object sender, EventArgs e)
        {
            if (sender is IFileManagerViewModel fileManager)
            {
                var id = fileManager.LastId();
                _downloadsInProgress.Remove(id);
                // Restamping restarts the quiet period: with changes at 0 s and 5 s, the check at
                // 8 s sees 3 s elapsed and does nothing, while the check at 13 s sees 8 s and
                // queues the meter.
                _lastChanged[id] = DateTime.Now;
                // The continuation runs on the current synchronization context when there is one,
                // otherwise on the current scheduler; the id travels as the state object.
                _ = Task.Delay(SETTLING_TIME).ContinueWith((t, o) =>
                {
                    if (o is int meterId)
                    if (_lastChanged.TryGetValue(meterId, out var last))
                    {
                        if (DateTime.Now - last >= SETTLING_TIME)
                        {
                            EnqueMeterForDownload(meterId);
                        }
                    }
                }, id, System.Threading.SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Current);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopMonitoring(IHasFiles connection)
        {
            Remove(this._fileManagers, connection.MeterId);

            this._deviceSource.TryGetDeviceInformation(connection.MeterId, out _, refresh: false);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnqueMeterForDownload(int id)
        {
            // Skips meters no longer monitored and ids already running or waiting, so this path
            // never adds a duplicate.
            if (_fileManagers.ContainsKey(id) && !_downloadsInProgress.Contains(id) && !_downloadsWaiting.Contains(id))
            {
                _downloadsWaiting.Enqueue(id);
                CheckDownloadQueue();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Pause()
        {
            // Only blocks new dispatches; downloads already running continue and still free their
            // slots.
            _paused = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Resume()
        {
            _paused = false;
            // Rechecks the queue so that meters queued during the pause start without waiting for
            // another event.
            CheckDownloadQueue();
        }

        public event EventHandler<JObject> DownloadProgress;
    }
}
