/*
 * Holds the observable state behind a meter file manager view and downloads the meter's data files
 * into the target's local folder. Property setters go through the two Set helpers at the end,
 * which raise change notifications through RaiseAndSetIfChanged. DownloadMeterFiles runs one
 * download pass at a time behind an async lock. It gets the meter model's file list, writes each
 * wanted file to disk, publishes it through DownloadInProgress and the file cache, adds it to the
 * FileManagerModel index when one is set, and raises per-file and completion events. The
 * Downloading and DownloadInProgress state is reset in a finally block, so a failed download still
 * clears it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Policy;
using System.Threading.Tasks;
using Humanizer;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Services;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.ObviRa.Models;
using BrireTo.SDK.MimeMex;
using BrireTo.SDK.SyleTo;
using BrireTo.SDK.TelvoTec;
using BrireTo.SDK.VelveDor.Interface;
using NeoSmart.AsyncLock;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.VelveDor.ViewModels.FileManagement
{
    /// <summary>
    /// The setters call RaiseAndSetIfChanged on this instance through the Set helpers, so bound
    /// views see each change by property name.
    /// </summary>
    public class FileManagerViewModel : ReactiveObservableBase, IFileManagerViewModel
    {
        private ISettingsFileIO _settingsFileInteraction;

        #region Fields
        private FileManagerModel _fileManagerModel;

        /// <summary>
        /// A list of files that need to be downloaded.
        /// </summary>
        Queue<FileNode> _downloadsToDo = new Queue<FileNode>();

        /// <summary>
        /// Indicates whether a file list timer is in progress.
        /// </summary>
        private bool _fileListTimerInProgress;

        /// <summary>
        /// Indicates whether a new file list change event is waiting to be processed until a file list event is processed.
        /// </summary>
        private bool _newFileListChange;

        /// <summary>
        /// Indicates whether a file download is in progress.
        /// </summary>
        private bool _downloading;

        /// <summary>
        /// The async lock that allows a calling method to wait for a download before returning.
        /// </summary>
        private AsyncLock _downloadGate = new AsyncLock();

        /// <summary>
        /// This stream subclass raises events when it is written to and when it is closed.
        /// We need these events to fire the <see cref="Closed"/> and <see cref="Written"/> events.
        /// </summary>
        private NotifyingFileStream _downloadFileStream;

        public event EventHandler FileCountChanged;
        /// <summary>
        /// Carries the meter id of the target whose download pass finished.
        /// </summary>
        public event EventHandler<int> DownloadsComplete;
        /// <summary>
        /// Carries the full local path of the file just written.
        /// </summary>
        public event EventHandler<string> FileFinishedDownload;

        #endregion

        private JArray _fileListChanges;
        public JArray FileListChanges
        {
            set
            {
                Set(nameof(FileListChanges), ref _fileListChanges, value);
            }
        }

        private JArray _fileList;
        public JArray FileList
        {
            set
            {
                Set(nameof(FileList), ref _fileList, value);
            }
        }

        [JsonIgnore]
        private ConcurrentDictionary<string, FileNode> _fileListCache = new ConcurrentDictionary<string, FileNode>();
        /// <summary>
        /// Keys are file names. In this class, entries are only added or replaced by the
        /// DownloadInProgress setter and never removed.
        /// </summary>
        public IReadOnlyDictionary<string, FileNode> FileListCache
        {
            get => _fileListCache;
        }

        private FileNode _downloadInProgress;

        public FileNode DownloadInProgress
        {
            // Return null if the file count is zero.
            // This is belt-and-suspenders, to guard against: bad events from G4, and/or
            // UI update timer that is longer than Reactive's ThrottleTime.
            get => _fileCount != 0 ? _downloadInProgress : null;
            private set
            {
                // Assigning null clears the in-progress node but leaves the cache as it is.
                if (value != null)
                {
                    // TryAdd fails when the name is already cached, so the indexer then replaces
                    // the older node. The latest node for a file name always wins. A null filename
                    // would make the dictionary throw, which is why DownloadMeterFiles fills
                    // filename before assigning.
                    if (!_fileListCache.TryAdd(value.filename, value))
                        _fileListCache[value.filename] = value; // try to force update.
                }
                Set(nameof(DownloadInProgress), ref _downloadInProgress, value);
            }
        }

        private JObject _filePath;
        public JObject FilePath
        {
            set
            {
                Set(nameof(FilePath), ref _filePath, value);
            }
        }

        private JObject _lastUpdate;
        public JObject LastUpdate
        {
            set
            {
                Set(nameof(LastUpdate), ref _lastUpdate, value);
            }
        }

        private int _fileCount;
        public int FileCount
        {
            set
            {
                Set(ref _fileCount, value);
                // Raised on every assignment, even when Set found the value unchanged, and with
                // null event args. DownloadInProgress also reads _fileCount, so setting zero hides
                // the in-progress node.
                FileCountChanged?.Invoke(this, null);
            }
        }

        private bool _exportXlsx;
        public bool ExportXlsx
        {
            set
            {
                Set(ref _exportXlsx, value);
            }
        }

        private bool _exportJson;
        public bool ExportJson
        {
            set
            {
                Set(ref _exportJson, value);
            }
        }

        private bool _exportCsv;
        public bool ExportCsv
        {
            set
            {
                Set(ref _exportCsv, value);
            }
        }

        private bool _exportSoundRecords;
        public bool ExportSoundRecords
        {
            set
            {
                Set(ref _exportSoundRecords, value);
            }
        }

        private bool _openOnDownload;
        public bool OpenOnDownload
        {
            set
            {
                Set(ref _openOnDownload,  value);
            }
        }

        private bool _fileOpInProgress;
        public bool FileOpInProgress
        {
            set
            {
                Set(ref _fileOpInProgress, value);
            }
        }

        private bool _enableSendToRecycleBin;
        public bool EnableSendToRecycleBin
        {
            set
            {
                Set(ref _enableSendToRecycleBin, value);
            }
        }

        ILDDataStoreProvider _provder;
        private DirectoryInfo _metersRoot;
        public DirectoryInfo MetersRoot
        {
            get => _metersRoot;
            private set => Set(ref _metersRoot, value);
        }
        public DirectoryInfo MeterRoot { get; }

        IPersistenceManager _options;
        private IRecycleBin _recycleBin;



        private bool _addMeta;
        public bool AddMeta
        {
            set
            {
                Set(ref _addMeta, value);
            }
        }

        private string _user;
        public string User
        {
            set
            {
                Set(ref _user, value);
            }
        }

        private string _location;
        public string Location
        {
            set
            {
                Set(ref _location, value);
            }
        }

        private string _jobDescription;
        public string JobDescription
        {
            set
            {
                Set(ref _jobDescription, value);
            }
        }

        private string _note;
        public string Note
        {
            set
            {
                Set(ref _note, value);
            }
        }

        TranslateManager _translateManager;
        public TranslateManager TranslateManager
        {
            set
            {
                Set(ref _translateManager, value);
            }
        }

        /// <summary>
        /// Supplies FolderPath and MeterId. When it is also an IMeterViewModel, it supplies the
        /// meter model that DownloadMeterFiles reads from.
        /// </summary>
        readonly IHasFiles _target;
        [JsonIgnore]
        public IHasFiles Target { get => _target; }

        /// <summary>
        /// True only while DownloadMeterFiles holds the download gate.
        /// </summary>
        public bool Downloading
        {
            get => _downloading;
            private set => Set(ref _downloading, value);
        }

        /// <summary>
        /// target must not be null, because LastId and DownloadMeterFiles dereference it.
        /// </summary>
        public FileManagerViewModel(ILDDataStoreProvider provider, IHasFiles target)
        {
            _provder = provider;
            _target = target;
        }

        public static void CreateMetaFile(string metaFilePathName, FileGeneralInfoClass fileGeneralInfo)
        {
        }



        /// <summary>
        /// FileCount is set first, so FileCountChanged handlers run before the file list flags are
        /// touched.
        /// </summary>
        public void UpdateFileCount(int fileCount)
        {
            FileCount = fileCount;
            RefreshFileList();
        }

        public void UpdateFileOp(bool fileOp)
        {
            FileOpInProgress = fileOp;
        }

        private void RefreshFileList()
        {
            // Each call flips the flag rather than setting it, so two calls in a row restore its
            // earlier value.
            _fileListTimerInProgress = !_fileListTimerInProgress;
            _newFileListChange = false;
        }

        public void GetExportCheckboxesStates()
        {

        }

        public void GetG4FileOptions()
        {
        }

        private bool _hasMeter;
        public bool HasMeter
        {
            get => _hasMeter;
            private set => Set(ref _hasMeter, value);
        }

        private void Stream_Closed(object sender, FileEventArgs e)
        {
        }

        private void SendDownloadFinishedMsg(FileNode node)
        {   
        }

        private void Stream_Written(object sender, FileWriteEventArgs e)
        {
        }

        private void RemoveCSVFileFromWorksheetNamedFolder(string fullPath, string fileSuffix, bool sendToRecycleBin)
        {
        }

        TaskCompletionSource<JArray> tcs;
        public void CancelDownload(string token)
        {
        }

        bool _keepCheckingStatus = false;
        private void ProcessMessage(MessagePayload notificationMessage)
        {
        }

        /// <summary>
        /// If there are any files in the folder that aren't ones we know about, delete them.
        /// </summary>
        /// <param name="path">Folder to clean</param>
        /// <param name="sendToRecycleBin">Delete the file(s) rather than recycle?</param>
        private void DeleteOtherFiles(string path, bool sendToRecycleBin)
        {
        }

        /// <summary>
        /// The index the downloaded files are added to.
        /// </summary>
        public FileManagerModel FileManagerModel { get => _fileManagerModel; set => _fileManagerModel = value; }

        /// <summary>
        /// The meter whose files this manages.
        /// </summary>
        public int LastId() => _target.MeterId;

        /// <summary>
        /// Downloads the meter's files that are not yet in the local folder and that the filter takes
        /// (by their path on the meter, as file:///folder/name), and adds them to the index.
        /// </summary>
        /// <returns>How many files were downloaded.</returns>
        public async Task<int> DownloadMeterFiles(Func<Uri, bool> filter)
        {
            // This is null when the target is not an IMeterViewModel or has no model. The file
            // list is then empty, nothing is downloaded, DownloadsComplete still fires and 0 is
            // returned.
            var model = (_target as IMeterViewModel)?.MeterModel;
            var downloaded = 0;
            // A second call waits here until the first pass has released the gate.
            using (await _downloadGate.LockAsync())
            {
                try
                {
                    Downloading = true;
                    // Returns the existing folder when it is already there, and creates any
                    // missing parent folders otherwise.
                    var folder = Directory.CreateDirectory(_target.FolderPath);
                    // A null list from the model is treated like an empty one.
                    var files = model == null ? new JArray() : await model.GetDataFileList() ?? new JArray();
                    // Each JSON entry is deserialized to a FileNode on its own.
                    foreach (var node in files.Select(f => f.ToObject<FileNode>()))
                    {
                        // Prefers filename and falls back to name when filename is null.
                        var name = node.filename ?? node.name;
                        // The empty-string fallback keeps Path.Combine from throwing on a null
                        // name. That path is then skipped by the check below.
                        var localPath = Path.Combine(folder.FullName, name ?? "");
                        if (string.IsNullOrEmpty(name) || File.Exists(localPath) || !filter(new Uri(new Uri("file:///"), $"{node.parent}/{name}")))
                            continue;

                        // Writes the chosen name back, so the cache key and the later events use
                        // the same name.
                        node.filename = name;
                        DownloadInProgress = node;
                        try
                        {
                            // File.Create truncates any existing file. The stream is disposed
                            // before the index reads the file.
                            using (var stream = File.Create(localPath))
                                await model.StartFileDownload(name, node.type, node.storage, stream);
                        }
                        catch
                        {
                            // The partial file is removed because the File.Exists check would
                            // otherwise skip it on the next pass. The rethrow stops the remaining
                            // files, and DownloadsComplete is not raised.
                            File.Delete(localPath);
                            throw;
                        }
                        // Downloads are still written and counted when no index has been set.
                        if (_fileManagerModel != null)
                            await _fileManagerModel.Add(new FileInfo(localPath));
                        downloaded++;
                        // Raised while the gate is still held, once per file written.
                        FileFinishedDownload?.Invoke(this, localPath);
                    }
                }
                finally
                {
                    // Runs on success and on failure, so the view never keeps a stale in-progress
                    // file.
                    DownloadInProgress = null;
                    Downloading = false;
                }
            }
            // Raised after the gate is released and only when the pass ends without an exception,
            // including when nothing was downloaded.
            DownloadsComplete?.Invoke(this, _target.MeterId);
            return downloaded;
        }

        /// <summary>
        /// Takes the property name explicitly. From inside a property's own setter it behaves the
        /// same as the overload below.
        /// </summary>
        void Set<T>(string propertyName, ref T field, T value) => this.RaiseAndSetIfChanged(ref field, value, propertyName);

        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so setters need not pass it.
        /// </summary>
        void Set<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) => this.RaiseAndSetIfChanged(ref field, value, propertyName);
    }
}
