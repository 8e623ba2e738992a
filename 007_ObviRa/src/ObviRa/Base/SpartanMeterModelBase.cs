/*
 * Holds shared state and message handling for meter models. Each property setter stores its value
 * and raises a change notification by name, which both bindings and the drive-letter lookup
 * observe. Incoming payloads reach ProcessMessage, are split into tokens and dispatched on the
 * first token. A connect reply records the item id and starts the drive-letter lookup, while a
 * file-details reply is walked token by token to build entries in FileListCache. Live-data
 * updating is started and stopped by reference-counted activation, and Dispose tears down the
 * subscription group and raises Disposed, guarded by IsDisposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.ObviRa.Interface;
using Newtonsoft.Json.Linq;
using ReactiveUI;

namespace BrireTo.SDK.ObviRa.Base
{
    /// <summary>
    /// This class serves as an intermediary between the specific device models, and the common 
    /// Meter, MeterModelBase, and IMeterModel classes which are in the LorvaDex pcl.
    /// 
    /// 
    /// This is an abstract class and can't be used directly.
    /// </summary>
    /// 
    public abstract partial class SpartanMeterModelBase : MeterModelBase, ISpartanMeterModel, ISupportInfoPanelUpdate
    {
        /// <summary>
        /// Assigned by derived models; the Initialization getter returns it as is, so it stays null
        /// until one of them sets it.
        /// </summary>
        protected Task _initialization;
        public override Task Initialization
        {
            get { return _initialization;  }
        }

        JArray _fileList;
        public JArray FileList
        {
            get => _fileList;
            set
            {
                _fileList = value;
                this.RaisePropertyChanged("FileList");
            }
        }
        
        /// <summary>
        /// _suspended is read by UpdateFileList and passed as the first argument to GetFileList;
        /// the setter only writes, so outside code sees changes through the "Suspended"
        /// notification.
        /// </summary>
        bool _suspended;
        public bool Suspended
        {
            set
            {
                _suspended = value;
                this.RaisePropertyChanged("Suspended");
            }
        }

        uint _lastCalibration;
        public uint LastCalibration
        {
            set
            {
                _lastCalibration = value;
                this.RaisePropertyChanged("LastCalibration");
            }
        }


        bool _updatingLiveData;
        public bool UpdatingLiveData
        {
            set
            {
                _updatingLiveData = value;
                this.RaisePropertyChanged("UpdatingLiveData");
            }
        }


        bool _updatingLiveDataLoopRunning;
        bool UpdatingLiveDataLoopRunning
        {
            set
            {
                _updatingLiveDataLoopRunning = value;
                this.RaisePropertyChanged("UpdatingLiveDataLoopRunning");
            }
        }


        string _bleFWVersion;
        public string BleFWVersion
        {
            set
            {
                _bleFWVersion = value;
                this.RaisePropertyChanged("BleFWVersion");
            }
        }


        /// <summary>
        /// The "DriveLetter" notification raised by this setter is the event GetSpartanDriveLetter
        /// waits for, so setting this property is what completes that lookup.
        /// </summary>
        string _driveLetter;
        public string DriveLetter
        {
            set
            {
                _driveLetter = value;
                this.RaisePropertyChanged("DriveLetter");
            }
        }


        protected abstract Task<byte[]> GetDataBlock(string filename, int offset, int blockSize);


        /// <summary>
        /// Group of subscriptions torn down in Dispose; it may stay null, which Dispose tolerates.
        /// </summary>
        CompositeDisposable _disposables;

        /// <summary>
        /// Counts overlapping activations so that several activations share one live-data loop.
        /// </summary>
        int _activatedCount = 0;
        private void OnActivationChanged(bool activated)
        {
            if (activated)
            {
                // Only the step from zero to one starts the loop; further activations just raise
                // the count. Interlocked keeps the count correct when activation changes arrive on
                // different threads.
                if (Interlocked.Increment(ref _activatedCount) == 1)
                {
                    UpdatingLiveDataLoopRunning = true;
                    StartUpdatingLiveData();
                }
                    
            }
            else
            {
                // Only the last deactivation, bringing the count back to zero, stops the loop; for
                // example two activations then one deactivation leave the count at one and the
                // loop running.
                if (Interlocked.Decrement(ref _activatedCount) == 0)
                {
                    UpdatingLiveDataLoopRunning = false;
                    StopUpdatingLiveData();
                }
            }
        }

        /// <summary>
        /// Created non-signaled; as an AutoResetEvent, each Set releases a single waiting thread
        /// and then resets itself.
        /// </summary>
        AutoResetEvent _resetEvent = new AutoResetEvent(false);
        private void SignalResetEvent()
        {
            _resetEvent.Set();
        }

        string _StatusCommand;
        private void ApplyStatusCommand()
        {
            // Convert.ToUInt32 gives 0 for a null string and throws FormatException or
            // OverflowException for text that is not an unsigned 32-bit number; the number is then
            // cast straight to RunState.
            this.RunState = (RunState)Convert.ToUInt32(_StatusCommand);
        }

        string _dfuGuid;
        List<SpartanFileListItem> FileListCache;
        DateTime _timeMeterStateSet;
        int times_called;
        DateTime _lastTimeThroughLoop;

        public void GetSpartanDriveLetter()
        {
            // Does nothing once a drive letter is known; an empty string counts as unknown and
            // triggers another request.
            if (string.IsNullOrEmpty(_driveLetter))
            {
                var subject = new Subject<string>();

                // The listener is attached before the request is sent, so even a quick reply
                // raises a DriveLetter change it can see; Take(1) ends it after the first match
                // and Timeout turns silence into an error after this.Timeout.
                Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                        h => PropertyChanged += h, h => PropertyChanged -= h)
                    .Where(e => e.EventArgs.PropertyName == "DriveLetter")
                    .Select(_ => _driveLetter)
                    .Timeout(this.Timeout).Take(1).Subscribe(subject.AsObserver());
                // The request goes out on a continuation after a short delay, so this method
                // returns without waiting for the device.
                Task.Delay(100).ContinueWith(_ => SendGetDriveLetterRequest());

                var result = subject.FirstOrDefaultAsync().Subscribe(_ => { }, _ => { }); // no drive letter in time: it stays unknown

            }
        }

        /// <summary>
        /// This method parses the a list of notes strings and populates the Notes array.
        /// </summary>
        /// <param name="notesStrToParse"></param>
        protected void parseNotesArray(JArray notes, string notesStrToParse)
        {
            int i;

           
            // The target array is cleared first, so a null string leaves it empty rather than
            // keeping old notes.
            notes.Clear();

            // parse the notes array 
            if (notesStrToParse != null)
            {
                // Each '~' separates notes and empty pieces are kept: "a~b" gives two entries,
                // "a~~b" gives three with an empty middle one, and an empty string gives one empty
                // entry.
                string[] noteArrayTemp = notesStrToParse.ToString().Split('~');

                for (i = 0; i < noteArrayTemp.Length; i++) 
                    notes.Add(noteArrayTemp[i]);
            }
        }

        bool _isDisposed;
        public override bool IsDisposed
        {
            get => _isDisposed;
            set => _isDisposed = value;
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (_disposables != null)
            {
                // The field is cleared before the group is disposed, so a repeated Dispose call
                // finds null and does not dispose it twice.
                var disposables = _disposables;
                _disposables = null;
                disposables.Dispose();
            }

            // The IsDisposed check keeps Disposed from being raised again on later calls; the flag
            // is only set after the event handlers have run.
            if (IsDisposed)
            {
                return;
            }
            Disposed?.Invoke(this, EventArgs.Empty);
            _isDisposed = true;
        }

        protected static readonly int TIMEOUT_FOR_SETTINGS_KICKOUT = 3000;

        private void UpdateFileList ()
        {
            // Finally calls SendExitMacCommand once the sequence from GetFileList ends, so the
            // exit command follows the file-list fetch rather than racing it.
            GetFileList(_suspended, false)
                .ToObservable()
                .Finally (() => SendExitMacCommand())
                .Subscribe ();
        }

        private void SetRunStateFromStatus(uint runFlags)
        {
            var curState = RunState;
            if (curState == RunState.Suspended)
            {
                // we don't want the device state to change
                return;
            }

            if ((runFlags > 0) && (runFlags != (int)RunState.Suspended))
            {
            }
            else
            {
                // things go a bit haywire here, so we probably don't want 
                // to signal to the meter anything here until we sort it out
            }
        }

        private void ProcessMessage(MessagePayload notificationMessage)
        {
            if (notificationMessage == null)
            {
                return;
            }

            // Only string payloads are handled; any other payload type, like a null message, is
            // ignored.
            string cmd = notificationMessage.Payload as string;

            if (cmd == null)
            {
                return;
            }

            // The verbatim literal @"\n" is a backslash followed by n, not a newline, so tokens
            // are split on that two-character sequence or on the SP control string; empty tokens
            // are dropped.
            string[] components =
                cmd.Split(new string[] {@"\n", UnicodeControlCharacters.SP}, StringSplitOptions.RemoveEmptyEntries);
            System.Diagnostics.Debug.WriteLine($"** ProcessCommand() step 1  ... (commands {cmd})..");
            if (components.Length > 0)
            {
                System.Diagnostics.Debug.WriteLine($"** ProcessCommand() step 2, components > 0  ...");
                // The first token names the response kind; kinds with no matching case have no
                // effect.
                switch (components[0])
                {
                    case ConstantsStd.LDPConnectUSB_Res:
                    {
                        //LDPConnectUSB_Res is CON followed by version number for Spartans through V2.21 then followed by build time
                        if (components.Length == 2)
                        {
                        }
                        else
                        {
                            //Post an event to the client
                            ItemId = components[3];
                            // ItemId is taken from the fourth token just above, then the
                            // drive-letter lookup starts, which does nothing if a letter is
                            // already known.
                            GetSpartanDriveLetter();
                        }
                        break;
                    }
                    case Constants.LDPDataFileListDetailsAll_Res:
                        if (components.Length == 1)
                        {
                            // there are no details on the files on the device
                        }
                        else
                        {
                            // get the count
                            uint fileCount = UInt32.Parse(components[2]);

                            string startTimeString = null;

                            // The count is read from index 2; a count of zero skips parsing
                            // entirely, so nothing is added to the cache.
                            if (fileCount > 0)
                            {
                                System.Diagnostics.Debug.WriteLine($"** ProcessCommand() step 3  ...");
                                bool parse_the_start_time = false;
                                // fileNameKey acts as a state flag in the tuple switch: it holds
                                // Constants.kFileNameKey while waiting for a name and
                                // ConstantsUpper.FileNameKey after one, so a size token is only
                                // accepted after a name, and accepting it switches back.
                                var fileNameKey = Constants.kFileNameKey;
                                var fileDetailsJson = new JObject();
                                string fileName = string.Empty;
                                var fileModifiedDate = new DateTime();

                                // Walks tokens one at a time from index 2; a key token reads its
                                // values from the tokens after it (i + 1, i + 2, i + 5), and those
                                // value tokens are later visited too but match no case.
                                for (int i = 2; i <= components.Length - 1; i++)
                                {
                                    if (parse_the_start_time)
                                    {
                                        parse_the_start_time = false;

                                        startTimeString = components[i];
                                    }

                                    switch (components[i], fileNameKey)
                                    {
                                        case (ConstantsStd.nameKey, _):
                                            fileNameKey = ConstantsUpper.FileNameKey;
                                            // A name key starts a new record, so the record built
                                            // so far is flushed into FileListCache first, unless
                                            // an entry with the same name and modification date is
                                            // already there.
                                            if (fileDetailsJson.Count > 0)
                                            {
                                                if (this.FileListCache != null && FileListCache.FirstOrDefault(f =>
                                                        f.NameWithExt == fileName && f.CreationDateTime == fileModifiedDate) == null)
                                                {
                                                    this.FileListCache.Add(new SpartanFileListItem(fileDetailsJson));
                                                }
                                                // Both are reset per record; the default DateTime is
                                                // what the date comparison below starts from.
                                                fileDetailsJson = new JObject();
                                                fileModifiedDate = new DateTime();
                                            }
                                            byte[] fileNameBytes;
                                            try
                                            {
                                                // The name value is Base64 text; if it cannot be
                                                // decoded, the break leaves the switch and this
                                                // record gets no fields, though the previous record
                                                // has already been flushed.
                                                fileNameBytes = Convert.FromBase64String(components[i + 1]);
                                            }
                                            catch (Exception)
                                            {
                                                break;
                                            }
                                            // The decoded UTF-8 path is reduced to its file part,
                                            // which is also the name used for the duplicate
                                            // checks.
                                            fileName = GetFilePartFromFullPath(Encoding.UTF8.GetString(fileNameBytes,0,fileNameBytes.Length));

                                            //we only get partial details, so we can't access the whole filelist until we've gotten
                                            //more details.
                                            fileDetailsJson.Add(Constants.path, string.Empty + $@":\{this.fileDirectory}");
                                            // The raw Base64 token is stored under FileNameKey and
                                            // the decoded file part under FileNameWithoutExtKey.
                                            fileDetailsJson.Add(ConstantsUpper.FileNameKey, components[i + 1]);
                                            fileDetailsJson.Add(ConstantsUpper.FileNameWithoutExtKey, fileName);
                                            var itemType = long.Parse(components[i + 2]);

                                            // The type token at i + 2 decides the branch; only
                                            // data files get a modification date.
                                            if (itemType != (long) Constants.DATAFILE_TYPE)
                                            {
                                                //we're just storing data files...
                                            }
                                            else
                                            {
                                                // The token at i + 5 is milliseconds since the Unix
                                                // epoch, so 86400000 gives one day after the epoch;
                                                // DateTimeOffset.DateTime drops the zero offset and
                                                // yields a value of unspecified kind.
                                                long epochTime = Int64.Parse(components[i + 5]);
                                                DateTime newtime = DateTimeOffset.FromUnixTimeMilliseconds(epochTime)
                                                    .DateTime;
                                                System.Diagnostics.Debug.WriteLine(
                                                    $"ProcessMessage date conversion: new:{newtime}");
                                                // fileModifiedDate was reset to the default DateTime
                                                // for this record, so in practice the date is added
                                                // for each data file and then kept for the duplicate
                                                // check.
                                                if (newtime.Date != fileModifiedDate.Date)
                                                {
                                                    fileDetailsJson.Add(Constants.FileModificationDateKey,
                                                        epochTime);
                                                    fileModifiedDate = newtime;
                                                }

                                                parse_the_start_time = true;
                                            }

                                            break;

                                        case (ConstantsStd.sizeKey, ConstantsUpper.FileNameKey):
                                            // The size value is the token after the size key,
                                            // stored as text.
                                            fileDetailsJson.Add(ConstantsUpper.FileSizeKey, components[i + 1]);
                                            fileNameKey = Constants.kFileNameKey;
                                            break;
                                    }
                                }

                                // The last record has no following name key to flush it, so it is
                                // added here under the same duplicate rule; when FileListCache is
                                // null nothing is cached.
                                if (this.FileListCache != null)
                                {
                                    if (FileListCache.FirstOrDefault(i =>
                                            i.NameWithExt == fileName && i.CreationDateTime == fileModifiedDate) ==
                                        null)
                                    {
                                        this.FileListCache.Add(new SpartanFileListItem(fileDetailsJson));
                                    }
                                }
                            }
                        }

                        break;
                }
            }
        }
    }
}
