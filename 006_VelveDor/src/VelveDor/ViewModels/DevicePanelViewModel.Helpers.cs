using GalaSoft.MvvmLight.Messaging;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Base;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using BrireTo.SDK.VelveDor.ViewModels.FileManagement;
using BrireTo.SDK.ObviRa.Models;
using GalaSoft.MvvmLight.Ioc;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class DevicePanelViewModel
    {
        #region properties

        private ObservableCollection<KnownMeterEntry> _hiddenMeterList = new ObservableCollection<KnownMeterEntry>();
        public ObservableCollection<KnownMeterEntry> HiddenMeterList
        {
            get => _hiddenMeterList;
            set => SetProperty(ref _hiddenMeterList, value);
        }
        private MessagePayload _payload;
        public MessagePayload Payload
        {
            get => _payload;
            set => SetProperty(ref _payload, value);
        }
        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        private CompositeDisposable Disposables
        {
            get => _disposables;
            set => _disposables = value;
        }

        /// <summary>
        /// The projects of the panel, as they are stored
        /// </summary>
        public static List<ProjectEntry> MasterProjectList { get; } = new List<ProjectEntry>();

        #endregion

        #region helpers

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            RaiseAndSetIfChanged(ref field, value, propertyName);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPropertyChanged(string propertyName) => this.RaisePropertyChanged(propertyName);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InvokeOnMainThread(Action action) => RxApp.MainThreadScheduler.Schedule(action);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateLogFile(string entry) => LogFileStd.WriteLog(entry, LogFile);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteSerialized(string name, Action action)
        {
            using (_lock.Lock())
            {
                Debug.WriteLine($"{name} runs serialized");
                action();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveMeter(ITabViewModel sourceVm, CollectionTabViewModel target, int index = -1)
        {
            _ = target.MovingItemInto(index, sourceVm, false);
            CorrectEmptyNode();
            var entry = _connectionService.GetKnownMeterEntryById(sourceVm.Id);
            if (entry != null)
                entry.ProjectId = target.Id;
            _connectionService.SerializeKnownMeters();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool AreConsecutive(ObservableCollection<ITabViewModel> items, ITabViewModel first, ITabViewModel second)
            => Math.Abs(items.IndexOf(first) - items.IndexOf(second)) == 1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ObservableCollection<CollectionTabViewModel> GetProjectHeadersById(int id)
            => new ObservableCollection<CollectionTabViewModel>(FlatTabHeaderList.CaseWhereType<CollectionTabViewModel>().Where(c => c.Id == id));

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task<MeterViewModelBase> FindMvmById(int id)
            => Task.FromResult(FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().FirstOrDefault(m => m.Id == id));

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool FindVmById(int id, out CollectionTabViewModel collectionTab, out MeterViewModelBase meter)
        {
            collectionTab = FlatTabHeaderList.CaseWhereType<CollectionTabViewModel>().FirstOrDefault(c => c.MeterChildren.CaseWhereType<MeterViewModelBase>().Any(m => m.Id == id));
            meter = collectionTab?.MeterChildren.CaseWhereType<MeterViewModelBase>().First(m => m.Id == id);
            return collectionTab != null;
        }

        /// <summary>
        /// The id of the meter in the selection state whose view model was made under its collection and is not among its
        /// children yet: the meter whose connection is being edited
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetIdFromSelection(SelectableState state)
            => ViewModelDictionary.Values.CaseWhereType<MeterViewModelBase>().FirstOrDefault(m => m.SelectionState == state && !m.isHidden && m.Parent?.MeterChildren.Contains(m) == false)?.Id ?? 0;

        #endregion

        #region setup

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task PrepareSetup()
        {
            SyncLock = new object();
            Disposables = new CompositeDisposable();
            ViewModelDictionary = new Dictionary<int, IMeterViewModel>();
            _oldVMs = new Dictionary<int, IMeterViewModel>();
            MessengerInstance.Register<MessagePayload>(this, ProcessMessage);

            MasterProjectList.Clear();
            MasterProjectList.AddRange(await _meterCollection.GetProjectsFromMasterListAsync());

            if (_connectionService != null)
            {
                _connectionService.ConnectionChange += _connectionService_ConnectionChange;
                _connectionService.DuplicateFound += _connectionService_DuplicateFound;
                _connectionService.Discovered += _connectionService_Discovered;
                _connectionService.Resolved += _connectionService_Resolved;
                _downloadManager.DownloadProgress += _downloadManager_DownloadProgress;
                _options.OptionsChanged += _options_OptionsChanged;

                await InitializeUi();
                ApplyViewOptions();
                RefreshCommand = new GalaSoft.MvvmLight.Command.RelayCommand(() => _ = UpdateMeterStatusesAsync());
                Disposables.Add(this.WhenAnyValue(x => x.StatusInterval)
                    .Select(ms => Observable.Interval(TimeSpan.FromMilliseconds(ms)))
                    .Switch()
                    .Where(_ => IsStatusUpdateAllowed && !_isSleeping)
                    .ObserveOn(RxApp.MainThreadScheduler)
                    .Select(_ => Observable.FromAsync(UpdateMeterStatusesAsync))
                    .Concat()
                    .Subscribe());
            }
            _isActivated = true;
        }

        /// <summary>
        /// Builds the meters' tree from the projects of the master list and the known meters, each meter under its project:
        /// the hidden ones go to the hidden list
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task InitializeUi()
        {
            TabHeaderList.Clear();
            FlatTabHeaderList.Clear();
            ViewModelDictionary.Clear();

            var root = new CollectionTabViewModel(this) { Id = 0, Name = TextResourcesKey.Meters, TabType = TabType.Collection, DevPanelVM = this };
            TabHeaderList.Add(root);
            FlatTabHeaderList.Add(root);

            foreach (var entry in MasterProjectList)
            {
                var project = new ProjectTabViewModel(this) { Id = entry.Id, Name = entry.Name, TabType = TabType.Project, DevPanelVM = this };
                (FlatTabHeaderList.CaseWhereType<CollectionTabViewModel>().FirstOrDefault(c => c.Id == entry.ParentId) ?? root).InsertItem(project, 0);
                TabHeaderList.Add(project);
                FlatTabHeaderList.Add(project);
            }

            var entries = _connectionService.KnownMeters.Values.ToList();
            HiddenMeterList = new ObservableCollection<KnownMeterEntry>(entries.Where(e => e.Hidden));
            foreach (var entry in entries.Where(e => !e.Hidden))
            {
                var mvm = await CreateMvmFromEntryAsync(entry);
                var parent = FlatTabHeaderList.CaseWhereType<CollectionTabViewModel>().FirstOrDefault(c => c.Id == entry.ProjectId) ?? root;
                parent.InsertItem(mvm, parent.MeterChildren.Count);
                FlatTabHeaderList.Add(mvm);
            }
            CorrectEmptyNode();
        }

        /// <summary>
        /// Makes the view model of the meter's type for the entry (and the meter's model when it is connected)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<MeterViewModelBase> CreateMvmFromEntryAsync(KnownMeterEntry entry)
        {
            MeterViewModelBase mvm;
            switch (entry.Type)
            {
                case MeterType.M831C:
                    mvm = new M831CMeterViewModel();
                    break;
                case MeterType.M831:
                    mvm = new M831AMeterViewModel();
                    break;
                case MeterType.LxT:
                case MeterType.LxTse:
                    mvm = new LxTMeterViewModel();
                    break;
                case MeterType.HVM100:
                    mvm = new Hvm100MeterViewModel();
                    break;
                case MeterType.HVM200:
                    mvm = new Hvm200MeterViewModel();
                    break;
                case MeterType.M730:
                case MeterType.M730IS:
                case MeterType.MWD730:
                    mvm = new M730MeterViewModel();
                    break;
                case MeterType.M821:
                case MeterType.M721:
                    mvm = new Mx21MeterViewModel();
                    break;
                default:
                    mvm = new NewMeterViewModel();
                    break;
            }
            mvm.Id = entry.Id;
            mvm.Name = entry.Nickname ?? entry.SerialNumber;
            mvm.Nickname = entry.Nickname;
            mvm.Type = entry.Type;
            mvm.AutoDownload = entry.AutoDownload;
            mvm.isHidden = entry.Hidden;
            mvm.DevPanelVM = this;

            var connection = _connectionService.Connections.FirstOrDefault(c => c.Id == entry.Id);
            if (entry.M831MeterModel == null && connection != null)
                entry.M831MeterModel = await _modelFactory.CreateMeterImpl(connection);
            mvm.MeterModel = entry.M831MeterModel;

            ViewModelDictionary[entry.Id] = mvm;
            return mvm;
        }

        #endregion

        #region commands

        /// <summary>
        /// Refreshes the state of each connected meter of the panel (RefreshCommand, and the status poll every StatusInterval)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task UpdateMeterStatusesAsync()
        {
            List<MeterViewModelBase> meters;
            using (SyncLock.Lock())
                meters = FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().Where(m => m.MeterModel != null).Distinct().ToList();
            foreach (var meter in meters)
                await UpdateMeterStatusAsync(meter);
        }

        /// <summary>
        /// Reads the meter's status through its model (the view model follows the model), the connection service connecting
        /// it again first when it was not connected; a meter that does not answer is shown as not connected (the connection
        /// service resets it), one that answers again as connected
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task UpdateMeterStatusAsync(MeterViewModelBase meter)
        {
            bool connected;
            try
            {
                if (meter.CurrentState != CommunicationState.Active)
                    await _connectionService.StartServices(meter.Id);
                connected = (await meter.MeterModel.RefreshStatus(StatusInfo.Fast)).Success;
            }
            catch (Exception ex)
            {
                UpdateLogFile($"Status of {meter.Name}: {ex.Message}");
                connected = false;
            }
            if (!connected)
                _connectionService.ResetDevice(meter);
            meter.IsOnline = connected;
            meter.CurrentState = connected ? CommunicationState.Active : CommunicationState.Inactive;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveProject(ProjectTabViewModel project) => DeleteNestedProject(project);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortAscendingMeters(CollectionTabViewModel collection) => SortMeters(collection, false);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortDescendingMeters(CollectionTabViewModel collection) => SortMeters(collection, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SortMeters(CollectionTabViewModel collection, bool descending)
        {
            var children = collection.MeterChildren;
            var sorted = (descending ? children.OrderByDescending(c => c.Name) : children.OrderBy(c => c.Name)).ToList();
            for (int i = 0; i < sorted.Count; i++)
                children.Move(children.IndexOf(sorted[i]), i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddNewMeterDialog(CollectionTabViewModel collection)
        {
            NavigationService.NavigateTo(SpartanPageLocator.AddMeterPage, this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Rename(object item)
        {
            if (item is TabViewModelBase tab)
                tab.IsHeaderTextEditable = true;
        }

        /// <summary>
        /// Ends the editing of names: keeps the names edited when commit, else drops the edit
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextBoxLostFocus(bool commit)
        {
            foreach (var tab in FlatTabHeaderList.CaseWhereType<TabViewModelBase>().Where(t => t.IsHeaderTextEditable).ToList())
                EndRename(tab, commit ? tab.Name : null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextBoxLostFocus(string newName)
        {
            foreach (var tab in FlatTabHeaderList.CaseWhereType<TabViewModelBase>().Where(t => t.IsHeaderTextEditable).ToList())
                EndRename(tab, newName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EndRename(TabViewModelBase tab, string newName)
        {
            tab.IsHeaderTextEditable = false;
            if (string.IsNullOrEmpty(newName))
            {
                // refused: the meter shows the name it is known by again
                if (tab is MeterViewModelBase meter)
                    meter.Name = meter.Nickname ?? meter.MeterModel?.Name ?? meter.Name;
                return;
            }
            if (tab is ProjectTabViewModel project)
                RenameProject(project, newName);
            else
                RenameDevice(tab.Id, newName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleAutoDownload(TabViewModelBase tab)
        {
            tab.ToggleAutoDownload();
            var entry = _connectionService.GetKnownMeterEntryById(tab.Id);
            if (entry != null)
                entry.AutoDownload = tab.AutoDownload;
            if (tab.AutoDownload != DownloadEvent.Automatic)
            {
                _downloadManager.StopMonitoring(tab);
                return;
            }
            tab.FileMgr = tab.FileMgr ?? new FileManagerViewModel(null, tab) { FileManagerModel = SimpleIoc.Default.GetInstance<FileManagerModel>() };
            _downloadManager.StartMonitoring(tab);
            _downloadManager.AddToDownloadListForAutoDelete(tab.Id, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async void ShowPushSettingsDialog(MeterViewModelBase meter)
        {
            _pushSettingsToAllDlgVM.PushList = FlatTabHeaderList.CaseWhereType<IMeterViewModel>().Where(m => m.Type == meter.Type).ToList();
            await DialogService.ShowDialog(_pushSettingsToAllDlgVM, TextResourcesKey.PushSettings);
        }

        #endregion

        #region messages

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWakeUp(WakeUpMsg msg)
        {
            _isSleeping = false;
            SetDoStatusUpdates(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSleep(SleepMsg msg)
        {
            _isSleeping = true;
            SetDoStatusUpdates(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMultiSelect(MultiSelectMsg msg) => ProcessMessage(msg.Payload);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTabPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(TabViewModelBase.IsSelected) && sender is TabViewModelBase tab && tab.IsSelected)
                HandleSelectedDevice(tab);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTimedControlUIs()
        {
            OnPropertyChanged(nameof(StatusInterval));
            OnPropertyChanged(nameof(AutoDownloadDefault));
        }

        #endregion

        #region update files

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task<IList<string>> GetFilesFromZip(string zipPath)
        {
            return Task.Run(() =>
            {
                using (var zip = ZipFile.OpenRead(zipPath))
                    return (IList<string>)zip.Entries.Select(e => e.FullName).ToList();
            });
        }

        /// <summary>
        /// The full (not patch) update file of the list whose name holds the text searched
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task<string> GetFullFileFromList(IList<string> files, string search)
            => Task.FromResult(files.FirstOrDefault(f => Path.GetFileName(f).Contains(search) && !Path.GetFileName(f).Contains("patch", StringComparison.OrdinalIgnoreCase)));

        /// <summary>
        /// Prepares the chosen firmware package for the selected meters: the full update file among its files is the
        /// prepared one, and the package goes to each meter of the change list
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task PrepareMultiSelectFirmwareAsync(string package)
        {
            if (!File.Exists(package))
                return;
            var files = await GetFilesFromZipArchiveCommand.Execute(package);
            MultiSelectPreparedFirmwareFile = await GetFullOrPatchUpdateFileCommand.Execute((files, ".fw"));
            ZipArchiveFileList = ChangeList.Select(mvm => package).ToList();
            IsMultiSelectPreparedFileReady = MultiSelectPreparedFirmwareFile != null;
        }

        /// <summary>
        /// Has the meter run its firmware update again, at most attempts times until one goes through
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task SendUpdateContinueUpdate(IMeterViewModel mvm, int attempts)
        {
            var command = (mvm as MeterViewModelBase)?.UpdateFirmwareCommand;
            for (int attempt = 0; command != null && attempt < attempts; attempt++)
            {
                try
                {
                    await command.Execute();
                    return;
                }
                catch (Exception ex)
                {
                    UpdateLogFile($"Update of {mvm.Name} failed: {ex.Message}");
                }
            }
        }

        #endregion

        #region meters

        /// <summary>
        /// Connects the entry's meter unless it has its model or a connection of the connection service: a TCP/IP connection
        /// to the entry's address, the meter's identity taken from its answer, the connection then the connection service's
        /// and the program's aggregator's; whether the meter answered
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<bool> ConnectEntryAsync(KnownMeterEntry entry)
        {
            if (entry.M831MeterModel != null || _connectionService.Connections.Any(c => c.Id == entry.Id && c.IsConnected))
                return true;
            var connection = new Connection(new ConnectionParams { ConnectionType = ConnectionType.Tcp, DeviceType = DeviceType.SoundLevelMeter, MeterType = entry.Type, Host = entry.ActiveHost, Port = entry.ActivePort, TcpHost = entry.ActiveHost, Protocol = "http", SerialNumber = entry.SerialNumber ?? string.Empty });
            try
            {
                if (!(await connection.ConnectAsync()).Success)
                    return false;
            }
            catch (ApplicationException)
            {
                return false;
            }
            entry.SerialNumber = (string)connection.ConnectJsonObject["SN"] ?? entry.SerialNumber;
            entry.Type = Enum.TryParse((string)connection.ConnectJsonObject["TYPE"], true, out MeterType type) ? type : entry.Type;
            entry.Id = Utils.SerialNumberToId(entry.SerialNumber);
            (connection.Id, connection.SerialNumber, connection.MeterType) = (entry.Id, entry.SerialNumber, entry.Type);
            _connectionService.Connections.Add(connection);
            ConnectionAggregator.OurInstance.FoundConnection(connection);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task CloseMeterForm(MeterViewModelBase mvm)
        {
            mvm.OnCloseRequested();
            if (SelectedDevice == mvm)
                HandleSelectedDevice(null);
            return Task.CompletedTask;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleSellectedMeterChange(IMeterViewModel mvm, bool quietly = false)
        {
            if (SelectedDevice != mvm)
                return;
            if (!quietly)
                UpdateLogFile(string.Format("Device {0} Deselected", mvm.Name));
            HandleSelectedDevice(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetHideMeter(int id, bool hide)
        {
            var entry = _connectionService.GetKnownMeterEntryById(id);
            if (entry != null)
                entry.Hidden = hide;
            if (ViewModelDictionary.TryGetValue(id, out var mvm) && mvm is MeterViewModelBase meter)
                meter.isHidden = hide;
            _connectionService.SerializeKnownMeters();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task SaveHiddenMeterEntriesAsync()
        {
            foreach (var entry in HiddenMeterList)
                entry.Hidden = true;
            return Task.Run(() => _connectionService.SerializeKnownMeters());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PurgeMeter(IMeterViewModel mvm)
        {
            RemoveFromTabHeaderList(mvm);
            ViewModelDictionary.Remove(mvm.Id);
            MessengerDebris.Instance.Leave(mvm);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UnhideMesterViewModel(MeterViewModelBase mvm)
        {
            mvm.isHidden = false;
            var projectId = _connectionService.GetKnownMeterEntryById(mvm.Id)?.ProjectId ?? 0;
            var parent = FlatTabHeaderList.CaseWhereType<CollectionTabViewModel>().FirstOrDefault(c => c.Id == projectId) ?? TabHeaderList.First();
            parent.InsertItem(mvm, parent.MeterChildren.Count);
            FlatTabHeaderList.Add(mvm);
            CorrectEmptyNode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SendMakeMeterSelectable(MeterViewModelBase meter, bool selectable)
        {
            meter.SelectionState = selectable ? SelectableState.Selectable : SelectableState.NotSelectable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SendMakeMeterInvisible(MeterViewModelBase meter)
        {
            meter.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SendMeterVisibility(int projectId, int meterId, bool visible)
        {
            foreach (var project in FlatTabHeaderList.CaseWhereType<ProjectTabViewModel>().Where(p => p.Id == projectId))
                foreach (var meter in project.MeterChildren.Where(m => m.Id == meterId))
                    meter.Visible = visible;
        }

        /// <summary>
        /// A new view model of the meter of the id, under the parent, for the meter's connection as it is now: when an address
        /// is typed (IpAddress, Port), the meter's TCP settings and its known entry take it and it is connected there
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<MeterViewModelBase> EditConnectionToDevice(ICollectionViewModel parent, int id)
        {
            var entry = _connectionService.GetKnownMeterEntryById(id);
            if (entry == null)
                return null;
            if (!string.IsNullOrEmpty(IpAddress))
            {
                (entry.ActiveHost, entry.ActivePort) = (IpAddress, ushort.TryParse(Port, out var port) ? port : EndpointEntry.DefaultPort);
                (IpAddress, Port) = (null, null);
                UpdateTCPSettings(id, entry.ActiveHost, entry.ActivePort, null, false);
                _connectionService.ResetDevice(entry);
                await _connectionService.StartServices(id);
                _connectionService.SerializeKnownMeters();
            }
            var mvm = await CreateMvmFromEntryAsync(entry);
            mvm.Parent = parent;
            return mvm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IMeterViewModel UpdateViewModelConfig(IConnection connection, bool is831C, KnownMeterEntry entry)
        {
            if (!ViewModelDictionary.TryGetValue(connection.Id, out var mvm))
                return null;
            if (mvm is MeterViewModelBase meter)
            {
                meter.IsOnline = connection.IsConnected;
                if (is831C)
                    meter.Type = MeterType.M831C;
                if (entry != null)
                    meter.Name = entry.Nickname ?? meter.Name;
            }
            return mvm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ForceReconnection(ProjectTabViewModel project)
        {
            foreach (var meter in project.MeterChildren.CaseWhereType<IMeterViewModel>())
                _ = _connectionService.StartServices(meter.Id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckCertState(ConnectionBuilder connection, int id, bool allow)
        {
            var meter = FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().FirstOrDefault(m => m.Id == id);
            if (meter != null)
                meter.RootCAState = allow && connection.Security == Security.SslRequired ? SSLCertState.Installed : SSLCertState.None;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateDeviceName(int id, string newName)
        {
            if (ViewModelDictionary.TryGetValue(id, out var mvm))
                ((TabViewModelBase)mvm).Nickname = mvm.Name = newName;
        }

        /// <summary>
        /// Keeps one view model a meter in the flat list
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnforceDuplicateConstraints()
        {
            foreach (var extra in FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().GroupBy(m => m.Id).SelectMany(g => g.Skip(1)).ToList())
                FlatTabHeaderList.Remove(extra);
        }

        /// <summary>
        /// Gives each empty collection a blank entry and takes it from the others
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CorrectEmptyNode()
        {
            foreach (var collection in TabHeaderList)
            {
                var blanks = collection.MeterChildren.OfType<BlankTabViewModel>().ToList();
                if (collection.MeterChildren.Count > blanks.Count)
                    blanks.ForEach(collection.RemoveItem);
                else if (blanks.Count == 0)
                    collection.InsertItem(new BlankTabViewModel(collection), 0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowUserMessage(string title, string textKey, LDMessageBoxImage image)
        {
            _ = DialogService.ShowMessage(new MessageDialogViewModel(title, "", textKey), true, null);
        }

        #endregion

        #region projects

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateProject(int projectId)
        {
            UpdateProjectEntry(FlatTabHeaderList.CaseWhereType<ProjectTabViewModel>().FirstOrDefault(p => p.Id == projectId));
        }

        /// <summary>
        /// Stores the known meters, and the projects too when nested
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task SaveCommand(Commands kind, int id = 0)
        {
            _connectionService.SerializeKnownMeters();
            if (kind == Commands.Nested)
                await ProjectSource.SerializeEntriesAsync(MasterProjectList);
        }

        /// <summary>
        /// A new project under the collection of the id (projects take negative ids)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task<bool> CreateNewProject(int parentId)
        {
            var parent = FlatTabHeaderList.CaseWhereType<CollectionTabViewModel>().FirstOrDefault(c => c.Id == parentId);
            if (parent == null)
                return Task.FromResult(false);
            var id = Math.Min(0, MasterProjectList.Select(p => p.Id).DefaultIfEmpty(0).Min()) - 1;
            var project = new ProjectTabViewModel(this) { Id = id, Name = TextResourcesKey.New, TabType = TabType.Project, DevPanelVM = this };
            parent.InsertItem(project, 0);
            TabHeaderList.Add(project);
            CorrectEmptyNode();
            MasterProjectList.Add(new ProjectEntry { Id = id, ParentId = parentId, Name = project.Name });
            return Task.FromResult(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task<int> UpdateSubLocationHeaderAsync(CollectionTabViewModel vm)
        {
            foreach (var project in vm.MeterChildren.CaseWhereType<ProjectTabViewModel>().Where(p => !FlatTabHeaderList.Contains(p)).ToList())
                FlatTabHeaderList.Add(project);
            return Task.FromResult(FlatTabHeaderList.IndexOf(vm));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task UpdateProjectLocationInMasterListAsync(CollectionTabViewModel vm)
        {
            foreach (var project in vm.MeterChildren.CaseWhereType<ProjectTabViewModel>())
                foreach (var entry in MasterProjectList.Where(p => p.Id == project.Id))
                    entry.ParentId = vm.Id;
            return Task.CompletedTask;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Task UpdateProjectName(int parentId, long projId, string newName)
        {
            foreach (var entry in MasterProjectList.Where(p => p.Id == projId))
            {
                entry.ParentId = parentId;
                entry.Name = newName;
            }
            return ProjectSource.SerializeEntriesAsync(MasterProjectList);
        }

        /// <summary>
        /// Asks whether to store the projects of the collection, and stores them when told
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async void ProjectSaveDialog(int parentId, string path)
        {
            var dlgVM = new MessageDialogViewModel(TextResourcesKey.SaveProject, path, TextResourcesKey.SaveProject);
            if (await DialogService.ShowMessage(dlgVM, true, null, (LDMessageBoxResult.first, dlgVM.TranslateOrDefault(LanguageExtension.BtnYes, new System.Dynamic.ExpandoObject())), (LDMessageBoxResult.second, dlgVM.TranslateOrDefault(LanguageExtension.BtnNo, new System.Dynamic.ExpandoObject()))) == LDMessageBoxResult.first)
                await SaveCommand(Commands.Nested, parentId);
        }

        #endregion

        #region keys and constants

        private enum Commands
        {
            Flat,
            Nested
        }

        private static class GlobalVariables
        {
            /// <summary>Minutes from now a scheduled update can be set to</summary>
            public static readonly (int Minimum, int Maximum) ScheduleUpdate = (5, 1440);
        }

        private static class GlobalCounter
        {
            /// <summary>Device panels alive</summary>
            public static int DDVMCount;
        }

        private static class LocalPath
        {
            /// <summary>Where the panel's state is backed up, a folder a project</summary>
            public static readonly string DevicePanelStateBackupFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BrireTo", "DevicePanelBackup") + Path.DirectorySeparatorChar;
        }

        private static class FilenameExtension
        {
            /// <summary>Files of the panel's backed up state</summary>
            public const string PanelStatus = "*.panelstatus";
        }

        private static class MeterStatus
        {
            /// <summary>Milliseconds between two status requests (the models poll every 20 s)</summary>
            public const int DefaultStatusInterval = 20000;
        }

        #endregion

        #region mobile app

        private string _ipAddress;
        private string _port;
        private bool _bulkModeValue;

        /// <summary>The address typed on the add-meter page, for a meter reached over TCP/IP</summary>
        public string IpAddress
        {
            get => _ipAddress;
            set => SetProperty(ref _ipAddress, value);
        }

        /// <summary>The port typed with it</summary>
        public string Port
        {
            get => _port;
            set => SetProperty(ref _port, value);
        }

        /// <summary>Whether the meters a scan found are added together rather than one by its address</summary>
        public bool BulkModeValue
        {
            get => _bulkModeValue;
            set => SetProperty(ref _bulkModeValue, value);
        }

        /// <summary>
        /// The meters a scan found that are not in the panel yet
        /// </summary>
        public List<KnownMeterEntry> buildingScanKnownListResult = new List<KnownMeterEntry>();

        /// <summary>
        /// The scan's meters as the add-meter page lists them, by name
        /// </summary>
        public ObservableCollection<KnownMeterEntry> KnownMeterEntryInitialized { get; } = new ObservableCollection<KnownMeterEntry>();

        /// <summary>
        /// Arranges the scan's meters by name and lists them again (the list's places are the scan list's)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void _arrangeBuildingScanMeters()
        {
            var arranged = buildingScanKnownListResult.OrderBy(e => e.DisplayName).ToList();
            buildingScanKnownListResult.Clear();
            buildingScanKnownListResult.AddRange(arranged);
            KnownMeterEntryInitialized.Clear();
            foreach (var entry in buildingScanKnownListResult)
                KnownMeterEntryInitialized.Add(entry);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void __RaiseKnown() => OnPropertyChanged(nameof(KnownMeterEntryInitialized));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void __RaiseAdded() => OnPropertyChanged(nameof(FlatTabHeaderList));

        /// <summary>
        /// Adds the meters to the panel's meters and to the known meters, and takes them off the scan's list
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task __BeginAddKnownMeter(IEnumerable<KnownMeterEntry> entries)
        {
            var root = TabHeaderList.First();
            if (!string.IsNullOrEmpty(IpAddress))
                entries = entries.Append(new KnownMeterEntry { ActiveHost = IpAddress, ActivePort = ushort.TryParse(Port, out var port) ? port : EndpointEntry.DefaultPort });
            (IpAddress, Port) = (null, null);
            foreach (var found in entries.ToList())
            {
                var entry = found;
                if (!await ConnectEntryAsync(entry))
                {
                    ShowUserMessage($"{entry.ActiveHost}:{entry.ActivePort}", TextResourcesKey.UnableToConnect, LDMessageBoxImage.Warning);
                    continue;
                }
                if (_connectionService.KnownMeters.TryGetValue(entry.Id, out var known) && known != entry)
                {
                    // a meter known before (kept in the store): it keeps its entry (name, hidden, project) and takes the new connection
                    (known.ActiveHost, known.ActivePort) = (entry.ActiveHost, entry.ActivePort);
                    known.M831MeterModel = entry.M831MeterModel ?? await _modelFactory.CreateMeterImpl(_connectionService.Connections.Last(c => c.Id == entry.Id));
                    if (ViewModelDictionary.TryGetValue(entry.Id, out var shown))
                        ((MeterViewModelBase)shown).MeterModel = known.M831MeterModel;
                    buildingScanKnownListResult.Remove(found);
                    if (known.Hidden || shown != null)
                        continue;
                    entry = known;
                }
                _connectionService.KnownMeters[entry.Id] = entry;
                var mvm = await CreateMvmFromEntryAsync(entry);
                root.InsertItem(mvm, root.MeterChildren.Count);
                FlatTabHeaderList.Add(mvm);
                buildingScanKnownListResult.Remove(found);
            }
            _connectionService.SerializeKnownMeters();
            CorrectEmptyNode();

            _arrangeBuildingScanMeters();
            __RaiseKnown();
            __RaiseAdded();
        }

        /// <summary>
        /// Puts the language in force for the texts and builds the meters' tree again in it
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task RestartForLanguage(string newLanguage)
        {
            var culture = System.Globalization.CultureInfo.GetCultureInfo(newLanguage);
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = culture;
            System.Globalization.CultureInfo.CurrentUICulture = culture;
            return InitializeUi();
        }

        /// <summary>
        /// Shows only the active meters, or all of them
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task FilterMetersForMeterMode(bool onlyActive)
        {
            OnlyActiveMode = onlyActive;
            foreach (var meter in FlatTabHeaderList.CaseWhereType<MeterViewModelBase>())
                meter.Visible = !onlyActive || meter.CurrentState != CommunicationState.Inactive;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Shows or hides the inactive meters; clearing takes them out of the panel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task FilterMetersForActivity(bool showInactive, bool clearInactive)
        {
            foreach (var meter in FlatTabHeaderList.CaseWhereType<MeterViewModelBase>().Where(m => m.CurrentState == CommunicationState.Inactive).ToList())
            {
                meter.Visible = showInactive;
                if (clearInactive)
                    PurgeMeter(meter);
            }
            return Task.CompletedTask;
        }

        #endregion
    }

    public class WakeUpMsg { }

    public class SleepMsg { }

    public class CollapseAllTreeItemsMsg { }

    public class MultiSelectMsg
    {
        public MultiSelectMsg(MessagePayload payload)
        {
            Payload = payload;
        }

        public MessagePayload Payload { get; }
    }

    /// <summary>
    /// Stands in a collection of the device panel that holds nothing, so that its node shows
    /// </summary>
    public class BlankTabViewModel : TabViewModelBase
    {
        public BlankTabViewModel(CollectionTabViewModel parent)
        {
            Parent = parent;
        }

        public override string InfoBlock1 => null;
        public override string InfoBlock2 => null;
        public override string InfoBlock3 => null;
        public override string InfoBlock4 => null;

        public override Task SetMultiSelectCheckVisibilityAsync()
        {
            MultiSelectCheckVisibility = VisibleState.Collapsed;
            return Task.CompletedTask;
        }

        public override Task<bool> ShowMultiSelectCheckForEventAsync(MultiSelectEvent eventType) => Task.FromResult(false);
    }

    /// <summary>
    /// Messenger registrations of the view models the panel purged, until Reset unregisters them
    /// </summary>
    public sealed class MessengerDebris
    {
        readonly List<object> _left = new List<object>();

        public static MessengerDebris Instance { get; } = new MessengerDebris();

        public void Leave(object recipient)
        {
            lock (_left)
                _left.Add(recipient);
        }

        public void Reset()
        {
            lock (_left)
            {
                foreach (var recipient in _left)
                    Messenger.Default.Unregister(recipient);
                _left.Clear();
            }
        }
    }
}
