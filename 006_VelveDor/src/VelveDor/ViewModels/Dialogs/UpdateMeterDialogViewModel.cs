/*
 * Serves as the view model of a dialog that updates a meter from a chosen file, built on
 * ReactiveUI. The constructor starts _Init on the thread pool and wires three derived properties:
 * the file name from UpdateFilePath, the header from Title, and UpdateEnabled from ValidUpdateFile
 * and InvalidDirection. Assigning MeterVM sets the title and subscribes to the four checkbox
 * properties, so each tick runs the matching command, which may raise the ConfirmUpdateDirection
 * interaction. Commands are rebuilt on every getter read and share state only through class fields
 * such as the activation counter, the upload token source and the RequestClose delegate.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Humanizer;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.SyleTo;
using BrireTo.SDK.TelvoTec.Interface;
using BrireTo.SDK.VelveDor.Interface;
using NodaTime;
using ReactiveUI;

namespace BrireTo.SDK.VelveDor.ViewModels.Dialogs
{
    public partial class UpdateMeterDialogViewModel
        : ReactiveObservableBase,
            ICustomDialogViewModel
    {
        /// <summary>
        /// Exposes the task started in the constructor so callers can await the background _Init
        /// before relying on what it sets up.
        /// </summary>
        public virtual Task Initialization { [MethodImpl(MethodImplOptions.NoInlining)] get => _initialization; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateMeterDialogViewModel()
        {
            // The task starts before the pipelines below are wired, so _Init runs concurrently
            // with the rest of the constructor on a thread-pool thread; CancellationToken.None
            // means it cannot be cancelled before it starts.
            _initialization = Task.Run(_Init,
                CancellationToken.None);
            // Path.GetFileName keeps only the last segment, so "C:\fw\m.uruz" becomes "m.uruz"; a
            // null path gives a null name.
            _updateFileName = this.WhenAnyValue(x => x.UpdateFilePath).Select(System.IO.Path.GetFileName).ToProperty(this, x => x.UpdateFileName);
            // WhenAnyValue emits once at subscription, so the button starts disabled (false &&
            // !false is false) and becomes enabled only for a valid file with no direction
            // problem, e.g. valid true and invalid false give true.
            _updateEnabled = this.WhenAnyValue(x => x.ValidUpdateFile, x => x.InvalidDirection, (valid, invalid) => valid && !invalid).ToProperty(this, x => x.UpdateEnabled);
            // Mirrors Title, which the MeterVM setter fills in.
            _updateHeader = this.WhenAnyValue(x => x.Title).ToProperty(this, x => x.UpdateHeader);
            // Shown at their starting values: nothing here reports the upload's progress, its stage or its result.
            _showAllFilesDownloaded = _fromToVersionVisible = _showOptionsCheckbox = _showIntEtCheckbox = _showUpdateAllCheckbox = _unbundleProgressVisibility
                = _isUpdateView = _isWaitingView = _isResultView = ObservableAsPropertyHelper<bool>.Default();
            // Default() holds default(T), so these strings start as null, the progress bars below
            // as 0 and the speeds as 0.0.
            _updateProgressMessage = _unbundleProgressMessage = _resultMessage = _updateMeterButtonContent = ObservableAsPropertyHelper<string>.Default();
            _updateProgressBar = _unbundleProgressBar = ObservableAsPropertyHelper<int>.Default();
            _updateProgressSpeed = _unbundleProgressSpeed = ObservableAsPropertyHelper<double>.Default();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so initialization and the derived
        /// properties are set up before the meter is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateMeterDialogViewModel(IMeterViewModel mvm)
            : this()
        {
            // Writes the field directly rather than going through the MeterVM setter, so no title
            // is built and no checkbox subscriptions are created by this constructor.
            _meterVM = mvm;
        }

        /// <summary>
        /// Assigned once in the constructor and read through Initialization.
        /// </summary>
        private readonly Task _initialization;

        private readonly ObservableAsPropertyHelper<string> _updateHeader;
        public string UpdateHeader => _updateHeader.Value;

        private readonly ObservableAsPropertyHelper<string> _updateFileName;
        public string UpdateFileName => _updateFileName.Value;

        private readonly ObservableAsPropertyHelper<bool> _showAllFilesDownloaded;
        public bool ShowAllFilesDownloaded => _showAllFilesDownloaded.Value;

        private readonly ObservableAsPropertyHelper<bool> _fromToVersionVisible;
        public bool FromToVersionVisible => _fromToVersionVisible.Value;

        /** BooleanValue */

        private readonly ObservableAsPropertyHelper<bool> _showOptionsCheckbox;
        public bool ShowOptionsCheckbox => _showOptionsCheckbox.Value;

        private readonly ObservableAsPropertyHelper<bool> _showIntEtCheckbox;
        public bool ShowIntEtCheckbox => _showIntEtCheckbox.Value;

        private readonly ObservableAsPropertyHelper<bool> _showUpdateAllCheckbox;
        public bool ShowUpdateAllCheckbox => _showUpdateAllCheckbox.Value;

        private readonly ObservableAsPropertyHelper<bool> _updateEnabled;
        public bool UpdateEnabled => _updateEnabled.Value;

        /** NumberOrOtherValue */

        private readonly ObservableAsPropertyHelper<string> _updateProgressMessage;
        public string UpdateProgressMessage => _updateProgressMessage.Value;

        private readonly ObservableAsPropertyHelper<int> _updateProgressBar;
        public int UpdateProgressBar => _updateProgressBar.Value;

        private readonly ObservableAsPropertyHelper<double> _updateProgressSpeed;
        public double UpdateProgressSpeed => _updateProgressSpeed.Value;

        private readonly ObservableAsPropertyHelper<int> _unbundleProgressBar;
        public int UnbundleProgressBar => _unbundleProgressBar.Value;

        private readonly ObservableAsPropertyHelper<double> _unbundleProgressSpeed;
        public double UnbundleProgressSpeed => _unbundleProgressSpeed.Value;

        private readonly ObservableAsPropertyHelper<bool> _unbundleProgressVisibility;
        public bool UnbundleProgressVisibility => _unbundleProgressVisibility.Value;

        private readonly ObservableAsPropertyHelper<string> _unbundleProgressMessage;
        public string UnbundleProgressMessage => _unbundleProgressMessage.Value;

        /** StringValue */

        private readonly ObservableAsPropertyHelper<string> _resultMessage;
        public string ResultMessage => _resultMessage.Value;

        /** StageView */

        private readonly ObservableAsPropertyHelper<bool> _isUpdateView;
        public bool IsUpdateView => _isUpdateView.Value;

        private readonly ObservableAsPropertyHelper<bool> _isWaitingView;
        public bool IsWaitingView => _isWaitingView.Value;

        private readonly ObservableAsPropertyHelper<bool> _isResultView;
        public bool IsResultView => _isResultView.Value;

        /// <summary>
        /// Holds the current meter; the MeterVM setter uses a non-null value here as the signal
        /// that earlier subscriptions may need disposing.
        /// </summary>
        private IMeterViewModel _meterVM;
        /// <summary>
        /// Owns the four checkbox subscriptions made for the current meter; replaced wholesale each
        /// time MeterVM is assigned.
        /// </summary>
        private CompositeDisposable _disposables;
        public IMeterViewModel MeterVM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // On the first assignment through the setter there is nothing to dispose; after
                // the meter-taking constructor _disposables is still null, which the ?. call
                // tolerates.
                if (_meterVM != null)
                    _disposables?.Dispose();
                _meterVM = value;
                // With a null MeterModel both ?. parts yield null, which interpolation prints as
                // empty text, leaving only the header text, the space and the colon.
                var title =
                    $"{_meterVM.MeterModel?.ModelName.Humanize()} {_meterVM.HeaderText}: " +
                    $"{_meterVM.MeterModel?.FirmwareVersion}";
                Title = title;
                // Each subscription reads the backing field after a property change, then runs
                // that box's command; Execute is only a cold observable in ReactiveUI, so the
                // trailing Subscribe is what runs the command body.
                _disposables = new CompositeDisposable
                {
                    this.Changed.Where(e => e.PropertyName == nameof(IsFirmwareChecked))
                        .Select(e => _isFirmwareChecked)
                        .Subscribe(y =>
                        {
                            // y was read from the same field just before, so one of the two
                            // branches matches unless the field changed between the two reads; the
                            // command therefore runs on a tick and on an untick alike.
                            if (y && _isFirmwareChecked)
                                FirmwareCheckedCommand.Execute(Unit.Default).Subscribe();
                            if (!y && !_isFirmwareChecked)
                                FirmwareCheckedCommand.Execute(Unit.Default).Subscribe();
                        }),
                    this.Changed.Where(e => e.PropertyName == nameof(IsOptionsChecked))
                        .Select(e => _isOptionsChecked)
                        .Subscribe(y =>
                        {
                            if (y && _isOptionsChecked)
                                OptionsCheckedCommand.Execute(Unit.Default).Subscribe();
                            if (!y && !_isOptionsChecked)
                                OptionsCheckedCommand.Execute(Unit.Default).Subscribe();
                        }),
                    this.Changed.Where(e => e.PropertyName == nameof(IsIntEtChecked))
                        .Select(e => _isIntEtChecked)
                        .Subscribe(y =>
                        {
                            if (y && _isIntEtChecked)
                                IntEtCheckedCommand.Execute(Unit.Default).Subscribe();
                            if (!y && !_isIntEtChecked)
                                IntEtCheckedCommand.Execute(Unit.Default).Subscribe();
                        }),
                    this.Changed.Where(e => e.PropertyName == nameof(IsUpdateAllChecked))
                        .Select(e => _isUpdateAllChecked)
                        .Subscribe(y =>
                        {
                            // Running this command sets IsFirmwareChecked, IsOptionsChecked and
                            // IsIntEtChecked, which in turn fire the other three subscriptions in
                            // this set.
                            if (y && _isUpdateAllChecked)
                                UpdateAllCheckedCommand.Execute(Unit.Default).Subscribe();
                            if (!y && !_isUpdateAllChecked)
                                UpdateAllCheckedCommand.Execute(Unit.Default).Subscribe();
                        })
                };
            }
        }

        private string _title;
        /// <summary>
        /// RaiseAndSetIfChanged only raises a change when the value differs, so re-assigning the
        /// same title does not re-emit UpdateHeader.
        /// </summary>
        public string Title { get => _title; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _title, value); }

        private bool _isFirmwareChecked;
        private bool _isOptionsChecked;
        private bool _isIntEtChecked;
        private bool _isUpdateAllChecked;
        /// <summary>
        /// The checkbox backing fields are read directly by the MeterVM subscriptions and the
        /// commands; setting the same value again raises nothing and so runs no command.
        /// </summary>
        public bool IsFirmwareChecked { get => _isFirmwareChecked; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _isFirmwareChecked, value); }
        /// <summary>
        /// Only a setter: the value is consumed through _isOptionsChecked.
        /// </summary>
        public bool IsOptionsChecked { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _isOptionsChecked, value); }
        public bool IsIntEtChecked { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _isIntEtChecked, value); }
        public bool IsUpdateAllChecked { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _isUpdateAllChecked, value); }

        private string _chooseFileButtonContent;
        /// <summary>
        /// Write-only; the value is kept in the field and only the change notification reaches
        /// bindings.
        /// </summary>
        public string ChooseFileButtonContent { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _chooseFileButtonContent, value); }
        private readonly ObservableAsPropertyHelper<string> _updateMeterButtonContent;
        public string UpdateMeterButtonContent => _updateMeterButtonContent.Value;

        private string _fromToVersionString;
        /// <summary>
        /// The stored text is what FirmwareCheckedCommand and its siblings pass to
        /// ConfirmUpdateDirection.
        /// </summary>
        public string FromToVersionString { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _fromToVersionString, value); }

        private string _lastUpdateFilePath;
        private string _updateFilePath;
        /// <summary>
        /// Its field becomes the starting folder of the file picker when not null.
        /// </summary>
        public string LastUpdateFilePath { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _lastUpdateFilePath, value); }
        /// <summary>
        /// Setting this feeds UpdateFileName through the pipeline wired in the constructor.
        /// </summary>
        public string UpdateFilePath { get => _updateFilePath; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _updateFilePath, value); }

        private bool _validUpdateFile;
        private bool _invalidDirection;
        /// <summary>
        /// Both flags feed UpdateEnabled; InvalidDirection also decides whether a checked box asks
        /// ConfirmUpdateDirection.
        /// </summary>
        public bool ValidUpdateFile { get => _validUpdateFile; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _validUpdateFile, value); }
        public bool InvalidDirection { get => _invalidDirection; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _invalidDirection, value); }

        private bool _canShowFirmwareUpdate;
        private bool _canShowOptionsUpdate;
        private bool _canShowIntEtUpdate;
        /// <summary>
        /// CanShow values are what ResetMultiSelectColumn overwrites from the CanDo values.
        /// </summary>
        public bool CanShowFirmwareUpdate { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _canShowFirmwareUpdate, value); }
        public bool CanShowOptionsUpdate { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _canShowOptionsUpdate, value); }
        public bool CanShowIntEtUpdate { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _canShowIntEtUpdate, value); }

        private bool _canDoFirmwareUpdate;
        private bool _canDoOptionsUpdate;
        private bool _canDoIntEtUpdate;
        /// <summary>
        /// CanDo values are the source that ResetMultiSelectColumn copies into the CanShow
        /// properties.
        /// </summary>
        public bool CanDoFirmwareUpdate { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _canDoFirmwareUpdate, value); }
        public bool CanDoOptionsUpdate { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _canDoOptionsUpdate, value); }
        public bool CanDoIntEtUpdate { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _canDoIntEtUpdate, value); }

        /// <summary>
        /// Copies each CanDo flag into its CanShow property; because it goes through the setters, a
        /// change notification is raised only for flags whose value actually differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetMultiSelectColumn()
        {
            CanShowFirmwareUpdate = _canDoFirmwareUpdate;
            CanShowOptionsUpdate = _canDoOptionsUpdate;
            CanShowIntEtUpdate = _canDoIntEtUpdate;
        }

        private IObservable<bool> _canUpdateMeter;
        /// <summary>
        /// Replacing the gate disposes the current update command and builds a new one bound to it;
        /// that command maps the confirmation to Unit without storing it in Result.
        /// </summary>
        public virtual IObservable<bool> CanUpdateMeter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _canUpdateMeter = value;
                _updateMeterCommand?.Dispose();
                // The getter of UpdateMeterCommand later builds another command from
                // _canUpdateMeter, so the gate set here carries over to it.
                _updateMeterCommand = ReactiveCommand.CreateFromObservable(() =>
                {
                    return ConfirmUpdateMeter.Handle(Unit.Default)
                        .Select(x => Unit.Default);
                }, value);
            }
        }

        /// <summary>
        /// Stays null until UpdateMeterCommand receives an answer from ConfirmUpdateMeter.
        /// </summary>
        private bool? _result;
        private bool _isModal;
        private bool _isCancelHandled;
        /// <summary>
        /// Called by the cancel and close commands without a null check, so RequestClose must be
        /// assigned before either runs.
        /// </summary>
        private Action _requestClose;
        public bool? Result { get => _result; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _result, value); }
        public bool IsModal { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _isModal, value); }
        public bool IsCancelHandled { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _isCancelHandled, value); }
        public Action RequestClose { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _requestClose, value); }

        private UpdateType _lastUpdateType;
        private string _lastFirmwareFilePath;
        private string _lastOptionsFilePath;
        private string _lastIntEtFilePath;
        /// <summary>
        /// Write-only record of the last update; these setters only store the values and raise
        /// change notifications.
        /// </summary>
        public UpdateType LastUpdateType { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _lastUpdateType, value); }
        public string LastFirmwareFilePath { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _lastFirmwareFilePath, value); }
        public string LastOptionsFilePath { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _lastOptionsFilePath, value); }
        public string LastIntEtFilePath { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _lastIntEtFilePath, value); }

        private bool _updateSuccess;
        /// <summary>
        /// Write-only; nothing here reads _updateSuccess.
        /// </summary>
        public bool UpdateSuccess { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _updateSuccess, value); }

        //Command Section

        private bool _validateAfterActivated;

        /// <summary>
        /// Both close paths dispose this source and reset it to null, so a second dispose through
        /// ?. does nothing.
        /// </summary>
        private System.Threading.CancellationTokenSource _ctsUpload;

        /// <summary>
        /// Lives on the view model rather than in a command, so it survives the getter rebuilding
        /// the command on each read.
        /// </summary>
        private int _activatedCount;

        private ReactiveCommand<Unit, Unit> _validateAfterActivatedCommand;

        public ReactiveCommand<Unit, Unit> ValidateAfterActivatedCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Each read builds a new command; only the first execution across all of them sees
                // a count of 0 and performs the reset, e.g. counts 0, 1, 2 mean only the first
                // call resets.
                _validateAfterActivatedCommand = ReactiveCommand.Create(() =>
                {
                    if (_activatedCount++ == 0)
                    {
                        _validateAfterActivated = true;
                        // The CanShow flags are restored from the CanDo flags before _Reset(true)
                        // runs.
                        ResetMultiSelectColumn();
                        _Reset(true);
                    }
                }, outputScheduler: RxApp.MainThreadScheduler
                );
                return _validateAfterActivatedCommand;
            }
        }

        private ReactiveCommand<Unit, Unit> _firmwareCheckedCommand;

        public ReactiveCommand<Unit, Unit> FirmwareCheckedCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Built anew on every read, so each caller of Execute gets its own instance;
                // commands run their output on the main thread scheduler.
                _firmwareCheckedCommand = ReactiveCommand.Create(() =>
                {
                    if (_isFirmwareChecked)
                    {
                        // Prompts only for a ticked box while the file's version direction is
                        // flagged; the bool the handler returns is mapped to Unit and not stored,
                        // and Subscribe is what starts the interaction.
                        if (_invalidDirection)
                            ConfirmUpdateDirection.Handle(_fromToVersionString)
                                .Select(b => Unit.Default)
                                .Subscribe();
                    }
                }, outputScheduler: RxApp.MainThreadScheduler
                );
                return _firmwareCheckedCommand;
            }
        }

        private ReactiveCommand<Unit, Unit> _optionsCheckedCommand;

        public ReactiveCommand<Unit, Unit> OptionsCheckedCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                _optionsCheckedCommand = ReactiveCommand.Create(() =>
                {
                    if (_isOptionsChecked)
                    {
                        // Same rule as the firmware box: ticking with an invalid direction asks
                        // the user to confirm, passing the from-to version text.
                        if (_invalidDirection)
                            ConfirmUpdateDirection.Handle(_fromToVersionString)
                                .Select(b => Unit.Default)
                                .Subscribe();
                    }
                }, outputScheduler: RxApp.MainThreadScheduler
                );
                return _optionsCheckedCommand;
            }
        }

        private ReactiveCommand<Unit, Unit> _intEtCheckedCommand;

        public ReactiveCommand<Unit, Unit> IntEtCheckedCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                _intEtCheckedCommand = ReactiveCommand.Create(() =>
                {
                    if (_isIntEtChecked)
                    {
                        // Same prompt as for the other boxes, reached when the IntEt box is ticked
                        // while the direction is flagged.
                        if (_invalidDirection)
                            ConfirmUpdateDirection.Handle(_fromToVersionString)
                                .Select(b => Unit.Default)
                                .Subscribe();
                    }
                }, outputScheduler: RxApp.MainThreadScheduler
                );
                return _intEtCheckedCommand;
            }
        }

        private ReactiveCommand<Unit, Unit> _chooseUpdateFileCommand;

        public ReactiveCommand<Unit, Unit> ChooseUpdateFileCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                _chooseUpdateFileCommand = ReactiveCommand.Create(() =>
                {
                    // https://github.com/AvaloniaUI/Avalonia/issues/1104
                    String homedir;
                    // Windows keeps the home folder split into a drive and a path, which are
                    // concatenated, e.g. "C:" and "\Users\x" give "C:\Users\x"; elsewhere HOME is
                    // used.
                    if (OperatingSystem.IsWindows())
                    {
                        homedir = Environment.GetEnvironmentVariable("HOMEDRIVE") +
                                  Environment.GetEnvironmentVariable("HOMEPATH");
                    }
                    else
                    {
                        homedir = Environment.GetEnvironmentVariable("HOME");
                    }

                    // The filter is a run of name|patterns pairs; the first pair lists every
                    // extension and the rest group them per tool, with the non-Windows CommSoft
                    // group also accepting .ldfw.
                    OpenFileDialogViewModel ofvm
                        = new OpenFileDialogViewModel
                        {
                            FileFilter = "All|*.uruz,*.ldfw,*.alz,*.ino.hex,*.hex,*.dfuse|" +
                                     (OperatingSystem.IsWindows()
                                         ? "CommSoft |*.uruz|AlphaScan |*.alszip|Arduino |*.ino.hex;*.hex|DfuSe |*.dfuse"
                                         : "CommSoft |*.uruz;*.ldfw|AlphaScan |*.alszip|Arduino |*.ino.hex;*.hex|DfuSe |*.dfuse"),
                            InitialDirectory = _lastUpdateFilePath ?? homedir,
                            Title = MessageDialogViewModel.Translate("Select the update file"),
                            Multiselect = false
                        }; // Update file selection

                    // Only a true dialog result continues; null folder or file names become empty
                    // strings, so "C:\fw" and "m.uruz" combine to "C:\fw\m.uruz", which then
                    // drives UpdateFileName.
                    ofvm.ShowDialogAsync().ToObservable().Where(output => output == true)
                            .Do(output => UpdateFilePath = System.IO.Path.Combine(ofvm.SelectedPathFilename ?? "", ofvm.SelectedFilename ?? ""))
                        .Select(output => { return Unit.Default; })
                        .Subscribe();
                }, outputScheduler: RxApp.MainThreadScheduler
                );
                return _chooseUpdateFileCommand;
            }
        }

        private ReactiveCommand<Unit, Unit> _updateAllCheckedCommand;

        public ReactiveCommand<Unit, Unit> UpdateAllCheckedCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Update-all drives the firmware box and clears the options and IntEt boxes; each
                // setter that changes a value fires the matching MeterVM subscription and its
                // command.
                _updateAllCheckedCommand = ReactiveCommand.Create(() =>
                {
                    IsFirmwareChecked = _isUpdateAllChecked;
                    IsOptionsChecked = false;
                    IsIntEtChecked = false;
                }, outputScheduler: RxApp.MainThreadScheduler
                );
                return _updateAllCheckedCommand;
            }
        }

        private ReactiveCommand<Unit, Unit> _updateMeterCommand;

        public ReactiveCommand<Unit, Unit> UpdateMeterCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null _canUpdateMeter leaves the command always executable; otherwise it
                // follows the gate's latest value.
                _updateMeterCommand = ReactiveCommand.CreateFromObservable(() =>
                {
                    // The answer of the confirmation is stored in Result before the command emits
                    // Unit.
                    return ConfirmUpdateMeter.Handle(Unit.Default)
                        .Select(x => { Result = x; return Unit.Default; });
                }, _canUpdateMeter);
                return _updateMeterCommand;
            }
        }

        /// <summary>
        /// Releases the upload token source without cancelling it and leaves the field null for the
        /// next upload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelUploadCleanup()
        {
            _ctsUpload?.Dispose();
            _ctsUpload = null;
        }

        private ReactiveCommand<Unit, Unit> _cancelUploadCommand;

        public ReactiveCommand<Unit, Unit> CancelUploadCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                _cancelUploadCommand = ReactiveCommand.Create(() =>
                {
                    // Cancel runs before Dispose, because cancelling an already disposed source
                    // throws ObjectDisposedException.
                    _ctsUpload?.Cancel();
                    _ctsUpload?.Dispose();
                    _ctsUpload = null;
                    IsModal = false;
                    // The dialog is made non-modal before it is asked to close.
                    _requestClose();
                }, outputScheduler: RxApp.MainThreadScheduler
                );
                return _cancelUploadCommand;
            }
        }

        private ReactiveCommand<Unit, Unit> _closeCommand;

        public ReactiveCommand<Unit, Unit> CloseCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                _closeCommand = ReactiveCommand.Create(() =>
                {
                    // Unlike cancel, closing disposes the token source without cancelling it and
                    // marks the cancel as handled.
                    _ctsUpload?.Dispose();
                    _ctsUpload = null;
                    IsModal = false;
                    IsCancelHandled = true;
                    _requestClose();
                }, outputScheduler: RxApp.MainThreadScheduler);
                return _closeCommand;
            }
        }

        private Interaction<string, bool> _confirmUpdateDirection;
        private Interaction<string, bool> _confirmUpdateStopsMeter;
        private Interaction<string, bool> _confirmUpdateDfuMeter;

        /// <summary>
        /// The getters return the fields as they are; ReactiveUI's Handle throws when no handler is
        /// registered for an interaction.
        /// </summary>
        public Interaction<string, bool> ConfirmUpdateDirection { [MethodImpl(MethodImplOptions.NoInlining)] get => _confirmUpdateDirection; }

        public Interaction<string, bool> ConfirmUpdateStopsMeter { [MethodImpl(MethodImplOptions.NoInlining)] get => _confirmUpdateStopsMeter; }
        public Interaction<string, bool> ConfirmUpdateDfuMeter { [MethodImpl(MethodImplOptions.NoInlining)] get => _confirmUpdateDfuMeter; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Sets the flag once; repeated calls leave it unchanged.
            if (!_isDisposed)
            {
                _isDisposed = true;
            }
        }

        private bool _isDisposed;

        /// <summary>
        /// Write-only; setting it raises a change notification for IsDisposed and stores the value
        /// in the same flag that Dispose checks.
        /// </summary>
        public bool IsDisposed { [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _isDisposed, value); }
    }
}
