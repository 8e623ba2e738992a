using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using ReactiveUI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Dynamic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reactive.Disposables;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Base;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.ObviRa.Utilities;
using BrireTo.SDK.MimeMex;
using BrireTo.SDK.TelvoTec.Interface;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.ViewModels.Dialogs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NeoSmart.AsyncLock;
using BrireTo.SDK.VelveDor.Utilities;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class DevicePanelViewModel : ReactiveObservableBase, IDeviceContainer, IShowMessage
    {
        readonly Task _initialization;

        private CompositeDisposable _disposables;
        private IConnectionService _connectionService;
        private IModelFactory _modelFactory;
        private ushort _directIoPort;
        private readonly IOwnMeterCollection _meterCollection;
        private PushSettingsDialogViewModel _pushSettingsToAllDlgVM;
        private List<ProjectEntry> _projectList;
        private AsyncLock _lock;
        private bool _needBackupTabHeaderList;
        private Dictionary<int, IMeterViewModel> _oldVMs;
        private bool _isActivated;
        private bool _isSleeping;
        private bool _isDisposed;

        #region properties

        private ObservableCollection<CollectionTabViewModel> _tabHeaderList;
        public ObservableCollection<CollectionTabViewModel> TabHeaderList
        {
            get => _tabHeaderList;
            set => SetProperty(ref _tabHeaderList, value);
        }
        private ObservableCollection<ITabViewModel> _flatTabHeaderList;
        public ObservableCollection<ITabViewModel> FlatTabHeaderList
        {
            get => _flatTabHeaderList;
            set => SetProperty(ref _flatTabHeaderList, value);
        }
        private ObservableCollection<KnownMeterEntry> _copyOfHiddenMeterList;
        public ObservableCollection<KnownMeterEntry> CopyOfHiddenMeterList
        {
            get => _copyOfHiddenMeterList;
            set => SetProperty(ref _copyOfHiddenMeterList, value);
        }
        private IList<UpdateMeter> _updatingMeters;
        public IList<UpdateMeter> UpdatingMeters
        {
            get => _updatingMeters;
            set => SetProperty(ref _updatingMeters, value);
        }
        private bool _scrollArrowsVisible;
        public bool ScrollArrowsVisible
        {
            get => _scrollArrowsVisible;
            set => SetProperty(ref _scrollArrowsVisible, value);
        }
        private ObservableObject _meterViewContext;
        public ObservableObject MeterViewContext
        {
            get => _meterViewContext;
            set => SetProperty(ref _meterViewContext, value);
        }
        private ITabViewModel _selectedDevice;
        public ITabViewModel SelectedDevice
        {
            get => _selectedDevice;
            set => SetProperty(ref _selectedDevice, value);
        }
        private bool _isBusy;
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }
        private int _statusInterval;
        public int StatusInterval
        {
            get => _statusInterval;
            set => SetProperty(ref _statusInterval, value);
        }
        private bool _isMultiSelectColumnVisible;
        public bool IsMultiSelectColumnVisible
        {
            get => _isMultiSelectColumnVisible;
            set => SetProperty(ref _isMultiSelectColumnVisible, value);
        }
        private MeterType _multiSelectMeterType;
        public MeterType MultiSelectMeterType
        {
            get => _multiSelectMeterType;
            set => SetProperty(ref _multiSelectMeterType, value);
        }
        private MultiSelectEvent _multiSelectEvent;
        public MultiSelectEvent MultiSelectEvent
        {
            get => _multiSelectEvent;
            set => SetProperty(ref _multiSelectEvent, value);
        }
        private string _multiSelectFirmwareFile;
        public string MultiSelectFirmwareFile
        {
            get => _multiSelectFirmwareFile;
            set => SetProperty(ref _multiSelectFirmwareFile, value);
        }
        private string _multiSelectCurrentFirmwareVersion;
        public string MultiSelectCurrentFirmwareVersion
        {
            get => _multiSelectCurrentFirmwareVersion;
            set => SetProperty(ref _multiSelectCurrentFirmwareVersion, value);
        }
        private string _multiSelectPreparedFirmwareFile;
        public string MultiSelectPreparedFirmwareFile
        {
            get => _multiSelectPreparedFirmwareFile;
            set => SetProperty(ref _multiSelectPreparedFirmwareFile, value);
        }
        private bool _isMultiSelectPreparedFileReady;
        public bool IsMultiSelectPreparedFileReady
        {
            get => _isMultiSelectPreparedFileReady;
            set => SetProperty(ref _isMultiSelectPreparedFileReady, value);
        }
        private IList<string> _zipArchiveFileList;
        public IList<string> ZipArchiveFileList
        {
            get => _zipArchiveFileList;
            set => SetProperty(ref _zipArchiveFileList, value);
        }
        private bool _isStatusUpdateAllowed;
        public bool IsStatusUpdateAllowed
        {
            get => _isStatusUpdateAllowed;
            set => SetProperty(ref _isStatusUpdateAllowed, value);
        }
        private IPersistenceManager _options;
        public IPersistenceManager Options
        {
            get => _options;
        }
        private DownloadEvent _autoDownloadDefault;
        public DownloadEvent AutoDownloadDefault
        {
            get => _autoDownloadDefault;
            set => SetProperty(ref _autoDownloadDefault, value);
        }
        private object _syncLock;
        public object SyncLock
        {
            get => this._syncLock;
            private set => SetProperty(ref this._syncLock, value);
        }
        private INavigationService _navigationService;
        public INavigationService NavigationService
        {
            get => _navigationService;
            set => SetProperty(ref _navigationService, value);
        }

        public IUpdateManagerFactory UpdaterFactory
        {
            get; set;
        }
        private List<IMeterViewModel> _changeList;
        public List<IMeterViewModel> ChangeList
        {
            get => _changeList;
            set => SetProperty(ref _changeList, value);
        }
        private string _lastDfuFilePath;
        public string LastDfuFilePath
        {
            get => _lastDfuFilePath;
            set => SetProperty(ref _lastDfuFilePath, value);
        }
        private bool _dfuModeUpdateInProgress;
        public bool DfuModeUpdateInProgress
        {
            get => _dfuModeUpdateInProgress;
            set => SetProperty(ref _dfuModeUpdateInProgress, value);
        }
        private bool _isWindowsOS;
        public bool IsWindowsOS
        {
            get => _isWindowsOS;
            set => SetProperty(ref _isWindowsOS, value);
        }
        private KnownMeterReader _deviceSource;
        public KnownMeterReader DeviceSource
        {
            get => _deviceSource;
            set => SetProperty(ref _deviceSource, value);
        }
        private ILDDataStore _projectSource;
        public ILDDataStore ProjectSource
        {
            get => _projectSource;
            set => SetProperty(ref _projectSource, value);
        }
        private Dictionary<int, IMeterViewModel> _viewModelDictionary;
        public Dictionary<int, IMeterViewModel> ViewModelDictionary
        {
            get => _viewModelDictionary;
            set => SetProperty(ref _viewModelDictionary, value);
        }
        private IAutomatedDownloadManager _downloadManager;
        public IAutomatedDownloadManager DownloadManager
        {
            get => _downloadManager;
            set => SetProperty(ref _downloadManager, value);
        }
        private LogType _logFile;
        public LogType LogFile
        {
            get => _logFile;
            set => SetProperty(ref _logFile, value);
        }
        private RelayCommand _refreshCommand;
        public RelayCommand RefreshCommand
        {
            get => _refreshCommand;
            private set => _refreshCommand = value;
        }
        #region commands

        private RelayCommand<ProjectTabViewModel> _removeProjectCommand;

        /// <summary>
        /// Gets the RemoveProjectCommand.
        /// </summary>
        public RelayCommand<ProjectTabViewModel> RemoveProjectCommand => _removeProjectCommand ?? (_removeProjectCommand = new RelayCommand<ProjectTabViewModel>(RemoveProject));
        private RelayCommand<CollectionTabViewModel> _sortAscendingCommand;

        /// <summary>
        /// Gets the SortAscendingCommand.
        /// </summary>
        public RelayCommand<CollectionTabViewModel> SortAscendingCommand => _sortAscendingCommand ?? (_sortAscendingCommand = new RelayCommand<CollectionTabViewModel>(SortAscendingMeters));
        private RelayCommand<CollectionTabViewModel> _sortDescendingCommand;

        /// <summary>
        /// Gets the SortDescendingCommand.
        /// </summary>
        public RelayCommand<CollectionTabViewModel> SortDescendingCommand => _sortDescendingCommand ?? (_sortDescendingCommand = new RelayCommand<CollectionTabViewModel>(SortDescendingMeters));

        private RelayCommand<CollectionTabViewModel> _addNewMeterDlgCommand;

        /// <summary>
        /// Gets the AddNewMeterDlgCommand.
        /// </summary>
        public RelayCommand<CollectionTabViewModel> AddNewMeterDlgCommand => _addNewMeterDlgCommand ?? (_addNewMeterDlgCommand = new RelayCommand<CollectionTabViewModel>(AddNewMeterDialog));

        private RelayCommand<MeterViewModelBase> _modifyMeterConnectionDlgCommand;

        /// <summary>
        /// Gets the ModifyMeterConnectionDlgCommand.
        /// </summary>
        public RelayCommand<MeterViewModelBase> ModifyMeterConnectionDlgCommand => _modifyMeterConnectionDlgCommand ?? (_modifyMeterConnectionDlgCommand = new RelayCommand<MeterViewModelBase>(ModifyMeterConnectionDialog, vm => vm is M831CMeterViewModel));

        private RelayCommand<CollectionTabViewModel> _addNewProjectDlgCommand;

        /// <summary>
        /// Gets the AddNewProjectDlgCommand.
        /// </summary>
        public RelayCommand<CollectionTabViewModel> AddNewProjectDlgCommand => _addNewProjectDlgCommand ?? (_addNewProjectDlgCommand = new RelayCommand<CollectionTabViewModel>(AddNewProjectDialog));

        private RelayCommand _unhideMeterDlgCommand;

        /// <summary>
        /// Gets the UnhideMeterDlgCommand.
        /// </summary>
        public RelayCommand UnhideMeterDlgCommand => _unhideMeterDlgCommand ?? (_unhideMeterDlgCommand = new RelayCommand(UnhideMeterDialog));

        private RelayCommand<object> _renameCommand;

        /// <summary>
        /// Gets the RenameCommand.
        /// </summary>
        public RelayCommand<object> RenameCommand => _renameCommand ?? (_renameCommand = new RelayCommand<object>(Rename));

        private RelayCommand<bool> _textBoxLostFocusCommand;
        /// <summary>
        /// Gets the TextBoxLostFocusCommand
        /// </summary>
        public RelayCommand<bool> TextBoxLostFocusCommand => _textBoxLostFocusCommand ?? (_textBoxLostFocusCommand = new RelayCommand<bool>(TextBoxLostFocus));

        private RelayCommand<string> _textBoxLostFocusCommandMobile;
        /// <summary>
        /// Gets the TextBoxLostFocusCommandMobile
        /// </summary>
        public RelayCommand<string> TextBoxLostFocusCommandMobile => _textBoxLostFocusCommandMobile ?? (_textBoxLostFocusCommandMobile = new RelayCommand<string>(TextBoxLostFocus));

        private RelayCommand<TabViewModelBase> _toggleAutoDownloadCommand;

        /// <summary>
        /// Gets the ToggleAutoDownloadCommand.
        /// </summary>
        public RelayCommand<TabViewModelBase> ToggleAutoDownloadCommand => _toggleAutoDownloadCommand ?? (_toggleAutoDownloadCommand = new RelayCommand<TabViewModelBase>(ToggleAutoDownload));

        private RelayCommand<MeterViewModelBase> _hideMeterCommand;

        /// <summary>
        /// Gets the HideMeterCommand.
        /// </summary>
        public RelayCommand<MeterViewModelBase> HideMeterCommand => _hideMeterCommand ?? (_hideMeterCommand = new RelayCommand<MeterViewModelBase>(HideMeter));

        private RelayCommand<MeterViewModelBase> _forgetMeterCommand;

        /// <summary>
        /// Gets the ForgetMeterCommand.
        /// </summary>
        public RelayCommand<MeterViewModelBase> ForgetMeterCommand => _forgetMeterCommand ?? (_forgetMeterCommand = new RelayCommand<MeterViewModelBase>(ForgetMeter));

        private RelayCommand<MeterViewModelBase> _pushSettingsCommand;

        /// <summary>
        /// Gets the PushSettingsCommand.
        /// </summary>
        public RelayCommand<MeterViewModelBase> PushSettingsCommand => _pushSettingsCommand ?? (_pushSettingsCommand = new RelayCommand<MeterViewModelBase>(ShowPushSettingsDialog));

        #endregion

        #region observables

        private ReactiveCommand<string, IList<string>> GetFilesFromZipArchiveCommand;
        private ReactiveCommand<(IList<string>, string), string> GetFullOrPatchUpdateFileCommand;

        private Interaction<string, bool> _confirmUpdateDirection = new Interaction<string, bool>();
        public Interaction<string, bool> ConfirmUpdateDirection { get => _confirmUpdateDirection; }

        private Interaction<string, bool> _confirmUpdateStopsMeter = new Interaction<string, bool>();
        public Interaction<string, bool> ConfirmUpdateStopsMeter { get => _confirmUpdateStopsMeter; }

        private Interaction<string, bool> _confirmPTBUpdate = new Interaction<string, bool>();
        public Interaction<string, bool> ConfirmPTBUpdate { get => _confirmPTBUpdate; }

        private Interaction<string, bool> _confirmUpdateDfuMeter = new Interaction<string, bool>();
        public Interaction<string, bool> ConfirmUpdateDfuMeter { get => _confirmUpdateDfuMeter; }

        private Interaction<string, bool> _displayMessageNoResponse = new Interaction<string, bool>();
        public Interaction<string, bool> DisplayMessageNoResponse { get => _displayMessageNoResponse; }

        /// <inheritdoc />
        public bool OnlyActiveMode
        {
            set { }
        }

        public Task Initialization {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get => _initialization;
        }

        #endregion

        #endregion

        #region constructor/destructor
        /// <summary>
        /// Initializes a new instance of the <see cref="DevicePanelViewModel"/> class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public DevicePanelViewModel(SimpleIoc container, ushort directIoPort = 2508, IOwnMeterCollection meterCollection = null)
        {
            MessengerInstance.Register<WakeUpMsg>(this, OnWakeUp);
            MessengerInstance.Register<SleepMsg>(this, OnSleep);
            System.Threading.Interlocked.Increment(ref GlobalCounter.DDVMCount);

            if (meterCollection == null)
            {
                if (container == null)
                    throw new ArgumentNullException(nameof(container));
                _meterCollection = container.GetInstance<IOwnMeterCollection>();
            }
            else
            {
                _meterCollection = meterCollection;
            }

            this._directIoPort = directIoPort == 0 ? (ushort)2508 : directIoPort;

            this.TabHeaderList = new ObservableCollection<CollectionTabViewModel>();
            this.FlatTabHeaderList = new ObservableCollection<ITabViewModel>();
            this._changeList = new List<IMeterViewModel>();
            this.CopyOfHiddenMeterList = new ObservableCollection<KnownMeterEntry>();
            _updatingMeters = new List<UpdateMeter>();
            ScrollArrowsVisible = false;
            MeterViewContext = null;
            this.IsBusy = false;
            this.StatusInterval = MeterStatus.DefaultStatusInterval;
            this.IsMultiSelectColumnVisible = false;
            this.MultiSelectMeterType = MeterType.Unspecified;
            this.MultiSelectEvent = MultiSelectEvent.Start;
            ZipArchiveFileList = new List<string>();
            this.UpdaterFactory = UpdateManagerFactory.OurInstance;
            this.IsStatusUpdateAllowed = true;
            GetFilesFromZipArchiveCommand = ReactiveCommand.CreateFromTask<string, IList<string>>(GetFilesFromZip);
            GetFullOrPatchUpdateFileCommand = ReactiveCommand.CreateFromTask<(IList<string>, string), string>(searchFile => GetFullFileFromList(searchFile.Item1, searchFile.Item2));
            this.WhenAnyValue(x => x.MultiSelectFirmwareFile).Subscribe(package => _ = PrepareMultiSelectFirmwareAsync(package));
            this._pushSettingsToAllDlgVM = new PushSettingsDialogViewModel(MultiSelectMeterType) {
                ScheduleTime = DateTime.UtcNow.AddMinutes(GlobalVariables.ScheduleUpdate.Minimum),
                ScheduleMinimum = GlobalVariables.ScheduleUpdate.Minimum,
                ScheduleMaximum = GlobalVariables.ScheduleUpdate.Maximum,
                ScheduleUpdateOffset = GlobalVariables.ScheduleUpdate.Minimum
            };

            if (meterCollection == null)
            {
                _options = container.GetInstance<IPersistenceManager>();

                _connectionService = container.GetInstance<IConnectionService>();
                _downloadManager = container.GetInstance<IAutomatedDownloadManager>();
                DownloadManager.Options = _options;
                if (_downloadManager == null)
                {
                    throw new InvalidOperationException("AutomatedDownloadManager instance is null. Please use the container to register IAutomatedDownloadManager.");
                }

                _modelFactory = container.GetInstance<IModelFactory>();

                if (_modelFactory == null)
                {
                    throw new InvalidOperationException("ModelFactory instance is null. Please pass the container to the constructor. If you have already done this then use the container to register IModelFactory.");
                }
                _connectionService.DisonnectAll();
            }
            else
            {
                _projectList = new List<ProjectEntry>();
            }
            _initialization = PrepareSetup();

            _lock = new AsyncLock();
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void _connectionService_DuplicateFound(object sender, DuplicateResolutionEventArgs e) {
            var (origEntry, origParent) = await _meterCollection.GetKnownMeterEntryAndParentFromMasterListAsync(e.Original.Nickname);
            var (duplicate, dupParent) = await _meterCollection.GetKnownMeterEntryAndParentFromMasterListAsync(e.Duplicate.Nickname);

            var dlgVM = new MessageDialogViewModel(LanguageExtension.HandleDuplicate, "", TextResourcesKey.VerifyDuplicateDevice);
            dlgVM.ReplaceDialogContent(LanguageExtension.BtnName, duplicate.Name);
            dlgVM.ReplaceDialogContent(LanguageExtension.BtnHost, e.Original.ActiveHost + ":" + e.Original.ActivePort);
            dlgVM.ReplaceDialogContent(LanguageExtension.BtnConn, $"{e.Duplicate.ActiveHost}: {e.Duplicate.ActivePort}");
            dlgVM.ReplaceDialogContent(LanguageExtension.DlgIgnoreOK, "Ignore");
            dlgVM.ReplaceDialogContent(LanguageExtension.DlgReplace, "Replace");

            Task dialogTask;
            if ((LDMessageBoxResult)await DialogService.ShowMessage(
                    dlgVM,
                    true,
                    null,
                    (LDMessageBoxResult.first, dlgVM.TranslateOrDefault(LanguageExtension.DlgIgnoreOK, new ExpandoObject())),
                    (LDMessageBoxResult.second, dlgVM.TranslateOrDefault(LanguageExtension.DlgReplace, new ExpandoObject()))
                    ) == LDMessageBoxResult.first)
            {
                _connectionService.RemoveResolved(e.Duplicate);

                switch (duplicate)
                {
                    case MeterViewModelBase mvm:
                        {
                            await CloseMeterForm(mvm);

                            if (origParent.Id == origEntry.Id)
                            {
                                mvm.Id = duplicate.Id;
                                duplicate.Id = origParent.Id;
                            }

                            await dupParent.MovingItemInto(-1, mvm, true);
                            break;
                        }
                    case ProjectTabViewModel _:
                        {
                            if (origParent.Id == origEntry.Id)
                                (origParent.Id, duplicate.Id) = (duplicate.Id, origParent.Id);
                            break;
                        }
                }

                (duplicate.Name, origEntry.Name) = (origEntry.Name, duplicate.Name);

                dialogTask = _meterCollection.RemoveEntryAsync(duplicate.Id, false).ContinueWith(async (t) =>
                {
                    if (t.Result)
                    {
                        var pairs = await _meterCollection.AllNonInGroupsKnownMetersAsync();
                        HiddenMeterList = new ObservableCollection<KnownMeterEntry>(pairs.Select(p => p.Item1));

                        await Disposables.CheckIfDisposed();

                        UnhideMeterDlgCommand.RaiseCanExecuteChanged();
                    }
                });

            }
            else
            {
                dialogTask = _connectionService.ResolveAgainstService(e.Duplicate, e.Original, true, new System.Threading.CancellationTokenSource().Token).ContinueWith((t) =>
                {
                    if (!t.Result)
                        _connectionService.RemoveResolved(e.Duplicate);
                });
            }

            await await Task.WhenAny(dialogTask, Task.Delay(2000)).ConfigureAwait(false);

            EnforceDuplicateConstraints();

        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void ExpandToNode (ITabViewModel node) {
            var col = node as CollectionTabViewModel;
            do {
                col.IsExpanded = true;
            }
            while ((col = col.Parent as CollectionTabViewModel) != null);
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void _connectionService_Discovered(object sender, KnownMeterEntry e) {
            var (entry, parent) = await _meterCollection.GetKnownMeterEntryAndParentFromMasterListAsync(e.Nickname);
            if (parent.Id == 0) {
                var item = TabHeaderList.SelectMany(t => t.MeterChildren).CaseWhereType<M831CMeterViewModel>().Where(m => m.Name == entry.Name).FirstOrDefault();
                if (item != null)
                    item.HasPairingWarning = item.NameChanged;


                FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().Where(m => m.Name == entry.Name).ToList().ForEach(m => m.HasPairingWarning = m.NameChanged);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void _connectionService_Resolved(object sender, KnownMeterEntry e) {
            var item = FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().Where(m => e.ActivePort > 0 ? m.Port == e.ActivePort : false).FirstOrDefault() ?? FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().Where(m => m.Name == e.Nickname).FirstOrDefault();
            if (item != null) {
                item.HasPairingAlert = true;
            }
        }

        private async void _downloadManager_DownloadProgress (object sender, JObject json) {
            var array = json["history"] as JArray;
            if (array == null || !array.HasValues) return;
            IEnumerable<int> ids = array.Children().Select(o => o["id"].ToObject<int>()).Distinct();
            foreach (int id in ids) {
                #if DEBUG
                System.Diagnostics.Debug.WriteLine($"{nameof(_downloadManager_DownloadProgress)} sync lock: ({nameof(DevicePanelViewModel)}): obtained asynchronously at {DateTime.Now.Ticks}");
                #endif
                using (await _lock.LockAsync()) {
                    var mvm = await FindMvmById(id);

                    #if DEBUG
                    System.Diagnostics.Debug.WriteLine($"{nameof(_downloadManager_DownloadProgress)} sync lock: ({nameof(DevicePanelViewModel)}): dispose scheduled asynchronously at {DateTime.Now.Ticks}");
                    #endif
                    ViewModelDictionary.TryGetValue(id, out var oldVM);

                    if (mvm != null && oldVM == null) {
                        mvm.SelectionState = mvm.SelectionState;
                        mvm.DownloadState = mvm.DownloadState;
                        mvm.CurrentState = CommunicationState.Checking;
                    }
                    else {
                        var entry = _connectionService.KnownMeters.Where(k => k.Value.M831MeterModel != null).Select(k => k.Value).CaseWhereType<KnownMeterEntry>().First(m => m.Id == id);
                        mvm = await CreateMvmFromEntryAsync(entry);
                    }

                    mvm.CurrentState = CommunicationState.Updating;
                }
            }
            await Task.Delay(2000);
            using (await _lock.LockAsync()) {
                foreach (int id in ids) {
                    await _connectionService.StartServices(id);
                }
            }
        }

        #endregion

        #region event handlers

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void _options_OptionsChanged( object sender, OptionChangeType e )
        {
            await Initialization.ConfigureAwait(false);
            using (SyncLock.Lock()) {
                if (e.Match(OptionChangeType.MultiThreadedReorganizing, OptionChangeType.MultiThreadedReorganizingAfter,
                    OptionChangeType.MajorReorganizing)) {
                    OnPropertyChanged("IsFlatView");
                }
                else {
                    UpdateTimedControlUIs();
                }
            }
        }
        #endregion

        #region public methods

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void BackupTabHeaderList()
        {
            this._oldVMs = new Dictionary<int, IMeterViewModel>(ViewModelDictionary);
            _needBackupTabHeaderList = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearSelectedDevice()
        {
            if (!IsBusy || this.SelectedDevice is IMeterViewModel mvm && mvm.CurrentState == CommunicationState.Activating)
            {
                HandleSelectedDevice(null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void HideMeter(IMeterViewModel mvm)
        {
            HandleSellectedMeterChange(mvm);
            SetHideMeter(mvm.Id, true);
            _connectionService.RemoveSelected(mvm.Id);
            _downloadManager.AddToDownloadListForAutoDelete(mvm.Id, false);

            RemoveFromTabHeaderList(mvm);
            HiddenMeterList = new ObservableCollection<KnownMeterEntry>(ViewModelDictionary.Where(m => m.Value.isHidden).Select(m => _connectionService.KnownMeters.ContainsKey(m.Value.Id) ? _connectionService.KnownMeters[m.Value.Id] : _connectionService.GetKnownMeterEntryById(m.Value.Id)));
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateTCPSettings(int id, string host, ushort port, bool? secure, bool fixedSite)
        {
            var meterVM = this.TabHeaderList.SelectMany(t => t.MeterChildren).CaseWhereType<M831CMeterViewModel>().SingleOrDefault(t => t.Id == id);
            switch (meterVM)
            {
                case null:
                    return;
                default:
                    if (meterVM.CurrentState == CommunicationState.Activating || meterVM.CurrentState == CommunicationState.Active)
                        HandleSellectedMeterChange(meterVM);

                    if (meterVM.UpdateSecureNeededForTcp && secure == null)
                        secure = meterVM.TunnelSecure;

                    var connectionAggregator = ConnectionAggregator.OurInstance;
                    var udpConnection = connectionAggregator.GetConnectionById(id, ConnectionAggregator.ConnectionFilter.MOBILE_OR_UDP, true);
                    var tryConn = ConnectionBuilder.OurInstance.GetInstance()
                    .UseCredentials(udpConnection.UserName, udpConnection.Password)
                    .UseSerialNumber($"{id}")
                    .UseFixedTcp(fixedSite)
                    .UseHost(host).UsePort(port)
                    .UseUrl(host.SanitizeInternetAddressNoProtocol()).UseSecure(secure);

                    if (tryConn.Security == Security.SslRequired && meterVM.RootCAState == SSLCertState.None)
                    {
                        InvokeOnMainThread(async () =>
                        {
                            var dialogVM = new MessageDialogViewModel(meterVM.Name, "", TextResourcesKey.UnknownSSLMsg);
                            var ret = await DialogService.ShowMessage(dialogVM, true, null, (LDMessageBoxResult.ok, dialogVM.TranslateOrDefault(LanguageExtension.DlgConnectOK, new ExpandoObject())), (LDMessageBoxResult.cancel, dialogVM.TranslateOrDefault(LanguageExtension.DlgAllowBox, new ExpandoObject())));
                            CheckCertState(tryConn, meterVM.Id, ret == LDMessageBoxResult.cancel);
                        });
                    }

                    bool certCheck;
                    if (meterVM.RootCAState == SSLCertState.None && !(certCheck = meterVM.GetCertState(tryConn)))
                    {
                        meterVM.RootCAState = certCheck ? SSLCertState.Installed : SSLCertState.None;
                        if (!certCheck)
                            UpdateLogFile("Update SSL Certificate");
                    }

                    var newMethod = EncryptionExtension.Instance.GetEncryptionResource(connectionAggregator.GetConnectionById(id, ConnectionAggregator.ConnectionFilter.MOBILE_OR_UDP));


                    connectionAggregator.GetConnectionById(id, ConnectionAggregator.ConnectionFilter.MOBILE_OR_UDP).CloneFrom(tryConn);
                    meterVM.Connection.CloneFrom(tryConn);
                    if (newMethod != null)
                    {
                        meterVM.Secure = Connection.GetSecurity(newMethod);
                        meterVM.TunnelSecure = Connection.SecurityToBool(meterVM.Secure);
                        tryConn.UpdateCachedMethod(newMethod);
                    }
                    var model = meterVM.MeterModel;

                    // This is in case the MeterModel isn't smart enough to have figured out the tunnel situation
                    if (model.Password != tryConn.Password || model.UserName != tryConn.UserName
                        || model.Connection.BaseUrl != tryConn.Url
                        || model.Connection.IsSecure != Connection.SecurityToBool(tryConn.Security).GetValueOrDefault()
                        || model.Connection.Port != tryConn.Port)
                    {
                        model.Credentials(tryConn.UserName, tryConn.Password);
                        model.Connection.Host = tryConn.Host;
                        model.Connection.Port = tryConn.Port;
                        model.Connection.BaseUrl = tryConn.Url;
                        model.Connection.IsSecure = Connection.SecurityToBool(tryConn.Security).GetValueOrDefault();
                        udpConnection.CloneFrom(tryConn);
                        meterVM.GetSetMethod(tryConn.CachedTransport);
                    }

                    if (secure == null)
                    {
                        if (meterVM.UpdateSecureNeededForTcp)
                            meterVM.UpdateSecureNeededForTcp = false;
                    }
                    else
                    {
                        meterVM.Secure = Connection.BoolToSecurity(secure);
                        meterVM.TunnelSecure = secure;
                        meterVM.UpdateSecureNeededForTcp = false;
                    }

                    HandleSelectedDevice(meterVM);

                    UpdateProjectEntry(meterVM.Parent as ProjectTabViewModel);
                    connectionAggregator.InvokeDuplicates();
                    break;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveMeter(ITabViewModel sourceVm, ITabViewModel targetVm) 
        {
            Debug.WriteLine($"Moving {sourceVm.Name} into {targetVm.Name}");
            var sourceTVM = (from c in FlatTabHeaderList.CaseWhereType<CollectionTabViewModel>() where c.MeterChildren.Contains(sourceVm) select c).Distinct();
            var targetTVM = (from c in FlatTabHeaderList.CaseWhereType<CollectionTabViewModel>() where c.MeterChildren.Contains(targetVm) select c).Distinct();
            if (targetVm.GetType() == typeof(ProjectTabViewModel)) {
                int index = TabHeaderList.IndexOf(targetTVM.First());
                targetTVM = from p in TabHeaderList where p.Id == (targetVm as ProjectTabViewModel).ParentId select p;
                MoveMeter(sourceVm, targetTVM.First(), index);
            }
            else
                MoveMeter(sourceVm, targetTVM.First());
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveProject (IProjectViewModel sourceVm, ITabViewModel targetVm, bool insideIfPossible) {
            Debug.WriteLine($"Moving {sourceVm.Name} into {targetVm.Name}");
            var col = (from data in FlatTabHeaderList
                       where data.GetType() == typeof(CollectionTabViewModel) && (data as CollectionTabViewModel).MeterChildren.Contains(sourceVm)
                       select (CollectionTabViewModel)data).Distinct().First();

            int indexToMove = col.MeterChildren.IndexOf(sourceVm);
            if (indexToMove == -1)
                return;
            int indexToTarget;
            if (targetVm.GetType() == typeof(ProjectTabViewModel)) {
                CollectionTabViewModel tvm = (from data in TabHeaderList
                                              where data.GetType() == typeof(CollectionTabViewModel) && (data as CollectionTabViewModel).Id == (targetVm as ProjectTabViewModel).ParentId
                                              select (CollectionTabViewModel)data).Distinct().FirstOrDefault();

                indexToTarget = tvm.MeterChildren.IndexOf(targetVm);
                AreConsecutive(tvm.MeterChildren, sourceVm, targetVm);
            }
            else {
                int numberNotBB = targetVm.MeterChildren.Where(i => i as IDeviceBB == null).Count();
                indexToTarget = targetVm.MeterChildren.Count - numberNotBB;
                if(indexToTarget < 0)                    
                    indexToTarget = targetVm.MeterChildren.Count;
                insideIfPossible = true;
            }
            if (insideIfPossible == false) {
                switch (indexToTarget - indexToMove) {
                    case -1:
                        indexToTarget++;
                        break;
                    case 1:
                        indexToTarget--;
                        break;
                    default:
                        break;
                }
            }
            var idx1TempObj = targetVm.MeterChildren.Where(i => i as IDeviceBE != null);
            int idx1Temp = 0;

            if(idx1TempObj != null)
                idx1Temp = targetVm.MeterChildren.IndexOf( idx1TempObj.LastOrDefault() );

            var idx2TempObj = targetVm.MeterChildren.Where(i => i as IDeviceBB != null);
            int idx2Temp = 0;

            if(idx2TempObj != null)
                idx2Temp = targetVm.MeterChildren.IndexOf( idx2TempObj.FirstOrDefault() );

            var idxEnd            = targetVm.MeterChildren.Count;
            if(idx1Temp > 0 && idx2Temp > 0) {
                idxEnd = Math.Min(idx1Temp, idx2Temp) + 1;
            }
            else
                if (idx1Temp > 0)
                idxEnd = idx1Temp + 1;
            else
                if(idx2Temp > 0)
                idxEnd = idx2Temp + 1;                

            if (targetVm.GetType() == typeof(CollectionTabViewModel) && indexToTarget >= idxEnd - 1) {
                indexToTarget = idxEnd - 2;
                if(indexToTarget < 0)
                    indexToTarget = 0;
            }

            col.MeterChildren.Move(indexToMove, indexToTarget);
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void RenameProject(ProjectTabViewModel project, string newName)
        {
            long projId = project.Id;
            var task = UpdateProjectName(project.ParentId, projId, newName);
            project.Name = newName;

            if (newName != TextResourcesKey.New)
            {
                task.ContinueWith(t => AskAndDeleteProjectFilesAndFolders(LocalPath.DevicePanelStateBackupFolder + newName))
                    .ContinueWith(t => InvokeOnMainThread(() => ProjectSaveDialog(project.ParentId, null)), TaskContinuationOptions.OnlyOnRanToCompletion);
            }
            else
            {
                InvokeOnMainThread(() => ShowUserMessage(newName, TextResourcesKey.InvalidProjectName, LDMessageBoxImage.Warning));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void RenameDevice(int id, string newName)
        {
            CollectionTabViewModel collectionTab;
            MeterViewModelBase meter;
            if (FindVmById(id, out collectionTab, out meter))
            {
                int locationInCollection = collectionTab.MeterChildren.IndexOf(meter);
                if (locationInCollection >= 0)
                    meter = collectionTab.RenameMeter(locationInCollection, newName);
            }
            else
            {
                return;
            }
            _connectionService.ChangeKnownMeterName(id, newName);
            UpdateDeviceName(id, newName);
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void AskAndDeleteProjectFilesAndFolders(string path)
        {
            if (Directory.Exists(path))
            {
                var dirInfo = new DirectoryInfo(path);
                var files = dirInfo.GetFiles(FilenameExtension.PanelStatus, SearchOption.AllDirectories);
                var dirs = dirInfo.GetDirectories("*", SearchOption.AllDirectories);

                var dlgVM = new MessageDialogViewModel(files.Length.ToString(), dirs.Length.ToString(), TextResourcesKey.BackupDataFoundDialogMessage, TextResourcesKey.BackupDataFoundDialogMessage2);

                if (await DialogService.ShowMessage(dlgVM, true, null, (LDMessageBoxResult.first, dlgVM.TranslateOrDefault(LanguageExtension.BtnYes, new ExpandoObject())), (LDMessageBoxResult.second, dlgVM.TranslateOrDefault(LanguageExtension.BtnNo, new ExpandoObject()))) == LDMessageBoxResult.first)
                {
                    foreach (var file in files)
                    {
                        file.Delete();
                    }
                    foreach (var dir in dirs)
                    {
                        if (Directory.Exists(dir.FullName))
                            dir.Delete(true);
                    }
                    if (!Directory.EnumerateFileSystemEntries(path).Any())
                    {
                        Directory.Delete(path);
                    }
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleSelectedDevice(ITabViewModel device)
        {
            var deviceAsVM = device as IMeterViewModel;

            if (deviceAsVM != null)
            {
                UpdateLogFile(string.Format("Device {0} Selected", device.Name));

                _connectionService.InsertSelectedDevice((IMeterViewModel)device);
                SelectedDevice = device;
                OnPropertyChanged("ViewModelDictionary");
            }
            else
            {
                _connectionService.ClearSelectedDevices();
                SelectedDevice = null;
                MeterViewContext = null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDoStatusUpdates(bool allowed)
        {
            IsStatusUpdateAllowed = allowed;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void SendCloseMeterTab(IMeterViewModel mvm, bool quietly = false)
        {
            HandleSellectedMeterChange(mvm, quietly);
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public async void UpdateProjectEntry(ProjectTabViewModel project)
        {
            if (project == null)
                return;

            var projects = await _meterCollection.GetProjectsFromMasterListAsync();
            var entry = projects.FirstOrDefault(p => p.Id == project.Id);
            entry.IsChecked = project.IsChecked;
            entry.IsHidden = project.IsHidden;
            entry.IsExpanded = project.IsExpanded;
            entry.CurrentCheckableState = project._currentCheckableState;
            entry.Name = project.Name;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void _connectionService_ConnectionChange(object sender, ConnectionAggregationEventArgs e)
        {
            if (IsDisposed)
                return;

            await Initialization;

            if (IsDisposed)
                return;

            await Task.Run( () => {
                IMeterViewModel updateVM = null;

                using (SyncLock.Lock()) {
                    switch (e.ServiceType) {
                        case ServiceType.MeterDestroy:
                            {
                                var connection = e.Connection;
                                ProjectSource.KnownMeters.TryRemove(connection.Id, out _);

                                var distinctTVMs = FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().Where(m => m.Id == connection.Id).Distinct().ToArray();
                                foreach (var mvm in distinctTVMs) {

                                    CleanUpVmEntity(mvm);

                                    var parentTVMs = from c in FlatTabHeaderList.CaseWhereType<CollectionTabViewModel>()
                                                     where c.MeterChildren.Contains(mvm)
                                                     select c;

                                    foreach (CollectionTabViewModel parentTab in parentTVMs.Distinct()) {
                                        if (parentTab.Type == MeterType.BluetoothBridge &&
                                            !parentTab.MeterChildren.Any(i => i != mvm
                                                && i.Type != MeterType.BluetoothBridge
                                                ))
                                            break;

                                        var index = parentTab.RemoveMeter(mvm);
                                        if (!parentTab.MeterChildren.Any(m => !(m is BlankTabViewModel)))
                                        {
                                            parentTab.InsertItem(new BlankTabViewModel(parentTab), index);
                                        }

                                        if (FlatTabHeaderList.Contains(mvm))
                                            FlatTabHeaderList.Remove(mvm);
                                    }
                                }

                                _connectionService.KnownMeters.TryRemove(connection.Id, out _);

                                var matched = _connectionService.Connections.Where(c => c.Id == e.Connection.Id).Concat(_connectionService.Connections.Where(c => c.Host == e.Connection.Host));
                                var toRemove = matched.Where(m => m != null && m.ConnectionType != (m.MeterModel?.Connection?.ConnectionType ?? ConnectionType.None)).ToArray();
                                foreach (var removal in toRemove)
                                {
                                    _connectionService.RemoveSelected(removal.Id); // we remove the current one to avoid keeping the index from a different transport in the cache
                                    _connectionService.Connections.Remove(removal);
                                }

                                break;
                            }
                        case ServiceType.Delete:
                            {
                                var connection = e.Connection;
                                ProjectSource.KnownMeters.TryRemove(connection.Id, out _);
                                updateVM = FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().Where(m => m.Id == e.Connection.Id).FirstOrDefault();

                                ViewModelDictionary.Remove(e.Connection.Id, out IMeterViewModel oldVM);

                                if (oldVM != null) {
                                    if( oldVM.Parent is ProjectTabViewModel project )
                                        ForceReconnection(project);
                                }

                                _connectionService.KnownMeters.TryRemove(connection.Id, out _);
                                _connectionService.Connections.Remove(e.Connection);

                                updateVM = updateVM ?? oldVM.CastTo<MeterViewModelBase, object>(v => null);


                                if (updateVM != null) {
                                    updateVM.BatteryStrength = null;
                                    updateVM.MeterDead = true; // To disable properties
                                    updateVM.IsConnectBtnEnabled = _connectionService.Connections.Any(c => c.Id == e.Connection.Id);
                                }
                                break;
                            }
                        default:
                            {
                                updateVM = UpdateViewModelConfig( e.Connection, e.ServiceType.HasFlag( ServiceType.M831C ), null);
                                break;
                            }
                    }
                }

                if (updateVM != null && e.Connection.MeterModel != null )
                    updateVM.MeterModel = updateVM.MeterModel.Clone(e.Connection.MeterModel);


            });

        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void CleanUpVmEntity(IMeterViewModel oldVM) {

            if (oldVM.Parent is ProjectTabViewModel project)
                ForceReconnection(project);

            oldVM.Dispose();
            // Node still in TabHeaderList?
            if (!((CollectionTabViewModel)oldVM.Parent).MeterChildren.Contains(oldVM))
            {
                var tempVM = ((CollectionTabViewModel)oldVM.Parent).MeterChildren.Where(m => m.Id == oldVM.Id).FirstOrDefault();
                Debug.Assert(tempVM == null);
            }
            if (((CollectionTabViewModel)oldVM.Parent).MeterChildren.Contains(oldVM))
                ((CollectionTabViewModel)oldVM.Parent).MeterChildren.Remove(oldVM);

            var oldTabInFlat = FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().Where(m => m.Id == oldVM.Id).FirstOrDefault();
            // Node still in FlatTabHeaderList?
            while (oldTabInFlat != null) {
                Debug.Assert(oldTabInFlat == null);

                FlatTabHeaderList.Remove(oldTabInFlat);
                oldTabInFlat = FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().Where(m => m.Id == oldVM.Id).FirstOrDefault();
            }

            oldTabInFlat = FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().Where(m => m.Id == oldVM.Id).FirstOrDefault();
            Debug.Assert(oldTabInFlat == null);
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveFromTabHeaderList(IMeterViewModel mvm)
        {
            var tabWithMatchId = from svm in TabHeaderList
                                 where svm.Id == mvm.ParentId
                                 select svm;

            var matches = new HashSet<MeterViewModelBase>(tabWithMatchId.SelectMany(tab => tab.MeterChildren.CaseWhereType<MeterViewModelBase>()).Where(m => m.Id == mvm.Id))
                                                        .Concat( FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().Where(m => m.Id == mvm.Id) ).ToList();

            foreach( var match in matches ) {
                tabWithMatchId.First().RemoveMeter(match);
                if ( FlatTabHeaderList.Contains(match) ) {
                    FlatTabHeaderList.Remove(match);
                }
            }

        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void ProcessMessage(MessagePayload payload)
        {
            await Initialization.ConfigureAwait(false);

            using (SyncLock.Lock()){
                switch (payload?.Messages.Where(c => c.isChecked == true).FirstOrDefault()?.Message)
                {
                    case MultiSelectEvent.Start:
                        IsMultiSelectColumnVisible = true;
                        MultiSelectFirmwareFile = String.Empty;
                        IsMultiSelectPreparedFileReady = false;
                        MultiSelectCurrentFirmwareVersion = String.Empty;
                        MultiSelectMeterType = MeterType.Unspecified;
                        ZipArchiveFileList.Clear();
                        break;
                    case MultiSelectEvent.Selected:
                        ResetMultiSelectColumn(payload.Event);
                        var listOfMeters = new List<string>();
                        GetListOfSelectedMeters(listOfMeters);
                        if (listOfMeters.Count > 0)
                            Payload = new MessagePayload(listOfMeters);
                        ChangeList = listOfMeters.Select(meter => TabHeaderList.SelectMany(dev => dev.MeterChildren).CaseWhereType<IMeterViewModel>().Where(mod => mod.MeterModel?.SerialNumber == meter).FirstOrDefault()?.Parent).Where(value => value != null).DistinctBy(value => value.Name).CaseWhereType<IMeterViewModel>().ToList();
                        break;
                    case MultiSelectEvent.Deselected:
                        ResetMultiSelectColumn(payload.Event);
                        break;
                    case MultiSelectEvent.Update: // this is when the update button is pressed
                        if (ZipArchiveFileList.Any() && ZipArchiveFileList.Count == ChangeList.Count)
                        {
                            using (var iter = ZipArchiveFileList.GetEnumerator())
                            {
                                foreach(var mvm in ChangeList) {
                                    iter.MoveNext();
                                    var fileName = iter.Current;

                                    mvm.MultiSelectFirmwareFile = fileName;
                                    mvm.MultiSelectPreparedFirmwareFile = MultiSelectPreparedFirmwareFile;
                                    ((Action)(async () => await SendUpdateContinueUpdate(mvm, 3)))();
                                }
                            }
                        }
                        break;
                    case MultiSelectEvent.Exit:
                        IsMultiSelectColumnVisible = false;
                        ChangeList.Clear();
                        break;
                    default:
                        break;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetMultiSelectColumn(MultiSelectEvent eventType)
        {
            MultiSelectFirmwareFile = String.Empty;
            IsMultiSelectPreparedFileReady = false;
            MultiSelectCurrentFirmwareVersion = String.Empty;
            ZipArchiveFileList.Clear();

            if ( eventType == MultiSelectEvent.Selected )
            {
                var selected = (Payload.Messages.OfType<MoreInfoMessage>()
                    .Where(c => c.isChecked == true).Select(c => c.MeterType));
                MultiSelectMeterType = selected.Any() && selected.All(
                    value => value == selected.FirstOrDefault())
                    ? selected.FirstOrDefault() : MeterType.Unspecified;
            }
            else if ( eventType == MultiSelectEvent.Deselected )
            {
                var selected = (Payload.Messages.OfType<MoreInfoMessage>()
                    .Where(c => c.isChecked).Select(c => c.MeterType));
                if ( selected.Any() )
                  MultiSelectMeterType = selected.Any() && selected.All(
                    value => value == selected.FirstOrDefault())
                    ? selected.FirstOrDefault() : MeterType.Unspecified;
                else
                    MultiSelectMeterType = Payload.Messages.OfType<MoreInfoMessage>()
                    .Where(c => !c.isChecked).Select(c => c.MeterType).Any()
                    ? Payload.Messages.OfType<MoreInfoMessage>()
                    .Where(c => !c.isChecked).Select(c => c.MeterType).Any() ? MeterType.Unspecified
                    : Payload.Messages.OfType<MoreInfoMessage>()
                    .Where(c => !c.isChecked).Select(c => c.MeterType).FirstOrDefault()
                    : MeterType.Unspecified;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void GetListOfSelectedMeters(List<string> listOfMeters)
        {
            if (Payload != null) {
                foreach (var item in Payload.Messages.CaseWhereType<MoreInfoMessage>().Where(m => m.isChecked)) {
                    listOfMeters.Add(item.SerialNumber);
                }
            }
            else
            {
                if(ChangeList != null){
                    foreach (var item in ChangeList) {
                        listOfMeters.Add(item.Id.ToString());
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveTabItemTo(int end, int start)
        {
            var mvmList = TabHeaderList[start].MeterChildren.CaseWhereType<IMeterViewModel>().Where(m => !(m is IDeviceBE || m is BlankTabViewModel));
            List<IMeterViewModel> mvms = mvmList is List<IMeterViewModel> list ? list : mvmList.ToList();
            foreach (var mvm in mvms)
            {
                FlatTabHeaderList.Remove(mvm);
            }

            var tab = TabHeaderList.SelectMany(t => t.MeterChildren).CaseWhereType<ProjectTabViewModel>().FirstOrDefault(p => p.Id == TabHeaderList[start].Id);
            var col = TabHeaderList[start];

            ObservableCollection<CollectionTabViewModel> headerGroup;
            if (col.Type == MeterType.BluetoothBridge) {
                headerGroup = TabHeaderList;
            }
            else if (tab != null) {
                headerGroup = GetProjectHeadersById((tab.ParentId));
                col = headerGroup.Where(h => h.Id == tab.ParentId).FirstOrDefault();
            }
            else {
                headerGroup = TabHeaderList;
            }

            int skipIndex = 0;
            for (; headerGroup.Count > skipIndex && (headerGroup[skipIndex].Type == MeterType.BluetoothBridge || headerGroup[skipIndex].Id >= 0); skipIndex++) {
            }

            if (end < skipIndex)
                end = skipIndex;

            TabHeaderList.Move(start, end);

            if (col != null)
            {
                var tabBB = col.MeterChildren.Where(m => m as IDeviceBB != null).FirstOrDefault();
                int endIndex = tabBB == null ? col.MeterChildren.Count() : col.MeterChildren.IndexOf(tabBB);

                int before = col.MeterChildren.Count;

                var listTemp = mvmList.ToList();
                int insertAt = tab == null ? 0 : col.MeterChildren.IndexOf( tab )+1;
                for(int i = listTemp.Count-1; i >= 0; i--) {
                    if(col.MeterChildren.Contains(listTemp[i]))
                       col.MeterChildren.Move(col.MeterChildren.IndexOf(listTemp[i]), insertAt);
                    else {
                        if (listTemp[i] is IDeviceBB t)
                            col.MeterChildren.Insert(insertAt, t.Clone());
                        else {
                            col.MeterChildren.Insert(insertAt, listTemp[i] );
                            listTemp[i].Parent = col;
                        }
                    }
                }
                if (col.MeterChildren.Count != before) {
                    int now = col.MeterChildren.Count;
                    if (col.MeterChildren.Count != before + 1) {
                        if(col.MeterChildren.Where( p => p.Id == col.Id).Count() > 1)
                            Debug.WriteLine($"some wrong going on here with parent {start}: -> {end}");

                        endIndex = now - before;
                    }
                    
                    col.MeterChildren.RemoveAt(endIndex - 1);
                }
            }

            var childrenOut = TabHeaderList.SelectMany(header => header.MeterChildren.CaseWhereType<IMeterViewModel>().Where(m => !(m is IDeviceBE))).ToArray();                        
            FlatTabHeaderList = new ObservableCollection<ITabViewModel>(TabHeaderList.Concat<ITabViewModel>(childrenOut));
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void HideMeter(int index)
        {
            var removeMe = TabHeaderList[index] as IMeterViewModel;
            if (removeMe != null)
            {
                ExecuteSerialized(nameof(PurgeMeter), ()  => {
                    PurgeMeter(removeMe);
                    HandleSellectedMeterChange(removeMe);
                });
                _downloadManager.AddToDownloadListForAutoDelete(removeMe.Id, false);
                _connectionService.ResetDevice(removeMe);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateProjectList(CollectionTabViewModel collectionVM)
        {
            ProjectSource.SerializeEntriesAsync(collectionVM.Id == 0 ? DevicePanelViewModel.MasterProjectList : new List<ProjectEntry> { _meterCollection.CreateEntryFromCollection(collectionVM) });
        }
        #region IDisposable Implementation

        public bool IsDisposed
        {
            get => _isDisposed;
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set {
                System.Threading.Interlocked.Decrement(ref GlobalCounter.DDVMCount);
                var old = _isDisposed;
                if (SetProperty(ref _isDisposed, value) && old == false) {
                    GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Unregister(this);

                    MessengerInstance.Unregister(this);

                    NavigationService = null;
                    SelectedDevice = null;
                    MeterViewContext = null; // no meterView or else it will break the app when you leave the control
                    DeviceSource = null;
                    ProjectSource = null;
                    DownloadManager.Dispose();
                    DownloadManager = null;
                    LogFile = default;
                    MessengerInstance.Unregister<MultiSelectMsg>(this);

                    TabHeaderList.Clear();
                    FlatTabHeaderList.Clear();
                    Disposables?.Dispose();
                }
                Disposables = null;
            }
        }
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                IsDisposed = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void KnownMeterList_Changed(object sender, FileSystemEventArgs e)
        {
            var watcher = sender as FileSystemWatcher;
            watcher.EnableRaisingEvents = false;
            MessengerDebris.Instance.Reset();
            _connectionService.BuildKnownMeterModels(null).ContinueWith((t) => {
                InitializeUi();
                watcher.EnableRaisingEvents = true;
                watcher = null;
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void CollectAfterDisposal(CompositeDisposable d)
        {
            try 
            {
                await d.CheckIfDisposed();
                await Task.Yield();
                GC.Collect();
            }            
            catch(Exception) { }
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void DisconnectAllMeters() {
            _connectionService.DisonnectAll();
            GC.Collect();

        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyViewOptions() {
            if (Options.AreIgnoredDevicesHidden) {
               HiddenMeterList = new ObservableCollection<KnownMeterEntry>(_oldVMs.Where(m => m.Value.isHidden).Select(m => _oldVMs.Where(a => a.Key == m.Value.Id).Count() > 0 ? _oldVMs.Where(a => a.Key == m.Value.Id).First().Value : null).Where(res => res != null).Select(m => _connectionService.KnownMeters.ContainsKey(m.Id) ? _connectionService.KnownMeters[m.Id] : _connectionService.GetKnownMeterEntryById(m.Id)));
            }

            if ((!Options.AreProjectsExpanded.HasValue || Options.AreProjectsExpanded == false)) {
               MessengerInstance.Send(new CollapseAllTreeItemsMsg());
            }
            MessengerInstance.Register<MultiSelectMsg>(this, OnMultiSelect);
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMeterHidden(ITabViewModel tab)
        {
            CopyOfHiddenMeterList.Add(tab as KnownMeterEntry);
            UnhideMeterDlgCommand.RaiseCanExecuteChanged();
            SaveHiddenMeterEntriesAsync();
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void DeleteFlatProject(CollectionTabViewModel vm)
        {
            try
            {
                await ProjectSource.DeleteProject(vm.Id);
                FlatTabHeaderList.Remove(vm);
                TabHeaderList.Remove(vm);

                var children = vm.MeterChildren.CaseWhereType<MeterViewModelBase>();
                var selectedTVMs = from cm in children
                             where _connectionService.Selected.Contains((int)cm.Id)
                             select cm;
                foreach (var tab in selectedTVMs)
                {
                    _connectionService.ResetDevice(tab);
                }

                await SaveCommand( Commands.Flat);
            }
            catch (Exception)
            { }
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void DeleteNestedProject(CollectionTabViewModel vm)
        {
            try
            {
                if (await ProjectSource.DeleteProject(vm.Id)) {
                    FlatTabHeaderList.Remove(vm);
                    TabHeaderList.Remove(vm);
                    vm.Parent?.RemoveMeter(vm);
                    await _meterCollection.RemoveEntryAsync(vm.Id, true);

                    var children = vm.MeterChildren.CaseWhereType<MeterViewModelBase>();
                    var selectedTVMs = from cm in children
                                       where _connectionService.Selected.Contains((int)cm.Id)
                                       select cm;
                    foreach (var tab in selectedTVMs)
                    {
                        _connectionService.ResetDevice(tab);
                    }
                    await SaveCommand( Commands.Nested);
                }
            }
            catch (DirectoryNotFoundException) { }
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void AddNewProjectDialog(CollectionTabViewModel vm)
        {
            try
            {
                if (await CreateNewProject(vm.Id)) {

                    var index = await UpdateSubLocationHeaderAsync(vm);

                    await UpdateProjectLocationInMasterListAsync(vm);

                    await SaveCommand(Commands.Nested, vm.Id);
                    if (Options.ArePowerBridgeDevicesHidden) {
                        var children = vm.MeterChildren.CaseWhereType<MeterViewModelBase>();
                        var hiddenTVMs = from cm in children
                                            where _connectionService.KnownMeters.ContainsKey(cm.Id)
                                            select cm;
                        foreach (var tab in hiddenTVMs)
                        {
                            _connectionService.ResetDevice(tab);
                            tab.PropertyChanged += OnTabPropertyChanged;
                        }
                    }
                }
            }
            catch (DirectoryNotFoundException) { }
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void ModifyMeterConnectionDialog(MeterViewModelBase vm)
        {
            if (vm != null)
            {
                await CloseMeterForm(vm);

                var res = await DialogService.ShowMessage(new MessageDialogViewModel(string.Format("Edit {0} Connection", vm.Name), string.Format("Connection with URL: {0}:{1}", vm.Url, vm.Port), TextResourcesKey.EditDeviceMsg), true, null);

                switch (res)
                {
                    case LDMessageBoxResult.ok:
                        {
                            var mvm = await EditConnectionToDevice(vm.Parent, vm.Id);

                            if (mvm != null)
                            {
                                mvm.SelectionState = mvm.SelectionState;
                                mvm.DownloadState = mvm.DownloadState;
                                var id = GetIdFromSelection(mvm.SelectionState);
                                var downloadId = GetIdFromSelection(mvm.DownloadState);
                                var entry = _connectionService.KnownMeters.Where(k => k.Value.M831MeterModel != null).Select(k => k.Value).CaseWhereType<KnownMeterEntry>().First(m => m.Id == id);
                                mvm.MeterModel = (I831CMeterModel)await _modelFactory.CreateMeterImpl(entry.M831MeterModel.Connection);

                                mvm.CurrentState = CommunicationState.Updating;

                                await _connectionService.StartServices(id);

                                var index = mvm.Parent.RemoveMeter(vm);

                                await mvm.Parent.MovingItemInto(index, mvm, true);
                                FlatTabHeaderList[FlatTabHeaderList.IndexOf(vm)] = mvm;
                                if (downloadId == vm.Id)
                                    _downloadManager.UpdateStoredHistoryForMeter(vm.Id, mvm.Id);
                            }
                            else
                            {
                                _connectionService.StartServices(vm.Id);
                            }

                            InvokeOnMainThread(async () => HandleSelectedDevice(await FindMvmById(vm.Id)));
                            Options.SaveDebug();

                            break;
                        }
                    default:
                        InvokeOnMainThread(() => HandleSelectedDevice(vm));
                    break;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void UnhideMeterDialog()
        {
            var dlgVm = new UnhideMeterDialogViewModel(HiddenMeterList.ToList());
            try
            {
                if (await DialogService.ShowDialog(dlgVm, TextResourcesKey.UnhideMeters) ?? false)
                {
                    foreach (var entry in dlgVm.SelectedItems)
                    {
                        if (HiddenMeterList.Remove(entry))
                        {
                            SetHideMeter(entry.Id, false);

                            var meter = _connectionService.KnownMeters[entry.Id];
                            var newMvm = await CreateMvmFromEntryAsync(meter);
                            UnhideMesterViewModel(newMvm);
                            _connectionService.RemoveSelected(newMvm.Id);
                           HandleSelectedDevice(newMvm);
                            await SaveCommand( Commands.Nested);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"{nameof(UnhideMeterDialog)}: {ex}");
            }

            UnhideMeterDlgCommand.RaiseCanExecuteChanged();
            SaveHiddenMeterEntriesAsync();
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void RefreshMeter(MeterViewModelBase meter)
        {
            var previousState = meter.CurrentState;

            if (meter.SelectionState != SelectableState.Selected)      
                SendMakeMeterSelectable(meter, true);


            SetDoStatusUpdates(false);
            bool ok=true;
            await _connectionService.UpdateDeviceStatus((int)meter.Id, CommunicationState.Refreshing)
                .ContinueWith(async t =>
                {
                    if (t.Result)
                    {
                        OnPropertyChanged(nameof(ViewModelDictionary));

                        ok = await _connectionService.WaitForAsyncVariable(() => meter.CurrentState != CommunicationState.Refreshing, 30000);
                        if (!ok)
                        {
                            InvokeOnMainThread(async () => await DialogService.ShowMessage(new MessageDialogViewModel(meter.Name, TextResourcesKey.RefreshMsg), true, null));
                        }
                    }
                }).Unwrap();

            SetDoStatusUpdates(true);

            await Task.Delay(300);
            {
                SendMakeMeterSelectable(meter, false);
                ((IMeterViewModel)meter).CurrentState = previousState;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private async void ForgetMeter(MeterViewModelBase meter)
        {
            var dialogViewModel = new MessageDialogViewModel(meter.Name, TextResourcesKey.DestroyMeterMsg);
            var res = await DialogService.ShowMessage(dialogViewModel, true, null, (LDMessageBoxResult.first, dialogViewModel.TranslateOrDefault(LanguageExtension.DlgForgetOne, new ExpandoObject())), (LDMessageBoxResult.second, dialogViewModel.TranslateOrDefault(LanguageExtension.DlgForgetOneDB, new ExpandoObject())));

            switch (res)
            {
                case LDMessageBoxResult.cancel:
                    break;
                default:
                    SendMakeMeterInvisible(meter);
                    _connectionService.ResetDevice((IMeterViewModel)meter);
                    switch (res)
                    {
                        case LDMessageBoxResult.first:
                            {
                                _connectionService.KnownMeters.TryRemove(meter.Id, out var project);
                                SimpleIoc.Default.GetInstance<IRecycleBin>().Add(project);

                                foreach (int tabPairId in _connectionService.RemoveMeter(meter.Id))
                                {
                                    SendMeterVisibility(tabPairId, meter.Id, false);
                                }

                                _connectionService.Connections.RemoveAll(cn => cn.Id == meter.Id);
                                break;
                            }
                        default:
                            HiddenMeterList.Add((KnownMeterEntry)_connectionService.KnownMeters[meter.Id].Clone());
                            SetHideMeter(meter.Id, true);
                            _connectionService.Connections.RemoveAll(cn => cn.Id == meter.Id);
                            break;
                    }

                    try
                    {
                        ViewModelDictionary.Remove(meter.Id);
                        foreach (ProjectTabViewModel tab in meter.Parent.MeterChildren.CaseWhereType<ProjectTabViewModel>())
                        {
                            if (tab.MeterChildren.CaseWhereType<IMeterViewModel>().Any(t => t.Id == meter.Id))
                            {
                                meter.Parent.RemoveMeter(meter);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine($"{nameof(ForgetMeter)} error: {ex}");
                    }

                    _downloadManager.AddToDownloadListForAutoDelete(meter.Id, false);
                    HandleSelectedDevice(meter as IMeterViewModel);

                    if (meter.HistoryAdded && _downloadManager.DownloadHistory.ContainsKey(meter.Id))
                        UpdateProject(_downloadManager.DownloadHistory[meter.Id].ProjectId);

                    if (ViewModelDictionary.Count > 0)
                    {
                        CorrectEmptyNode();
                    }

                    break;
            }
        }
    }
}
