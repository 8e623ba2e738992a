using System;

using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using static BrireTo.SDK.LorvaDex.Core.GalneRo;
using static BrireTo.SDK.ObviRa.Utilities.ModelConstants;

using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.ViewModels;

using BrireTo.SDK.ObviRa.BleDeviceWrapper;

using BrireTo.SDK.LorvaDex.Localization;

using BrireTo.SDK.ObviRa.Utilities;
using Plugin.SimpleAudioPlayer;
using DrariTec.ViewModels;
using Plugin.BLE;
using BrireTo.SDK.LorvaDex.Utilities;

namespace DrariTec.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DosimeterFilePage : ContentPage
    {
        #region Constructor
        public DosimeterFilePage(SpartanFileViewModel fileVm)
        {
            InitializeComponent();

            if (BleConstants.Adapter != null)
            {
                BleConstants.Adapter.BluetoothStateChanged += async (o, e) =>
                {
                    if (e.NewState == Plugin.BLE.Abstractions.BluetoothState.TurningOff)
                    {
                        await sfListView.Dispatcher.InvokeAsync(() =>
                        {
                            fileVm.Disconnect();
                        });
                    }
                };
            }
            BindingContext = fileVm;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Send(this, ViewMessages.ConnectionDetails);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width > height)
            {
                masterGrid.Padding = new Thickness(0, 0, 50, 0);
            }
            else
            {
                masterGrid.Padding = 0;
            }
        }

        #endregion
    }
}
