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
using BrireTo.SDK.BraviRa.Command;

namespace DrariTec.ViewModels
{
    public class MainPageViewModel : ViewModelBase
    {
        public GalaSoft.MvvmLight.Views.INavigationService _navigationService;

        public DrariTecConnectionService mobileConnService;


        DevicePanelViewModel _devicePanelViewModel;
        public DevicePanelViewModel devicePanelViewModel { set => _devicePanelViewModel = value; }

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
    }
}
