/*
 * Page for a dosimeter file's view model. While the page is visible it listens for the Bluetooth
 * adapter turning off and then disconnects that view model. On leaving, it detaches the listener
 * and sends a ConnectionDetails message.
 */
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
        /// <summary>
        /// Held apart from BindingContext so the Bluetooth handler always reaches the view model
        /// given to the constructor.
        /// </summary>
        private readonly SpartanFileViewModel _fileVm;

        #region Constructor
        public DosimeterFilePage(SpartanFileViewModel fileVm)
        {
            InitializeComponent();

            _fileVm = fileVm;
            BindingContext = fileVm;
        }

        private async void OnBluetoothStateChanged(object o, Plugin.BLE.Abstractions.EventArgs.BluetoothStateChangedArgs e)
        {
            if (e.NewState == Plugin.BLE.Abstractions.BluetoothState.TurningOff)
            {
                await sfListView.Dispatcher.InvokeAsync(() =>
                {
                    _fileVm.Disconnect();
                });
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (BleConstants.Adapter != null)
            {
                // Removing before adding keeps exactly one subscription across repeated
                // appearances; removing a handler that is not attached has no effect.
                BleConstants.Adapter.BluetoothStateChanged -= OnBluetoothStateChanged;
                BleConstants.Adapter.BluetoothStateChanged += OnBluetoothStateChanged;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (BleConstants.Adapter != null)
            {
                BleConstants.Adapter.BluetoothStateChanged -= OnBluetoothStateChanged;
            }
            // Sent on every disappearance, whether or not an adapter exists.
            MessagingCenter.Send(this, ViewMessages.ConnectionDetails);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Landscape adds 50 units of right padding; portrait clears all padding.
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
