/*
 * Code-behind for the tabbed page where known meters are chosen and added to the device panel. The
 * constructor binds the page to the DevicePanelViewModel, shows its initialized known-meter
 * entries in an SfListView, and wires the address fields, the add dialog's order and cancel
 * requests, list taps and swipes. The selected entries, together with the typed address and port,
 * go to __BeginAddKnownMeter. A right swipe removes a scanned entry, and the other handlers show
 * an entry's details or manage the add dialog's visibility.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

using DrariTec.ViewModels;
using DrariTec.Utilities;

using BrireTo.SDK.VelveDor.ViewModels;
using BrireTo.SDK.LorvaDex.Utilities;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using System.Linq;
using Syncfusion.ListView.XForms;
using BrireTo.SDK.LorvaDex.Logging;
using System;

namespace DrariTec.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddMeterPage : TabbedPage
    {
        DevicePanelViewModel _devicePanelViewModel;
        int itemIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AddMeterPage(DevicePanelViewModel devicePanelViewModel)
        {
            _devicePanelViewModel = devicePanelViewModel;
            InitializeComponent();
            BindingContext = _devicePanelViewModel;

            // The filter is LINQ's deferred Where, run again each time the list enumerates its
            // source; it hides entries whose display name contains BLE (case-sensitive) and whose
            // device class is FileManager.
            this.lview.ItemsSource = _devicePanelViewModel.KnownMeterEntryInitialized.Where(
                item => {
                    return
                        !(item.DisplayName.Contains("BLE") && item.DeviceClass == LDDeviceClass.FileManager);
                });

            this.dlgIP.Changed += dlgIpAddress_Changed;
            this.dlgPort.Changed += dlgPort_Changed;

            dlgAddMeter.OrderReq = AddMeterClicked;
            dlgAddMeter.CancelReq = CancelClicked;

            lview.ItemTapped += Show_OnTapped;
            lview.SwipeStarted += ListView_SwipeStarted;
            lview.SwipeEnded += ListView_SwipeEnded;
            leftImage.BindingContextChanged += leftImage_BindingContextChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dlgIpAddress_Changed(object sender, System.EventArgs args)
        {
            _devicePanelViewModel.BulkModeValue = false;  // new in 2019.2 can no longer disperse bulk with an address 

            _devicePanelViewModel.IpAddress = dlgIP.Value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dlgPort_Changed(object sender, System.EventArgs args)
        {
            _devicePanelViewModel.BulkModeValue = false;  // new in 2019.2 can no longer disperse bulk with an address 

            _devicePanelViewModel.Port = dlgPort.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddMeterClicked(object sender, System.EventArgs args)
        {
            // Selected items are copied first because the selection is cleared below while the add
            // runs without being awaited.
            List<object> items = new List<object>();
            foreach (var item in lview.SelectedItems)
                items.Add(item);
            (_devicePanelViewModel.IpAddress, _devicePanelViewModel.Port) = (dlgIP.Value, dlgPort.Value);

            // Cast throws InvalidCastException during enumeration if a selected item is not a
            // KnownMeterEntry.
            _ = _devicePanelViewModel.__BeginAddKnownMeter(items.Cast<KnownMeterEntry>());

            lview.SelectedItems.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Show_OnTapped(object sender, System.EventArgs args)
        {
            if (((SfListView)sender).SelectedItem != null)
            {
                KnownMeterEntry item = ((SfListView)sender).SelectedItem as KnownMeterEntry;

                // A tapped item that is not a KnownMeterEntry sets the detail view's context to
                // null.
                lviewDetail.BindingContext = item;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ListView_SwipeStarted(object sender, SwipeStartedEventArgs e)
        {
            dlgAddMeter.IsVisible = false;
            var timeout = 5000;
            // The callback returns false, so the timer fires once and shows the dialog again 5
            // seconds after the swipe began.
            Device.StartTimer(System.TimeSpan.FromMilliseconds(timeout), () =>
            {
                dlgAddMeter.IsVisible = true;
                return false;
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ListView_SwipeEnded(object sender, SwipeEndedEventArgs e)
        {
            // Only a right swipe with a non-zero offset removes an entry; left, up and down swipes
            // and zero offsets do nothing.
            if (e.SwipeDirection != SwipeDirection.Left && e.SwipeOffset != 0)
            {
                switch (e.SwipeDirection)
                {
                    case SwipeDirection.Right:
                        itemIndex = e.ItemIndex;

                        // The entry is removed by its list index, then the scan list is
                        // rearranged, and only then are the known and added lists raised, so
                        // bindings read the final state.
                        _devicePanelViewModel.buildingScanKnownListResult.RemoveAt(itemIndex);

                        _devicePanelViewModel._arrangeBuildingScanMeters();

                        _devicePanelViewModel.__RaiseKnown();

                        _devicePanelViewModel.__RaiseAdded();

                        break;
                    default:
                        break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Delete()
        {
            
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void leftImage_BindingContextChanged(object sender, System.EventArgs e)
        {
            Image leftImage = (Image)sender;
            // Clearing first keeps exactly one tap recognizer on the image, however often its
            // context changes.
            leftImage.GestureRecognizers.Clear();
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.NumberOfTapsRequired = 1;
            tapGestureRecognizer.Command = new Command(Delete);
            leftImage.GestureRecognizers.Add(tapGestureRecognizer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelClicked(object sender, System.EventArgs args)
        {
            lview.SelectedItems.Clear();
        }

        public class SemiNumericComparer : System.Collections.Generic.IComparer<string>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int Compare ( string s1, string s2 ) => string.Compare ( s1, s2 );
        }
    }
}
