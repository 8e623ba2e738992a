/*
 * Page for an Mx21 or M730 meter view model. Both constructors go through ConstructorDetails,
 * which sets the binding, opens the configuration picker on a ConfigurationPicker message and
 * mirrors the device's kiosk visibility onto kipcCnt. Devices whose model is Mx25 use the 730
 * picker controls, and all others use the standard ones. Every size allocation steps back any open
 * picker, and disappearing restores resource-based theme colours.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using static BrireTo.SDK.LorvaDex.Core.GalneRo;
using static BrireTo.SDK.ObviRa.Utilities.ModelConstants;

using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.ViewModels;

using BrireTo.SDK.ObviRa.BleDeviceWrapper;

using BrireTo.SDK.LorvaDex.Localization;
using BrireTo.SDK.LorvaDex.Utilities;

using Plugin.BLE;
using Plugin.SimpleAudioPlayer;


using DrariTec.Services;

namespace DrariTec.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DosimeterPage : ContentPage
    {
        #region Constructor
        public DosimeterPage(Mx21MeterViewModel device)
        {
            InitializeComponent();
            ConstructorDetails(device);

            // The Mx21 constructor reads RecordingLogType through vm.Device, while the M730
            // constructor reads it directly from the view model.
            Mx21MeterViewModel vm = (Mx21MeterViewModel)BindingContext;

            if (vm.Device.RecordingLogType == LogType.Setup)
            {
                ConfigurationsPickerStackbtn.SetAppThemeColor(StackLayout.BackgroundColorProperty, Color.Black, Color.White);
            }
        }

        public DosimeterPage(M730MeterViewModel device)
        {
            InitializeComponent();
            ConstructorDetails(device);

            if (device.RecordingLogType == LogType.Setup)
            {
                ConfigurationsPickerStackbtn730.SetAppThemeColor(StackLayout.BackgroundColorProperty, Color.Black, Color.White);
            }
        }

        private void ConstructorDetails(ISpartanMeterViewModel device)
        {
            BindingContext = device;

            ConfigurationPicker.IsVisible = false;

            // Any ConfigurationPickerViewModel sending this message opens a picker. Mx25 devices
            // get the 730 modal; any other model also hides the kiosk control before the standard
            // modal opens.
            MessagingCenter.Subscribe<ConfigurationPickerViewModel, string>(this, ViewMessages.ConfigurationPicker, (sender, arg) =>
            {
                Device.InvokeOnMainThreadAsync(() =>
                   {
                       if (device.Device.DeviceModel == MeterModel.Mx25)
                       {
                           ConfigurationsPickerStackbtn730.IsVisible = false;
                           ConfigurationPickerModal730.IsVisible = true;
                           ConfigurationPicker730.IsVisible = true;
                       }
                       else
                       {
                           kipcCnt.IsVisible = false;
                           ConfigurationsPickerStackbtn.IsVisible = false;
                           ConfigurationPickerModal.IsVisible = true;
                           ConfigurationPicker.IsVisible = true;
                       }
                   });
            });

            // Every property change is dispatched to the main thread, but only IsKioskVisible
            // changes have an effect: kipcCnt's visibility is set to match its new value.
            device.PropertyChanged += (s, e) =>
            {
                Device.InvokeOnMainThreadAsync(() =>
                {
                    string propertyName = e.PropertyName;

                    if (propertyName == nameof(device.Device.IsKioskVisible) && device.Device.IsKioskVisible == true)
                    {
                        kipcCnt.IsVisible = true;
                    }
                    else if (propertyName == nameof(device.Device.IsKioskVisible) && device.Device.IsKioskVisible == false)
                    {
                        kipcCnt.IsVisible = false;
                    }
                });
            };

            // These inverted theme colours are replaced with the LightBlue/DarkBlue resources in
            // OnDisappearing.
            ConfigurationSelectTitle.SetAppThemeColor(StackLayout.BackgroundColorProperty, Color.Black, Color.White);
            ConfigurationsPickerLabel730.SetAppThemeColor(Label.TextColorProperty, Color.White, Color.Black);
            ConfigurationsPickerStack730.SetAppThemeColor(StackLayout.BackgroundColorProperty, Color.White, Color.Black);

        }
        #endregion

        #region Overrides
        protected override void OnAppearing()
        {

            ISpartanMeterViewModel device = (ISpartanMeterViewModel)BindingContext;

            // The kiosk control is hidden on each appearance unless a file was selected through
            // the binding context.
            if (device.IsFileSelectedByBindingContext == false)
            {
                device.Device.IsKioskVisible = false;
            }

            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            // Colours are looked up by key in the application resources, so those four keys must
            // exist and hold Color values.
            Color lightGrayBackground = (Color)Application.Current.Resources["LightGray"];
            Color lightBlueBackground = (Color)Application.Current.Resources["LightBlue"];
            Color darkGrayBackground = (Color)Application.Current.Resources["DarkGray"];
            Color darkBlueBackground = (Color)Application.Current.Resources["DarkBlue"];

            ConfigurationSelectTitle.SetAppThemeColor(StackLayout.BackgroundColorProperty, lightBlueBackground, darkBlueBackground);
            ConfigurationsPickerStack730.SetAppThemeColor(StackLayout.BackgroundColorProperty, lightBlueBackground, darkBlueBackground);
            ConfigurationsPickerLabel730.SetAppThemeColor(Label.TextColorProperty, Color.Black, Color.White);

            ConfigurationsPickerStack730.IsVisible = false;

            base.OnDisappearing();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Horizontal padding is 30 in portrait and 60 in landscape.
            if (width < height)
            {
                dosimetarPageMasterGrid.Padding = new Thickness(30, 0, 30, 0);
            }
            else
            {
                dosimetarPageMasterGrid.Padding = new Thickness(60, 0, 60, 0);
            }

            // A size change steps the 730 picker back one level. An open stack closes, and an open
            // modal closes with its picker while the stack reopens. The standard modal closes and
            // its button returns. For example, rotating with the 730 modal open leaves only the
            // stack showing.
            if (ConfigurationsPickerStack730.IsVisible == true)
            {
                ConfigurationsPickerStack730.IsVisible = false;
            }
            else if (ConfigurationPickerModal730.IsVisible == true)
            {
                ConfigurationPickerModal730.IsVisible = false;
                ConfigurationPicker730.IsVisible = false;
                ConfigurationsPickerStack730.IsVisible = true;
            }

            if (ConfigurationPickerModal.IsVisible == true)
            {
                ConfigurationPickerModal.IsVisible = false;
                ConfigurationPicker.IsVisible = false;
                ConfigurationsPickerStackbtn.IsVisible = true;
            }
        }
        #endregion
    }
}
