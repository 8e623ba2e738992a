using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LDDialogServiceStd;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.ObviRa.Models;
using BrireTo.SDK.VelveDor.ViewModels;
using DrariTec.Connection;
using DrariTec.Utilities;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using BrireTo.SDK.LorvaDex.Logging;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using DrariTec.Services;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.VelveDor.ViewModels.FileManagement;
using Newtonsoft.Json.Linq;
using System.IO;

namespace DrariTec.ViewModels
{
    public class MainPageViewModel : ViewModelBase
    {
        public GalaSoft.MvvmLight.Views.INavigationService _navigationService;

        public DrariTecConnectionService mobileConnService;


        DevicePanelViewModel _devicePanelViewModel;
        public DevicePanelViewModel devicePanelViewModel { get => _devicePanelViewModel; set => _devicePanelViewModel = value; }

        List<SpartanFileViewModel> openFileVMs = new List<SpartanFileViewModel>();

        readonly IModelFactory _modelFactory;

        /// <summary>
        /// The ids of the meters listed or being added
        /// </summary>
        readonly HashSet<int> _meterIds = new HashSet<int>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            _beginConnectionChecking();  // to connect meter and create modelview
            // Checked after the known connections are handled. The alert is raised only when a
            // handler is attached.
            if (Plugin.BLE.CrossBluetoothLE.Current.State != Plugin.BLE.Abstractions.BluetoothState.On)
                ShowDisabledBluetoothAlert?.Invoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainPageViewModel(SimpleIoc container)
        {
            _devicePanelViewModel = container.GetInstance<DevicePanelViewModel>();

            mobileConnService = (DrariTecConnectionService)container.GetInstance<DrariTec.Connection.DrariTecConnectionService>();
            // Activated before Initialize subscribes to its connection changes.
            mobileConnService.Activate();
            _navigationService = container.GetInstance<GalaSoft.MvvmLight.Views.INavigationService>();
            ((NavigationService)_navigationService).PoppedToRoot += (sender, e) => { FollowDevicePanel(); PoppedToRoot?.Invoke(this, e); };
            _modelFactory = container.GetInstance<IModelFactory>();
            // Subscribed last, since the handler uses the fields set above.
            _devicePanelViewModel.PropertyChanged += DevicePanelViewModel_PropertyChanged;
        }

        /// <summary>
        /// The device panel added meters (the add-meter page's): its connected meters that are not listed yet join the app's lists
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DevicePanelViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A meter whose model is not set yet is skipped. Each listing starts without waiting,
            // and a repeated id stops at _meterIds.
            if (e.PropertyName == nameof(DevicePanelViewModel.FlatTabHeaderList))
                foreach (var meter in _devicePanelViewModel.FlatTabHeaderList.OfType<MeterViewModelBase>().Where(m => m.MeterModel != null).ToList())
                    _ = ListMeterAsync(meter);
        }

        /// <summary>
        /// The device panel built its meters anew (in another language): the app's lists take the panel's view model of each meter
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FollowDevicePanel()
        {
            // An entry is replaced in place, keeping its position, only when the panel maps its id
            // to a different view model. Other entries stay as they are.
            foreach (var list in new[] { LocalFileStorage.Meters, LocalFileStorage.SortedMetersList, LocalFileStorage.Hvm200List })
                for (int i = 0; i < list.Count; i++)
                    if (list[i] is IMeterViewModel listed && _devicePanelViewModel.ViewModelDictionary.TryGetValue(listed.Id, out var meter) && meter != listed)
                        list[i] = (IModel)meter;
        }

        /// <summary>
        /// Lists the panel's meter once it has read the meter, unless it is listed or being added
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task ListMeterAsync(MeterViewModelBase meter)
        {
            lock (_meterIds)
            {
                // Add returns false for an id already present. A meter reported both by the panel
                // and by the connection service is therefore listed once.
                if (!_meterIds.Add(meter.Id))
                    return;
            }
            await ShowMeterAsync(meter);
        }

