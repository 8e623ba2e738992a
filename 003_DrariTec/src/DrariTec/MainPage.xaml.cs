/*
 * Code-behind for the main meter list page. The constructor subscribes to Bluetooth adapter state
 * changes, view-model events, view-model property changes and messenger notifications. Each
 * handler then reshapes the list, the info label, the sort button and the option grids through the
 * UI dispatcher. Every list rebuild wraps LocalFileStorage.SortedMetersList in a new collection,
 * and drag-and-drop reorders that same shared list, so later rebuilds keep the dragged order.
 * Orientation layout goes through SetSafeArea, which runs once from the constructor and again on
 * every size allocation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

using DrariTec.ViewModels;
using DrariTec.Services;
using DrariTec.Views;

using BrireTo.SDK.LorvaDex.Localization;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.BleDeviceWrapper;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.ObviRa.Utilities;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.ViewModels;

using static BrireTo.SDK.LorvaDex.Core.GalneRo;
using static BrireTo.SDK.ObviRa.Utilities.ModelConstants;

using Acr.UserDialogs;
using Plugin.BLE;
using Syncfusion.ListView.XForms;

namespace DrariTec
{
    public partial class MainPage : ContentPage
    {
        #region Constructor
        public MainPage(MainPageViewModel vm)
        {
            InitializeComponent();
            // Without an adapter no state handler is attached, so Bluetooth on/off changes will
            // neither reset nor disconnect the view model.
            if (BleConstants.Adapter != null)
            {
                // Only two states are acted on. On resets the view model and TurningOff
                // disconnects it; Off, TurningOn and every other state are ignored. Both calls are
                // marshalled to the page's dispatcher.
                BleConstants.Adapter.BluetoothStateChanged += async (o, e) =>
                {
                    if (e.NewState == Plugin.BLE.Abstractions.BluetoothState.On)
                    {
                        await this.Dispatcher.InvokeAsync(() =>
                        {
                            vm.ResetApp();
                        });
                    }
                    else if (e.NewState == Plugin.BLE.Abstractions.BluetoothState.TurningOff)
                    {
                        await this.Dispatcher.InvokeAsync(() =>
                        {
                            vm.Disconnect();
                        });
                    }
                };
            }

            // ShowDisabledBluetoothAlert detaches itself after the first alert is dismissed, so
            // this subscription yields at most one alert.
            vm.ShowDisabledBluetoothAlert += ShowDisabledBluetoothAlert;
            vm.PoppedToRoot += MainPage_PoppedToRoot;
            BindingContext = vm;

            // No size has been allocated yet at this point, so the initial layout is taken from
            // the display's reported orientation rather than from width and height.
            SetSafeArea(DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Portrait);

            ILocalize language = DependencyService.Get<ILocalize>();
            string sLanguage = language.GetCurrent();

            InfoLabel.FontSize = 12;
            BateryLevelLabel.FontSize = BatteryLevelLabelFontSize;
            

            vm.PropertyChanged += MainPage_PropertyChanged;

            listView.ItemOffset = 15;

            // A deselect notification resets the edit label. The two header-edit messages switch
            // the sort button text and the list's drag mode.
            Messengers.MessagerAtachTableViewCell.Register(this, ProcessMessage);
            
            Messengers.MessagerSelectHeaderTextForEdit.Register(this, SelectHeaderTextForEdit);
            Messengers.MessagerEndHeaderTextForEdit.Register(this, EndHeaderTextEdit);

            InfoLabel.SetAppThemeColor(Label.TextColorProperty, Color.Black, Color.White);
            SelectedDeviceLabel.SetAppThemeColor(Label.TextColorProperty, Color.Black, Color.White);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            SetSafeArea(width < height);
        }

        /// <summary>
        /// The portrait branch reapplies margins only when languageLabel's right padding differs
        /// from leftAndRightMargin, so that padding acts as a marker that portrait values are
        /// already in place. The landscape branch reapplies everything on every call.
        /// </summary>
        void SetSafeArea(bool isPortrait)
        {
            if (isPortrait)
            {
                infoAndRefeshGrid.Padding = orientation;

                if (languageLabel.Padding.Right != leftAndRightMargin)
                {
                    RightSelectedDeviceGrid.Padding = leftAndRightMargin;
                    languageLabel.Padding = leftAndRightMargin;
                    listView.Margin = leftAndRightMargin;
                    MeterOptionsFrame.BackgroundColor = orientation;
                    portraitGridBottomOfList.IsVisible = true;
                    landscapeGridBottomOfList.IsVisible = false;
                    SpartanButtonDark.Margin = buttonMargin;
                    SpartanButtonLight.Margin = buttonMargin;
                    Mx21Button.Margin = buttonMargin;
                    portraitGridBottomOfList.ColumnDefinitions[1].Width = portraitInfoWidth;
                }
            }
            else
            {
                infoAndRefeshGrid.Padding = landscapeRightSafeArea;

                languageLabel.Padding = landscapeLeftRight;
                listView.Margin = landscapeLeftRight;
                RightSelectedDeviceGrid.Padding = landscapeLeftRight;
                MeterOptionsFrame.BackgroundColor = landscapeOrientation;
                portraitGridBottomOfList.IsVisible = false;
                landscapeGridBottomOfList.IsVisible = true;
                SpartanButtonDark.Margin = landscapeButtonMargin;
                SpartanButtonLight.Margin = landscapeButtonMargin;
                Mx21Button.Margin = landscapeButtonMargin;
                portraitGridBottomOfList.ColumnDefinitions[1].Width = landscapeInfoWidth;
            }
        }
        #endregion
        #region Eventhandlers
        /// <summary>
        /// Only changes to the meters list or the selected meter trigger a rebuild. The rebuild is
        /// posted to the dispatcher without awaiting it, so this handler returns before the UI
        /// changes.
        /// </summary>
        void MainPage_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            MainPageViewModel instance = (MainPageViewModel)sender;

            string propertyName = e.PropertyName;
            if (propertyName == MainPageConstants.PropertyMetersList || propertyName == SelectedMeter)
            {
#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
                instance.Dispatcher.InvokeAsync(() =>
                {
                    instance.ListItemSource = new ObservableCollection<IModel>(LocalFileStorage.SortedMetersList);
                    // The sort button shows only when the info label is hidden and there is either
                    // more than one meter or a visible drag indicator. For example, one meter with
                    // no drag indicator hides it. InfoLabel's visibility is read here before this
                    // pass updates it below.
                    this.SortMeters.IsVisible = InfoLabel.IsVisible != true && (instance.ListItemSource.Count > 1 || listView.DragIndicatorIsVisible == true);
                    TopRightDeviceImage.IsVisible = instance.SelectedMeter != null;
                    SelectedDeviceLabel.Text = instance.SelectedMeter != null ? $"{instance.SelectedMeter.DeviceNickname}" : Language.NoMeterSelected;

                    if (instance.ListItemSource.Count == 0)
                    {
                        InfoLabel.Text = Language.AddDevicesMessage;
                        InfoLabel.IsVisible = true;
                    }
                    else
                    {
                        InfoLabel.IsVisible = false;
                    }

                    // With the sort button showing, the first column of each option grid takes the
                    // remaining star width and the second gets MeterKeyButtonSize. Otherwise both
                    // columns get fixed widths.
                    if (this.SortMeters.IsVisible == true)
                    {
                        MeterOptionsSpartanGrid.ColumnDefinitions[0].Width = GridLength.Star;
                        MeterOptionsSpartanGrid.ColumnDefinitions[1].Width = MeterKeyButtonSize;
                        MeterOptionsGrid.ColumnDefinitions[0].Width = GridLength.Star;
                        MeterOptionsGrid.ColumnDefinitions[1].Width = MeterKeyButtonSize;
                    }
                    else
                    {
                        MeterOptionsSpartanGrid.ColumnDefinitions[0].Width = SortMeter;
                        MeterOptionsSpartanGrid.ColumnDefinitions[1].Width = MetersButton2;
                        MeterOptionsGrid.ColumnDefinitions[0].Width = HidenMeter;
                        MeterOptionsGrid.ColumnDefinitions[1].Width = MetersButton;
                    }

                });
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            }
        }

        /// <summary>
        /// Same rebuild as the property-change path. With no selected meter, the sort button is
        /// hidden and its text reset, so a leftover "end sort" label does not survive the return to
        /// root. With a selected meter, the label shows a prefix, a blank line and the nickname.
        /// </summary>
        void MainPage_PoppedToRoot(object sender, NavigationEventArgs e)
        {
            MainPageViewModel instance = (MainPageViewModel)sender;
#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            instance.Dispatcher.InvokeAsync(() =>
            {
                instance.ListItemSource = new ObservableCollection<IModel>(LocalFileStorage.SortedMetersList);
                this.SortMeters.IsVisible = InfoLabel.IsVisible != true && (instance.ListItemSource.Count > 1 || listView.DragIndicatorIsVisible == true);

                if (instance.SelectedMeter == null)
                {
                    this.SortMeters.IsVisible = false;
                    SortMeters.Text = Language.SortMeters;

                    MeterOptionsSpartanGrid.ColumnDefinitions[0].Width = SortMeter;
                    MeterOptionsSpartanGrid.ColumnDefinitions[1].Width = MetersButton2;
                    MeterOptionsGrid.ColumnDefinitions[0].Width = HidenMeter;
                    MeterOptionsGrid.ColumnDefinitions[1].Width = MetersButton;
                }
                else
                {
                    SelectedDeviceLabel.Text = $"{Language.SelectedMeter}:\n\n{instance.SelectedMeter.DeviceNickname}";
                }

                if (instance.ListItemSource.Count == 0)
                {
                    InfoLabel.Text = Language.AddDevicesMessage;
                    InfoLabel.IsVisible = true;
                }
                else
                {
                    InfoLabel.IsVisible = false;
                }
            });
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed

        }

        /// <summary>
        /// Notifications other than DeselectMeter are ignored.
        /// </summary>
        void ProcessMessage(MessagePayload notificationMessage)
        {
            if (notificationMessage.NotificationMessage == DeselectMeter)
            {
                EditCancelButtons.UpdateEditLabel(Language.EditFullMetersList);
            }
        }

        /// <summary>
        /// Header editing starts a drag without a long press (DragStartMode.Default) and shows the
        /// sort button with its end-sorting text.
        /// </summary>
        void SelectHeaderTextForEdit(MessagePayload notificationMessage)
        {
            SortMeters.Text = Language.EndSortMeters;
            SortMeters.IsVisible = true;
            listView.DragStartMode = DragStartMode.Default;
        }

        /// <summary>
        /// Ending the header edit restores long-press dragging and the normal sort text, but leaves
        /// the button's visibility unchanged.
        /// </summary>
        void EndHeaderTextEdit(MessagePayload notificationMessage)
        {
            SortMeters.Text = Language.SortMeters;
            listView.DragStartMode = DragStartMode.OnHold;
        }

        /// <summary>
        /// The frame opacity changes on every call. When nothing is selected (as when
        /// AppSettingsTapped forwards here), nothing else happens. Otherwise CurrentDevice is set
        /// before the view model is told, so the view model sees the new current device.
        /// </summary>
        void ListItem_Tapped(object sender, EventArgs args)
        {
            MainPageViewModel vm = (MainPageViewModel)BindingContext;

            eventFrame.Opacity = .03;

            IModel selectedItem = listView.SelectedItem as IModel;

            if (selectedItem != null)
            {
                LocalFileStorage.CurrentDevice = selectedItem;
                vm.ListItemManualyTapped(selectedItem);
            }
        }

        void AddDeviceTapped(object sender, EventArgs args)
        {
            MainPageViewModel vm = (MainPageViewModel)BindingContext;
            vm.AddDeviceTapped();
        }

        /// <summary>
        /// The modal is opened disabled and CloseMeterStateChangeTapped re-enables it. Which panel
        /// appears depends on the Changeover label text being exactly "Changeover 1". Any other
        /// text opens the firmware view.
        /// </summary>
        void ShowChangeStateTapped(object sender, EventArgs e)
        {
            MainPageViewModel vm = (MainPageViewModel)BindingContext;

#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            listView.Dispatcher.InvokeAsync(() =>
            {
                ChangeoverModal.IsEnabled = false;
                ChangeoverModal.IsVisible = true;

                if (Changeover.Text == "Changeover 1")
                {
                    FirmwareVersionView.IsVisible = false;
                    fileNamesGrid.IsVisible = false;
                    meterStatusView.IsVisible = false;
                    dosimeterChangeStateView.IsVisible = true;
                }
                else
                {
                    FirmwareVersionView.IsVisible = true;
                    meterStatusView.IsVisible = false;
                    fileNamesGrid.IsVisible = false;
                    dosimeterChangeStateView.IsVisible = false;

                    FirmwareVersionView.InstallProgressBar.ProgressColor = FirmwareVersionView.MeterInstallProgressBar.ProgressColor = Color.DodgerBlue;

                    // The firmware list is rebuilt from allFirmwareFiles on each open, and both
                    // progress labels are reset to Language.equalSlice.
                    IList<FileInformationModel> fileInformation = FirmwareVersionPageViewModel.GetFirmwareInformation(FirmwareVersionView.allFirmwareFiles);
                    FirmwareVersionView.FirmwarefileInformation = new ObservableCollection<FileInformationModel>(fileInformation);
                    FirmwareVersionView.allFilesList.ItemsSource = FirmwareVersionView.FirmwarefileInformation;

                    FirmwareVersionView.InstallProgressLabel.SetAppThemeColor(Label.TextColorProperty, Color.Black, Color.White);
                    FirmwareVersionView.MeterInstallProgressLabel.SetAppThemeColor(Label.TextColorProperty, Color.Black, Color.White);
                    FirmwareVersionView.InstallProgressLabel.Text = FirmwareVersionView.MeterInstallProgressLabel.Text = Language.equalSlice;
                }
            });
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
        }

        /// <summary>
        /// Starting a drag hides the swipe-menu panels. A drop moves the item inside
        /// SortedMetersList itself, so the stored order follows the drag. Actions other than
        /// StartDrag and Drop are ignored.
        /// </summary>
        void ListView_ItemDragging(object sender, Syncfusion.ListView.XForms.ItemDraggingEventArgs e)
        {
            if (e.Action == DragAction.StartDrag)
            {
#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
                listView.Dispatcher.InvokeAsync(() =>
                {
                    FirmwareVersionView.IsVisible = false;
                    meterStatusView.IsVisible = false;
                    fileNamesGrid.IsVisible = false;
                    dosimeterChangeStateView.IsVisible = false;
                });
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            } 
            else if (e.Action == DragAction.Drop)
            {
                // The remove comes before the insert, so NewIndex is applied to the shortened
                // list. For example, [A,B,C] with A dropped at index 2 becomes [B,C] and then
                // [B,C,A].
                LocalFileStorage.SortedMetersList.Remove((IModel)e.ItemData);
                LocalFileStorage.SortedMetersList.Insert(e.NewIndex, (IModel)e.ItemData);
            }
        }

        /// <summary>
        /// Case 0 gives the view model this page's ChangeStateMeters and awaits ChangeStateModel
        /// inside the dispatched lambda. Cases 1 and 2 only clear unsaved-change flags. Any other
        /// value does nothing.
        /// </summary>
        void ChangeStateTappedShared(MeterViewModelBase vm, int option)
        {
#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            listView.Dispatcher.InvokeAsync(async () =>
            {
                switch (option)
                {
                    case 0:
                        vm.ChangeStateMeters = ChangeStateMeters;
                        await vm.ChangeStateModel();
                        break;
                    case 1:
                        ToggleLoggingStatus.UnsavedChanges = false;
                        break;
                    case 2:
                        TerminalView.UnsavedChanges = false;
                        break;
                }
            });
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
        }

        void ChangeStateTapped1(object sender, EventArgs e)
        {
            // The enum value, cast to int, picks the case in ChangeStateTappedShared. A null
            // selected meter passes the cast unchanged.
            ChangeStateTappedShared((MeterViewModelBase)((MainPageViewModel)BindingContext).SelectedMeter, (int)ChangeOptions.Dosimeter);
        }

        void ChangeStateTapped2(object sender, EventArgs e)
        {
            ChangeStateTappedShared((MeterViewModelBase)((MainPageViewModel)BindingContext).SelectedMeter, (int)ChangeOptions.Meter);
        }

        void Info_OnTapped(object sender, EventArgs e)
        {
            Info_OnTappedLabel(this, Language.AddDevicesMessage);
        }

        void CloseMeterStateChangeTapped(object sender, EventArgs e)
        {
            ChangeoverModal.IsVisible = false;
            ChangeoverModal.IsEnabled = true;
        }

        /// <summary>
        /// InfoLabel visibility is computed before the sort button here, so the sort rule sees the
        /// new value. An empty list shows the label and hides the button.
        /// </summary>
        void RefreshListTapped(object sender, EventArgs e)
        {
            MainPageViewModel vm = (MainPageViewModel)BindingContext;

            Device.InvokeOnMainThreadAsync(() =>
            {
                vm.ListItemSource = new ObservableCollection<IModel>(LocalFileStorage.SortedMetersList);
                InfoLabel.Text = Language.AddDevicesMessage;
                InfoLabel.IsVisible = vm.ListItemSource.Count == 0;
                this.SortMeters.IsVisible = InfoLabel.IsVisible != true && (vm.ListItemSource.Count > 1 || listView.DragIndicatorIsVisible == true);
            });

        }

        /// <summary>
        /// When any visible meters exist, this acts like tapping the selected list item. Otherwise
        /// settings open only when both the hidden list and the Hvm200 list are empty. The Hvm200
        /// check wins when both are non-empty: with 1 Hvm200 meter and 2 hidden meters, the Hvm200
        /// toast is shown.
        /// </summary>
        void AppSettingsTapped(object sender, EventArgs e)
        {
            MainPageViewModel vm = (MainPageViewModel)BindingContext;
            if (LocalFileStorage.Meters.Count > 0)
            {
                ListItem_Tapped(this, EventArgs.Empty);
            }
            else
            {
                int hiddenCount = LocalFileStorage.HiddenMetersList.Count;
                int hvmCount = LocalFileStorage.Hvm200List.Count;

                if (hvmCount == 0 && hiddenCount == 0)
                {
                    vm.AppSettingsTapped();
                }
                else if (hvmCount > 0)
                {
                    UserDialogs.Instance.Toast(Language.PleaseRemoveTheHvm200Meter);
                }
                else
                {
                    UserDialogs.Instance.Toast(Language.PleaseRemoveTheHiddenMeter);
                }
            }
        }

        /// <summary>
        /// The selection is read inside the main-thread callback, so it is whatever is selected
        /// when that callback runs.
        /// </summary>
        void Rename()
        {
            Device.InvokeOnMainThreadAsync(() =>
            {
                MainPageViewModel vm = (MainPageViewModel)BindingContext;
                IModel device = (IModel)listView.SelectedItem;
                vm.RenameTapped(device);
            });
        }

        void Hide()
        {
            Device.InvokeOnMainThreadAsync(() =>
            {
                MainPageViewModel vm = (MainPageViewModel)BindingContext;
                IModel selectedItem = (IModel)listView.SelectedItem;

                HideDevice(vm, selectedItem);
            });
        }

        void RenameTapped(object sender, EventArgs e) => Rename();

        void HideTapped(object sender, EventArgs e) => Hide();

        /// <summary>
        /// The page registers itself as the view model's MessageFromChild before hiding the swipe
        /// menu, the sort button and the file-name list.
        /// </summary>
        void ListView_SwipeStarted(object sender, Syncfusion.ListView.XForms.SwipeStartedEventArgs e)
        {
            ((MainPageViewModel)BindingContext).MessageFromChild = this;

#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            listView.Dispatcher.InvokeAsync(() =>
            {
                SwipeOpenMeter.IsVisible = false;
                SortMeters.IsVisible = false;
                fileNamesGrid.IsVisible = false;
            });
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
        }

        /// <summary>
        /// A left swipe selects the swiped item and opens the menu; any other direction closes it.
        /// The selection set here is what Rename, Hide and FileName_Tapped later act on.
        /// </summary>
        void ListView_SwipeEnded(object sender, Syncfusion.ListView.XForms.SwipeEndedEventArgs e)
        {
#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            listView.Dispatcher.InvokeAsync(() =>
            {
                if (e.Direction == Syncfusion.ListView.XForms.SwipeDirection.Left)
                {
                    listView.SelectedItem = e.ItemData;
                    SwipeOpenMeter.IsVisible = true;
                }
                else
                {
                    SwipeOpenMeter.IsVisible = false;
                }
            });
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            // File names are loaded only for a left swipe on a SpartanMeterViewModelBase item. The
            // task is discarded, so this handler does not wait for it.
            if (e.Direction == Syncfusion.ListView.XForms.SwipeDirection.Left && e.ItemData is SpartanMeterViewModelBase dosimeter)
                _ = ShowFileNamesAsync(dosimeter);
        }

        /// <summary>The swiped dosimeter's files listed in its menu.</summary>
        async System.Threading.Tasks.Task ShowFileNamesAsync(SpartanMeterViewModelBase dosimeter)
        {
            // The view model call is awaited first, and the list and grid are then updated on the
            // main thread. The grid becomes visible only after the names arrive.
            List<string> names = await ((MainPageViewModel)BindingContext).DosimeterFileNamesAsync(dosimeter);
            await Device.InvokeOnMainThreadAsync(() =>
            {
                fileNamesList.ItemsSource = names;
                fileNamesGrid.IsVisible = true;
            });
        }

        void FileName_Tapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // The meter comes from the main list's selection, set by the left swipe, and the file
            // name comes from the tapped row's item data.
            _ = ((MainPageViewModel)BindingContext).OpenDosimeterFileAsync((SpartanMeterViewModelBase)listView.SelectedItem, (string)e.ItemData);
        }

        void leftImage_BindingContextChanged(object sender, EventArgs e)
        {
            // The swipe image is reassigned on every binding context change of the template.
            leftImage.Source = ImageService.SwipeDeviceImage();
        }

        void rightImage_BindingContextChanged(object sender, EventArgs e)
        {
            rightImage.Source = ImageService.SwipeDeviceImage();
        }

        /// <summary>
        /// The handler waits for the alert to be dismissed before unsubscribing. Later raises of
        /// the event by the view model show nothing.
        /// </summary>
        async void ShowDisabledBluetoothAlert()
        {
            MainPageViewModel vm = (MainPageViewModel)BindingContext;
            await this.DisplayAlert($"{Language.BluetoothIsDisabled}", $"\n{Language.BluetoothIsDisabledMessage}", "Ok");
            vm.ShowDisabledBluetoothAlert -= ShowDisabledBluetoothAlert;
        }

        protected override void OnAppearing()
        {
            listView.SelectedItem = null;
            base.OnAppearing();
        }

        /// <summary>
        /// The swipe-menu cleanup runs only when the menu is open. It resets firmware progress,
        /// hides the panels, drops nickname focus and clears the selection. Here the sort button
        /// rule counts LocalFileStorage.Meters rather than the list source. The changeover modal is
        /// closed and re-enabled every time.
        /// </summary>
        protected override void OnDisappearing()
        {
            if (SwipeOpenMeter.IsVisible)
            {
                FirmwareVersionView.InstallProgressLabel.Text = FirmwareVersionView.MeterInstallProgressLabel.Text = Language.equalSlice;
                FirmwareVersionView.InstallProgressBar.Progress = FirmwareVersionView.MeterInstallProgressBar.Progress = 0;

                FirmwareVersionView.IsVisible = false;
                meterStatusView.IsVisible = false;
                fileNamesGrid.IsVisible = false;
                dosimeterChangeStateView.IsVisible = false;

                NicknameEntry.Unfocus();
                SwipeOpenMeter.IsVisible = false;

                listView.SelectedItem = null;
                SortMeters.IsVisible = InfoLabel.IsVisible != true && (LocalFileStorage.Meters.Count > 1 || listView.DragIndicatorIsVisible == true);
            }

            ChangeoverModal.IsVisible = false;
            ChangeoverModal.IsEnabled = true;

            base.OnDisappearing();
        }

        void NicknameEntry_Unfocused(object sender, FocusEventArgs e)
        {
            NicknameUnfocused(sender, e);
        }

        void NicknameEntry_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NicknameTextChanged(sender, e);
        }

        /// <summary>
        /// Any running animation on the sort button is cancelled before toggling. The current
        /// DragStartMode decides the direction: OnHold enters sorting (15 vertical spacing,
        /// immediate drag, end text, star/key columns), and any other mode leaves it and restores
        /// the fixed column widths.
        /// </summary>
        void SortMeters_Tapped(object sender, EventArgs e)
        {
            ViewExtensions.CancelAnimations(this.SortMeters);

#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
            listView.Dispatcher.InvokeAsync(() =>
            {

                if (listView.DragStartMode == DragStartMode.OnHold)
                {
                    listView.ItemSpacing = new Thickness(0, 15, 0, 15);
                    listView.DragStartMode = DragStartMode.Default;
                    this.SortMeters.Text = Language.EndSortMeters;
                    
                    MeterOptionsSpartanGrid.ColumnDefinitions[0].Width = GridLength.Star;
                    MeterOptionsSpartanGrid.ColumnDefinitions[1].Width = MeterKeyButtonSize;
                    MeterOptionsGrid.ColumnDefinitions[0].Width = GridLength.Star;
                    MeterOptionsGrid.ColumnDefinitions[1].Width = MeterKeyButtonSize;
                }
                else
                {
                    this.SortMeters.Text = Language.SortMeters;
                    listView.ItemSpacing = new Thickness(0);
                    listView.DragStartMode = DragStartMode.OnHold;
                    
                    MeterOptionsSpartanGrid.ColumnDefinitions[0].Width = SortMeter;
                    MeterOptionsSpartanGrid.ColumnDefinitions[1].Width = MetersButton2;
                    MeterOptionsGrid.ColumnDefinitions[0].Width = HidenMeter;
                    MeterOptionsGrid.ColumnDefinitions[1].Width = MetersButton;
                }
            });
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed
        }
        #endregion
    }
}
