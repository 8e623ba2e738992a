/*
 * Binds one file path to a small store API: it deletes the file, opens a write stream that
 * replaces it, relays file-system change notifications through its own Changed event and drops one
 * JSON entry by Id. MonitorFile creates a FileSystemWatcher once and bridges its Changed event
 * through a Reactive Extensions subscription. CleanUpWatcher tears both down, and Dispose(true)
 * calls it. DeleteProject parses the file as a JSON array, removes the match and hands the rest to
 * SerializeEntriesAsync, which passes this store to the WriteAsJson extension.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;

using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Extension;
using BrireTo.SDK.LorvaDex.Interface;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class LDDataStore : ILDDataStore
    {
        private bool _isDisposed = false;

        private FileSystemWatcher _watcher;
        private Mutex _storeMutex;
        private string _fullPath;

        private IDisposable _watcherSub;

        public virtual bool IsDisposed
        {
            get => _isDisposed;
            set => _isDisposed = value;
        }

        /// <summary>
        /// Runs cleanup at most once, because the flag is set after the first call and later calls
        /// do nothing. With disposing false, only the flag changes.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    CleanUpWatcher();
                }
                IsDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Resolved on every read, so a relative path follows the current directory at that moment.
        /// </summary>
        public string FullPath => Path.GetFullPath(_fullPath);

        public event FileSystemEventHandler Changed;


        public LDDataStore(string fullPath)
        {
            _fullPath = fullPath;
        }

        /// <summary>
        /// File event handlers are autodeleted make sure we clean ourselves up in
        /// the same way.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Res_NotifyClose(
            object sender,
            FileEventArgs e
        )
        {
            CleanUpWatcher();
        }

        /// <summary>
        /// A missing file is not an error; the call then does nothing.
        /// </summary>
        public void Delete()
        {
            if (File.Exists(_fullPath))
            {
                File.Delete(_fullPath);
            }
        }

        /// <summary>
        /// FileMode.Create truncates an existing file to zero length, and FileShare.Read lets other
        /// readers open it in the meantime. The caller owns the stream and must dispose it to
        /// release the file.
        /// </summary>
        public Stream GetWriteStream()
        {
            var dir = Path.GetDirectoryName(FullPath);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            return new FileStream(_fullPath, FileMode.Create, FileAccess.Write, FileShare.Read);
        }

        /// <summary>
        /// Repeat calls are ignored while a watcher exists. After CleanUpWatcher has nulled it, the
        /// next call builds a fresh one. The directory part of the path must be non-empty and must
        /// exist, or the FileSystemWatcher constructor throws.
        /// </summary>
        public void MonitorFile()
        {
            if (_watcher == null)
            {
                _watcher = new FileSystemWatcher(
                    Path.GetDirectoryName(_fullPath),
                    Path.GetFileName(_fullPath)
                );
                // FromEventPattern attaches the handler on subscribe and detaches it when
                // _watcherSub is disposed.
                _watcherSub =
                    Observable.FromEventPattern<FileSystemEventHandler, FileSystemEventArgs>(
                        h => _watcher.Changed += h,
                        h => _watcher.Changed -= h
                    ).Select(evt => evt.EventArgs)
                    .Subscribe(e =>
                    {
                        // Raised with this store as the sender, on whatever thread the watcher
                        // uses for its events.
                        Changed?.Invoke(this, e);
                    });
          

                // Enabled last, after the relay subscription is attached.
                _watcher.EnableRaisingEvents = true;
            }
        }

        /// <summary>
        /// Stops events first, then detaches the relay, then disposes the watcher and clears the
        /// field so MonitorFile can start over.
        /// </summary>
        private void CleanUpWatcher()
        {
            if (_watcher != null)
            {
                _watcher.EnableRaisingEvents = false;
            }

            if (_watcherSub != null)
            {
                _watcherSub.Dispose();
            }

            if (_watcher != null)
            {
                _watcher.Dispose();
                _watcher = null;
            }
        }

        /// <summary>
        /// The known meters whose entries the store holds, by id
        /// </summary>
        public ConcurrentDictionary<int, KnownMeterEntry> KnownMeters { get; } = new ConcurrentDictionary<int, KnownMeterEntry>();

        /// <summary>
        /// Removes the project of the id from the entries stored in the file; whether the file held it
        /// </summary>
        public async Task<bool> DeleteProject(int id)
        {
            // A missing file returns false without writing anything.
            if (!File.Exists(_fullPath))
                return false;
            // The file must hold a JSON array at the top level; JArray.Parse throws otherwise.
            var entries = JArray.Parse(await File.ReadAllTextAsync(_fullPath));
            // Entries without an Id cast to null and never match. Only the first match is removed:
            // with Ids [1, 2, 1], deleting 1 leaves [2, 1].
            var project = entries.Children<JObject>().FirstOrDefault(entry => (int?)entry["Id"] == id);
            if (project == null)
                return false;
            project.Remove();
            // The whole remaining array is rewritten, not just the changed part.
            await SerializeEntriesAsync(entries);
            return true;
        }

        /// <summary>
        /// Writes the entries to the file as indented json
        /// </summary>
        public Task SerializeEntriesAsync<T>(IEnumerable<T> entries)
        {
            // The write runs on a thread-pool thread; any exception surfaces when the returned
            // task is awaited.
            return Task.Run(() => entries.WriteAsJson(this));
        }
    }
}
