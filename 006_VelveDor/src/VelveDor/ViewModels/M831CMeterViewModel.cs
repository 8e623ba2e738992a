using System;
using System.Linq;
using System.Net.Http;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Interface;
using ReactiveUI;
using BrireTo.SDK.ObviRa.Utilities;
using BrireTo.SDK.VelveDor.Utilities;
using System.Threading;
using System.IO.Compression;
using System.Reactive;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.VelveDor.ViewModels;
using BrireTo.SDK.VelveDor.ViewModels.Dialogs;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.SyleTo;
using BrireTo.SDK.LorvaDex.Legacy;
using System.Reactive.Subjects;
using Newtonsoft.Json;
using BrireTo.SDK.LorvaDex.Utilities;
using Humanizer;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class M831CMeterViewModel : M831AMeterViewModel, I831CMeterViewModel
    {
        #region Globals

        /// <summary>
        /// Instance of <see cref="Task" /> representing the async initialization.
        /// </summary>
        private readonly Task _initialization;

        /// <summary>
        /// Asynchronously awaits initialization.
        /// </summary>
        public override Task Initialization
        {
            // This always returns the same stored task. Awaiting it more than once, or after it
            // has finished, does not run the initialization again.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _initialization;
        }

        /* Info Tags must be overrided as well so they can be set in case super's property set method is called */

        /// <summary>
        /// Locale-specific Info Tag 1 title
        /// </summary>
        private string _infoTag1;

        /// <summary>
        /// Setter for Locale-specific Info Tag 1 title
        /// </summary>
        public override string InfoTag1
        {
            // This reads only this class's own field, so the title returned is whatever was last
            // written through this override.
            get => _infoTag1;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _infoTag1, value);
        }

        /// <summary>
        /// Locale-specific Info Tag 2 title
        /// </summary>
        private string _infoTag2;

        /// <summary>
        /// Setter for Locale-specific Info Tag 2 title
        /// </summary>
        public override string InfoTag2
        {
            // This reads this class's _infoTag2 only, so it reflects writes made through this
            // override.
            get => _infoTag2;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _infoTag2, value);
        }

        /// <summary>
        /// Locale-specific Info Tag 3 title
        /// </summary>
        private string _infoTag3;

        /// <summary>
        /// Setter for Locale-specific Info Tag 3 title
        /// </summary>
        public override string InfoTag3
        {
            // This reads this class's _infoTag3 only, so it reflects writes made through this
            // override.
            get => _infoTag3;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _infoTag3, value);
        }

        /// <summary>
        /// Locale-specific Info Tag 4 title
        /// </summary>
        private string _infoTag4;

        /// <summary>
        /// Setter for Locale-specific Info Tag 4 title
        /// </summary>
        public override string InfoTag4
        {
            // This reads this class's _infoTag4 only, so it reflects writes made through this
            // override.
            get => _infoTag4;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _infoTag4, value);
        }

        /* Info Blocks must be overrided as well so the property change notifications can be raised if the super private vars are accessed */

        /// <summary>
        /// Backing field for Info Block 1 used for updates and signal presence
        /// </summary>
        private readonly ObservableAsPropertyHelper<string> _infoBlock1;

        /// <summary>
        /// Custom info message to appear on tag line 1 of infos panel.
        /// </summary>
        public override string InfoBlock1
        {
            // The helper reports the latest value its source observable produced. Before the first
            // value arrives, it reports the helper's initial value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _infoBlock1.Value;
        }

        /// <summary>
        /// Backing field for Info Block 2 used for updates and signal presence
        /// </summary>
        private readonly ObservableAsPropertyHelper<string> _infoBlock2;

        /// <summary>
        /// Custom info message to appear on tag line 2 of infos panel.
        /// </summary>
        public override string InfoBlock2
        {
            // This reads the latest value pushed through _infoBlock2, not the base type's storage.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _infoBlock2.Value;
        }

        /// <summary>
        /// Backing field for Info Block 3 used for updates and signal presence
        /// </summary>
        private readonly ObservableAsPropertyHelper<string> _infoBlock3;

        /// <summary>
        /// Custom info message to appear on tag line 3 of infos panel.
        /// </summary>
        public override string InfoBlock3
        {
            // This reads the latest value pushed through _infoBlock3, not the base type's storage.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _infoBlock3.Value;
        }

        /// <summary>
        /// Backing field for Info Block 4 used for updates and signal presence
        /// </summary>
        private readonly ObservableAsPropertyHelper<string> _infoBlock4;

        /// <summary>
        /// Custom info message to appear on tag line 4 of infos panel.
        /// </summary>
        public override string InfoBlock4
        {
            // This reads the latest value pushed through _infoBlock4, not the base type's storage.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _infoBlock4.Value;
        }

        /* Info pair setters below are for the view to bind to, which allows for proper string interpolation */

        /// <summary>
        /// Private setter (so the above getters work with string interpolation) made available to the View for proper
        /// binding.
        /// </summary>
        private string _block1String;
        /// <summary>
        /// This property is write-only: there is no getter, and the value is announced only through
        /// the change notification. Writing the same text twice raises it once.
        /// </summary>
        public string Block1String
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _block1String, value);
        }

        /// <summary>
        /// Private setter (so the above getters work with string interpolation) made available to the View for proper
        /// binding.
        /// </summary>
        private string _block2String;
        /// <summary>
        /// This is write-only. Repeating the same text raises no second notification.
        /// </summary>
        public string Block2String
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _block2String, value);
        }

        /// <summary>
        /// Private setter (so the above getters work with string interpolation) made available to the View for proper
        /// binding.
        /// </summary>
        private string _block3String;
        /// <summary>
        /// This is write-only. Repeating the same text raises no second notification.
        /// </summary>
        public string Block3String
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _block3String, value);
        }

        /// <summary>
        /// Private setter (so the above getters work with string interpolation) made available to the View for proper
        /// binding.
        /// </summary>
        private string _block4String;
        /// <summary>
        /// This is write-only. Repeating the same text raises no second notification.
        /// </summary>
        public string Block4String
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _block4String, value);
        }

        /// <summary>
        /// Global for extraction directory sub-folder
        /// </summary>
        private string _extractPath;

        /// <summary>
        /// Global for extraction directory sub-folder
        /// </summary>
        public string ExtractPath
        {
            // This is write-only. The path is held in _extractPath and is announced only when the
            // text actually changes.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _extractPath, value);
        }

        /// <summary>
        /// Global for the extracted update file that was copied out of the extracted (intermediate) zip
        /// </summary>
        private string _extractedUpdateFile;

        /// <summary>
        /// Setter for the global for the extracted update file that was copied out of the extracted (intermediate) zip
        /// </summary>
        public string ExtractedUpdateFile
        {
            // This is write-only. A notification is raised only when a different file path is
            // stored.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _extractedUpdateFile, value);
        }

        /// <summary>
        /// The current value for just the run time component of the panel update.
        /// </summary>
        private float _runTime;

        /// <summary>
        /// Setter for the current value for the run time component of the panel update.
        /// </summary>
        public float RunTime
        {
            get => _runTime;
            // Equal values are not re-announced. For example, writing 12.5 twice raises one
            // notification.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _runTime, value);
        }

        /// <summary>
        /// The current value for just the event count component of the panel update.
        /// </summary>
        private int _numEvents;

        /// <summary>
        /// Setter for the current value for the event count component of the panel update.
        /// </summary>
        public int NumEvents
        {
            get => _numEvents;
            // Only a changed count raises a notification. For example, going from 3 to 3 raises
            // nothing, while 3 to 4 raises one.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _numEvents, value);
        }

        /// <summary>
        /// The current value for just the LEQ component of the panel update.
        /// </summary>
        private float _leq;

        /// <summary>
        /// Setter for the current value for the LEQ component of the panel update.
        /// </summary>
        public float Leq
        {
            get => _leq;
            // Equal values are not re-announced. For example, 94.0 written twice notifies once.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _leq, value);
        }

        /// <summary>
        /// The current value for just the Lpeak component of the panel update.
        /// </summary>
        private float _lpeak;

        /// <summary>
        /// Setter the current value for the Lpeak component of the panel update.
        /// </summary>
        public float Lpeak
        {
            get => _lpeak;
            // Equal values are not re-announced, so a repeated peak reading notifies once.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _lpeak, value);
        }

        /// <summary>
        /// The current value for just the RmsWgt component of the panel update.
        /// </summary>
        private int _rmsWeight;

        /// <summary>
        /// Setter the current value for the RmsWgt component of the panel update.
        /// </summary>
        public int RmsWeight
        {
            // This is write-only. Only a different weighting value raises a notification.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _rmsWeight, value);
        }

        /// <summary>
        /// The current value for just the PeakWgt component of the panel update.
        /// </summary>
        private int _peakWeight;

        /// <summary>
        /// Setter the current value for the PeakWgt component of the panel update.
        /// </summary>
        public int PeakWeight
        {
            // This is write-only. Only a different weighting value raises a notification.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _peakWeight, value);
        }

        /// <summary>
        /// Flag for whether to cancel a few select actions, such as firmware update operations.
        /// </summary>
        private bool _cancelUpdate;

        /// <summary>
        /// Setter for flag for whether to cancel a few select actions, such as firmware update operations.
        /// </summary>
        public bool CancelUpdate
        {
            // This is write-only. The flag lives in _cancelUpdate, and only a change from true to
            // false or back raises a notification.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _cancelUpdate, value);
        }

        /// <summary>
        /// Backend private variable for flag to indicate whether the panel can be updated (sdmode state).
        /// </summary>
        private IObservable<bool> _canStartPanelUpdate;
        /// <summary>
        /// Backend private variable for flag to indicate whether the panel update can be stopped (sdmode state).
        /// </summary>
        private IObservable<bool> _canStopPanelUpdate;

        /// <summary>
        /// Flag to indicate whether the panel can be updated sdmode state.
        /// </summary>
        public virtual IObservable<bool> CanStartPanelUpdate
        {
            // Change detection compares references, so assigning the same observable instance
            // again raises no notification. Only a different instance is announced.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _canStartPanelUpdate, value);
        }

        /// <summary>
        /// Flag to indicate whether the panel update can be stopped (sdmode state).
        /// </summary>
        public virtual IObservable<bool> CanStopPanelUpdate
        {
            // As with CanStartPanelUpdate, only a new observable instance raises a notification.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _canStopPanelUpdate, value);
        }

        /// <summary>
        /// Serial disposable for disposing of updates to panel updating state vs. timeout.
        /// </summary>
        private SerialDisposable _panelSub;

        /// <summary>
        /// Serial disposable for disposing of updates to panel updating state vs. timeout.
        /// </summary>
        public SerialDisposable PanelSub
        {
            // This is a plain assignment. Unlike the other setters here, it raises no change
            // notification and leaves any previously assigned SerialDisposable untouched.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _panelSub = value;
        }

        /// <summary>
        /// Flag to determine if panel update is in process (sdmode state).
        /// </summary>
        private bool _isPanelUpdateActive;

        /// <summary>
        /// Flag to determine if panel update is in process (sdmode state).
        /// </summary>
        public bool IsPanelUpdateActive
        {
            // This is write-only. Setting the same state again raises nothing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _isPanelUpdateActive, value);
        }

        /// <summary>
        /// Flag to determine if the reboot is complete.
        /// </summary>
        private bool _isRebootComplete;

        /// <summary>
        /// Flag to determine if the reboot is complete.
        /// </summary>
        public bool IsRebootComplete
        {
            // This is write-only. Setting the same state again raises nothing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _isRebootComplete, value);
        }

        /// <summary>
        /// Flag to determine if the instrument is in audible calibration mode.
        /// </summary>
        private bool _isAudCalMode;

        /// <summary>
        /// Flag to determine if the instrument is in audible calibration mode.
        /// </summary>
        public bool IsAudCalMode
        {
            // This is write-only. Setting the same state again raises nothing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _isAudCalMode, value);
        }

        /// <summary>
        /// Getter for model shortcut for models without a typical option board
        /// </summary>
        public I831CMeterModel MyModel
        {
            // This is a direct cast, so it throws InvalidCastException when Model is not an
            // I831CMeterModel. It yields null when Model is null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (I831CMeterModel)Model;
        }
        #endregion

        #region Helpers For Outside of VM

        /// <summary>
        /// Flag to determine information block 1 is present, such as when selecting a warmup time.
        /// </summary>
        public IObservable<bool> CheckInfoBlock1
        {
            // Reference comparison applies, so only a new observable instance is announced.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _checkInfoBlock1, value);
        }
        private IObservable<bool> _checkInfoBlock1;

        /// <summary>
        /// Flag to determine information block 2 is present, such as when selecting a warmup time.
        /// </summary>
        public IObservable<bool> CheckInfoBlock2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _checkInfoBlock2, value);
        }
        private IObservable<bool> _checkInfoBlock2;

        /// <summary>
        /// Flag to determine information block 3 is present, such as when selecting a warmup time.
        /// </summary>
        public IObservable<bool> CheckInfoBlock3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _checkInfoBlock3, value);
        }
        private IObservable<bool> _checkInfoBlock3;

        /// <summary>
        /// Flag to determine information block 4 is present, such as when selecting a warmup time.
        /// </summary>
        public IObservable<bool> CheckInfoBlock4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _checkInfoBlock4, value);
        }
        private IObservable<bool> _checkInfoBlock4;

        /// <summary>
        /// Determine panel update is in progress based on observing the info blocks.
        /// </summary>
        public IObservable<bool> CheckPanelUpdate
        {
            // Reference comparison applies, so only a new observable instance is announced.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _checkPanelUpdate, value);
        }
        private IObservable<bool> _checkPanelUpdate;

        /// <summary>
        /// Location on filesystem of firmware file to upload
        /// </summary>
        private string _location;

        /// <summary>
        /// Location on filesystem of firmware file to upload
        /// </summary>
        public string Location
        {
            // This is write-only. A notification is raised only when a different path is stored.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _location, value);
        }

        /// <summary>
        /// Type of update
        /// </summary>
        private UpdateType _updateType;

        /// <summary>
        /// Type of update
        /// </summary>
        public UpdateType UpdateType
        {
            // This is write-only. A notification is raised only when a different update type is
            // stored.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _updateType, value);
        }

        /// <summary>
        /// Stores the update user e-mail address
        /// </summary>
        private string _updateUserEmail;

        /// <summary>
        /// Stores the update user e-mail address
        /// </summary>
        public string UpdateUserEmail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _updateUserEmail, value);
        }

        /// <summary>
        /// Stores the update user password
        /// </summary>
        private string _updateUserPass;

        /// <summary>
        /// Stores the update user password
        /// </summary>
        public string UpdateUserPass
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _updateUserPass, value);
        }

        /// <summary>
        /// Stores whether the instrument updates require login
        /// </summary>
        private bool _updateRequiresLogin;

        /// <summary>
        /// Stores whether the instrument updates require login
        /// </summary>
        public bool UpdateRequiresLogin
        {
            // This is write-only. Setting the same flag again raises nothing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _updateRequiresLogin, value);
        }

        #endregion

        #region Commands

        /// <summary>
        /// This exposes the command stored in _startPanelUpdateCommand. Reading it never creates a
        /// command.
        /// </summary>
        public virtual ReactiveCommand<Unit, Unit> StartPanelUpdateCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _startPanelUpdateCommand;
        }

        /// <summary>
        /// This exposes the command stored in _stopPanelUpdateCommand. Reading it never creates a
        /// command.
        /// </summary>
        public virtual ReactiveCommand<Unit, Unit> StopPanelUpdateCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _stopPanelUpdateCommand;
        }

        #endregion

        /// <summary>
        /// Composite disposable (subscription) list of this object.
        /// </summary>
        private CompositeDisposable _disposables;

        /// <summary>
        /// Copy for Info Block 1
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bbm(bool a) => Block1String = InfoBlock1;

        /// <summary>
        /// Copy for Info Block 2
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bbn(bool y) => Block2String = InfoBlock2;

        /// <summary>
        /// Copy for Info Block 3
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bbo(bool y) => Block3String = InfoBlock3;

        /// <summary>
        /// Copy for Info Block 4
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bbp(bool y) => Block4String = InfoBlock4;

        /// <summary>
        /// Route firmware version responses to get new panel data OR execute OSP message dialogs depending on set variables
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bbq(JsonResponse x) => _resultFwDataSubject.OnNext(x); 

        /// <summary>
        /// Set total timeout for setting time on Model
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bbs(long a) => Connection.Timeout = TimeSpan.FromTicks(a);

        /// <summary>
        /// Attempts to dispose and reset/clear unmanaged resources.
        /// </summary>
        public override bool IsDisposed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Disposal runs only on the first change from not disposed to disposed. Later true
                // writes find _isDisposed already set and skip it, and false writes never reach
                // it.
                if(!_isDisposed && value)
                {
                    // This runs before the flag is stored below, so _isDisposed still reads false
                    // for the whole of Dispose(true).
                    Dispose(true);;

                }

                // A false write keeps the current flag and a true write sets it. Once disposed,
                // the flag can never go back to false, so the view model cannot be revived by
                // writing false.
                _isDisposed = !value ? _isDisposed : value;
            }
        }

        /// <summary>
        /// Counter so Activator can recognize multiple activations.
        /// </summary>
        private int _activatedCount;

        /// <summary>
        /// Reference to last set update meter
        /// </summary>
        private UpdateMeter _updateMeter;

        /// <summary>
        /// Connection type in use when the reboot was started
        /// </summary>
        private ConnectionType _rebootConnType;

        /// <summary>
        /// Flag for whether timer has started
        /// </summary>
        private bool _isTimerStarted;

        /// <summary>
        /// Time on which timer started
        /// </summary>
        private DateTime _timerStartTime;

        /// <summary>
        /// Begins watching for <see cref="FirmwareUpdateCommand" /> invocation.
        /// </summary>
        private ReactiveCommand<Unit, Unit> _updateFirmwareCommand;

        /// <summary>
        /// Begins watching for <see cref="KeyGenCommand" /> invocation.
        /// </summary>
        private ReactiveCommand<Unit, Unit> _updateOptionsCommand;

        /// <summary>
        /// Begins watching for <see cref="IntEtUpdateCommand" /> invocation.
        /// </summary>
        private ReactiveCommand<Unit, Unit> _updateIntEtCommand;

        /// <summary>
        /// Begins watching for <see cref="StartPanelUpdateCommand" /> invocation.
        /// </summary>
        private ReactiveCommand<Unit, Unit> _startPanelUpdateCommand;

        /// <summary>
        /// Begins watching for <see cref="StopPanelUpdateCommand" /> invocation.
        /// </summary>
        private ReactiveCommand<Unit, Unit> _stopPanelUpdateCommand;

        /// <summary>
        /// Flag for whether the VM has been disposed.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Disposes of critical resources in this class life-time.
        /// </summary>
        /// <param name="disposing">
        /// <see langword="true" /> to invoke this method from <see cref="IDisposable.Dispose" />;
        /// <see langword="false" /> to invoke from destructor.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The update meter is released only on the explicit disposal path. When disposing is
            // false it is left alone, and only the base logic runs.
            if(disposing)
            {
                if (_updateMeter != null)
                {
                    // The field is cleared right after disposal, so a second call to Dispose(true)
                    // finds null and does not dispose the same meter twice.
                    _updateMeter.Dispose();
                    _updateMeter = null;
                }
            }

            // The base disposal runs after this class's own cleanup and on both paths, so base
            // resources are released even when disposing is false.
            base.Dispose(disposing);; // Call any parent disposal logic as well
        }
    }
}
