using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LDDialogServiceStd;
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
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using DrariTec.Services;

namespace DrariTec.ViewModels
{
    public class MainPageViewModel : ViewModelBase
    {
        public GalaSoft.MvvmLight.Views.INavigationService _navigationService;

        public DrariTecConnectionService mobileConnService;


        DevicePanelViewModel _devicePanelViewModel;
        public DevicePanelViewModel devicePanelViewModel { get => _devicePanelViewModel; set => _devicePanelViewModel = value; }

        List<SpartanFileViewModel> openFileVMs = new List<SpartanFileViewModel>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            _beginConnectionChecking();  // to connect meter and create modelview
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainPageViewModel(SimpleIoc container)
        {
            _devicePanelViewModel = container.GetInstance<DevicePanelViewModel>();

            mobileConnService = (DrariTecConnectionService)container.GetInstance<DrariTec.Connection.DrariTecConnectionService>();
            mobileConnService.Activate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessMessage(MessagePayload notificationMessage)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _beginConnectionChecking()
        {
        }

        ObservableCollection<IModel> _listItemSource = new ObservableCollection<IModel>();
        IModel _selectedMeter;

        /// <summary>
        /// Bluetooth was found off: the page tells the user
        /// </summary>
        public event Action ShowDisabledBluetoothAlert;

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
        /// Lets the meter's name be edited in the device panel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RenameTapped(IModel device)
        {
            _devicePanelViewModel.RenameCommand.Execute(device);
        }
    }
}