        /// <summary>
        /// Lists the meter once its view model has read the meter, and tells the page
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task ShowMeterAsync(MeterViewModelBase meter)
        {
            // Waits until the view model has read the meter. The lists then change on the main
            // thread, where the page observes them.
            await meter.Initialization;
            await Device.InvokeOnMainThreadAsync(() =>
            {
                LocalFileStorage.Meters.Add(meter);
                LocalFileStorage.SortedMetersList.Add(meter);
                if (meter is Hvm200MeterViewModel)
                    LocalFileStorage.Hvm200List.Add(meter);
                RaisePropertyChanged(MainPageConstants.PropertyMetersList);
            });
        }

        /// <summary>
        /// A meter's connection the connection service has: the meter is connected and joins the device panel's meters
        /// (its model made by the model factory, its view model for the model), then the app's lists
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessMessage(MessagePayload notificationMessage)
        {
            if (notificationMessage.Payload is IConnection connection)
                _ = AddMeterAsync(connection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _beginConnectionChecking()
        {
            // Unsubscribing first means a repeated Initialize, as from ResetApp, still leaves a
            // single subscription.
            mobileConnService.ConnectionChange -= MobileConnService_ConnectionChange;
            mobileConnService.ConnectionChange += MobileConnService_ConnectionChange;

            // Connections the service already holds are handled now, and later ones arrive through
            // ConnectionChange. ToList takes a copy before the loop.
            foreach (var connection in mobileConnService.Connections.ToList())
                ProcessMessage(new MessagePayload(connection));

            RaisePropertyChanged(MainPageConstants.PropertyMetersList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MobileConnService_ConnectionChange(object sender, ConnectionAggregationEventArgs e)
        {
            ProcessMessage(new MessagePayload(e.Connection));
        }

        /// <summary>
        /// Connects the meter, makes its model, has the device panel make its view model, and, once the view model has read
        /// the meter, lists it and tells the page (the panel, under its lock, and the lists change on the main thread)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task AddMeterAsync(IConnection connection)
        {
            lock (_meterIds)
            {
                // The id is taken before connecting, so a second notice for the same connection
                // returns at once. A failure releases it below, so a later notice can try again.
                if (!_meterIds.Add(connection.Id))
                    return;
            }
            try
            {
                // A connection that is already connected is not connected again.
                if (!connection.IsConnected && !(await connection.ConnectAsync()).Success)
                    throw new InvalidOperationException($"{connection.SerialNumber} at {connection.Host}:{connection.Port} does not connect");

                var entry = new KnownMeterEntry { Id = connection.Id, SerialNumber = connection.SerialNumber, Type = connection.MeterType, ActiveHost = connection.Host, ActivePort = connection.Port };
                entry.M831MeterModel = await _modelFactory.CreateMeterImpl(connection);
                await Device.InvokeOnMainThreadAsync(() =>
                {
                    // The panel's add starts under its sync lock on the main thread. The lock is
                    // held only until the add returns its task, which is then awaited.
                    using (_devicePanelViewModel.SyncLock.Lock())
                        return _devicePanelViewModel.__BeginAddKnownMeter(new[] { entry });
                });

                // The panel must hold a view model under the connection's id by now. If it does
                // not, the lookup throws and the catch below releases the id.
                await ShowMeterAsync((MeterViewModelBase)_devicePanelViewModel.ViewModelDictionary[connection.Id]);
            }
            catch (Exception ex)
            {
                lock (_meterIds)
                    _meterIds.Remove(connection.Id);
                Log.WriteLine($"Meter {connection.SerialNumber} not listed: {ex.Message}");
            }
        }

        ObservableCollection<IModel> _listItemSource = new ObservableCollection<IModel>();
        IModel _selectedMeter;

        /// <summary>
        /// Bluetooth was found off: the page tells the user
        /// </summary>
        public event Action ShowDisabledBluetoothAlert;

        /// <summary>
        /// A page was closed and the app is back on its list of meters: the page shows the list again
        /// </summary>
        public event EventHandler<NavigationEventArgs> PoppedToRoot;

        /// <summary>
        /// Runs the page's updates on the main thread
        /// </summary>
        public IDispatcher Dispatcher => Application.Current.Dispatcher;

        /// <summary>
        /// The meters the list shows
        /// </summary>
        public ObservableCollection<IModel> ListItemSource
        {
            get => _listItemSource;
            set => Set(ref _listItemSource, value);
        }

        /// <summary>
        /// The meter chosen in the list
        /// </summary>
        public IModel SelectedMeter
        {
            get => _selectedMeter;
            set => Set(ref _selectedMeter, value);
        }

        /// <summary>
        /// The page that last spoke to the view model (a meter swiped in its list)
        /// </summary>
        public object MessageFromChild { get; set; }

        /// <summary>
        /// Bluetooth is on again: no meter is chosen, and the meters are looked for again
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetApp()
        {
            // The choice is cleared before Initialize looks for meters again.
            SelectedMeter = null;
            LocalFileStorage.CurrentDevice = null;
            Initialize();
        }

        /// <summary>
        /// Bluetooth is going off: the meters are disconnected
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Disconnect()
        {
            mobileConnService.DisonnectAll();
        }

        /// <summary>
        /// The meter was tapped in the list: it is chosen, and its page opens
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ListItemManualyTapped(IModel item)
        {
            SelectedMeter = item;

            string pageKey;
            // Meters of any other type open no page, though they stay chosen.
            switch (item)
            {
                case M831CMeterViewModel _:
                    pageKey = SpartanPageLocator.SoundAdvisorPage;
                    break;
                case M831AMeterViewModel _:
                    pageKey = SpartanPageLocator.Model831APage;
                    break;
                case Hvm200MeterViewModel _:
                    pageKey = SpartanPageLocator.HVMPage;
                    break;
                case Mx21MeterViewModel _:
                case M730MeterViewModel _:
                    pageKey = SpartanPageLocator.DosimeterPage;
                    break;
                default:
                    return;
            }

            _navigationService.NavigateTo(pageKey, item);
        }

        /// <summary>
        /// Opens the page that adds meters to the device panel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDeviceTapped()
        {
            // The add-meter page gets the panel itself, through its one-parameter constructor.
            _navigationService.NavigateTo(SpartanPageLocator.AddMeterPage, _devicePanelViewModel);
        }

        /// <summary>
        /// Opens the app's settings, those of the device panel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppSettingsTapped()
        {
            _navigationService.NavigateTo(SpartanPageLocator.SettingsPage, _devicePanelViewModel);
        }

        /// <summary>
        /// The names of the files on the dosimeter, as the meter lists them
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<List<string>> DosimeterFileNamesAsync(SpartanMeterViewModelBase dosimeter)
        {
            // A meter that returns no list gives an empty result. Each entry's filename is used,
            // or its name when filename is null.
            var files = await dosimeter.MeterModel.GetDataFileList() ?? new JArray();
            return files.Select(f => f.ToObject<FileNode>()).Select(node => node.filename ?? node.name).ToList();
        }

        /// <summary>
        /// Opens the dosimeter's file on DosimeterFilePage: the meter's file manager downloads it into the meter's folder (unless
        /// it is there), its record is read, and its view model is kept with the files open
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task OpenDosimeterFileAsync(SpartanMeterViewModelBase dosimeter, string name)
        {
            // Made once per dosimeter and kept for its later files.
            dosimeter.FileMgr = dosimeter.FileMgr ?? new FileManagerViewModel(null, dosimeter) { FileManagerModel = SimpleIoc.Default.GetInstance<FileManagerModel>() };
            // Only the file whose local name equals name is downloaded.
            await ((FileManagerViewModel)dosimeter.FileMgr).DownloadMeterFiles(file => Path.GetFileName(file.LocalPath) == name);
            var record = new SpartanRecord { DataFileName = name, FilePath = Path.Combine(dosimeter.FolderPath, name) };
            // If the file is not in the meter's folder, OpenRead throws FileNotFoundException
            // here.
            using (var stream = File.OpenRead(record.FilePath))
                record.Serialize(new MfcArchive(stream, ArchiveOp.Load));
            var fileVM = new SpartanFileViewModel(record, new MobileAudioPlayer(), "");
            openFileVMs.Add(fileVM);
            // Navigation goes back to the main thread, since the awaits above may have left it.
            await Device.InvokeOnMainThreadAsync(() => _navigationService.NavigateTo(SpartanPageLocator.DosimeterFilePage, fileVM));
        }

        /// <summary>
        /// Lets the meter's name be edited in the device panel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RenameTapped(IModel device)
        {
            _devicePanelViewModel.RenameCommand.Execute(device);
        }
    }
}
