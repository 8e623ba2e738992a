using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using BrireTo.SDK.VelveDor.Base;
using Plugin.Multilingual;
using Xamarin.Forms;
using BrireTo.SDK.VelveDor.Interface;
using DrariTec.Services;
using DrariTec.ViewModels;

namespace BrireTo.SDK.ObviRa.Utilities
{
    /// <summary>
    /// The layout values of the app's pages, by orientation, and the helpers the pages share.
    /// </summary>
    public static class ModelConstants
    {
        #region Portrait

        /// <summary>The portrait layout: the padding of the info and refresh row and the background of the meter options.</summary>
        public static OrientationLayout orientation { get; } = new OrientationLayout(new Thickness(0), Color.White);

        /// <summary>The margin at the left and right of the lists in portrait.</summary>
        public static double leftAndRightMargin { get; } = 20;

        public static Thickness buttonMargin { get; } = new Thickness(5, 0);

        public static GridLength portraitInfoWidth { get; } = new GridLength(1, GridUnitType.Star);

        #endregion

        #region Landscape

        /// <summary>The safe area at the right of a landscape screen.</summary>
        public static Thickness landscapeRightSafeArea { get; } = new Thickness(0, 0, 44, 0);

        /// <summary>The safe areas at the left and right of a landscape screen.</summary>
        public static Thickness landscapeLeftRight { get; } = new Thickness(44, 0);

        /// <summary>The background of the meter options in landscape: the page's own shows through.</summary>
        public static Color landscapeOrientation { get; } = Color.Transparent;

        public static Thickness landscapeButtonMargin { get; } = new Thickness(10, 0);

        public static GridLength landscapeInfoWidth { get; } = new GridLength(2, GridUnitType.Star);

        #endregion

        #region Meters list

        public static double BatteryLevelLabelFontSize { get; } = 10;

        /// <summary>The width of the meter key button beside the sort button while the meters can be sorted.</summary>
        public static GridLength MeterKeyButtonSize { get; } = new GridLength(60);

        /// <summary>The sort column while the meters can't be sorted: none.</summary>
        public static GridLength SortMeter { get; } = new GridLength(0);

        /// <summary>The meters button of the Spartan options while the meters can't be sorted: the whole row.</summary>
        public static GridLength MetersButton2 { get; } = GridLength.Star;

        /// <summary>The hidden meters column while the meters can't be sorted: none.</summary>
        public static GridLength HidenMeter { get; } = new GridLength(0);

        /// <summary>The meters button while the meters can't be sorted: the whole row.</summary>
        public static GridLength MetersButton { get; } = GridLength.Star;

        /// <summary>The property of the main page's view model that holds the meter chosen.</summary>
        public const string SelectedMeter = nameof(MainPageViewModel.SelectedMeter);

        /// <summary>The notification that a meter was deselected.</summary>
        public const string DeselectMeter = nameof(DeselectMeter);

        /// <summary>The option the change-state view set: 0 pauses a running meter, any other stops it.</summary>
        public static int ChangeStateMeters { get; set; }

        /// <summary>What the change-state view changes.</summary>
        public enum ChangeOptions
        {
            Dosimeter,
            Meter
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Shows the information on the page.
        /// </summary>
        public static void Info_OnTappedLabel(Page page, string message)
        {
            _ = page.DisplayAlert(string.Empty, message, "Ok");
        }

        /// <summary>
        /// Hides the meter: the device panel hides it, and the app's lists move it to the hidden ones.
        /// </summary>
        public static void HideDevice(MainPageViewModel vm, IModel device)
        {
            vm.devicePanelViewModel.HideMeter((IMeterViewModel)device);

            LocalFileStorage.Meters.Remove(device);
            LocalFileStorage.SortedMetersList.Remove(device);
            LocalFileStorage.HiddenMetersList.Add(device);

            vm.ListItemSource = new ObservableCollection<IModel>(LocalFileStorage.SortedMetersList);
        }

        /// <summary>
        /// The nickname entry lost the focus: the device panel ends the rename with the nickname typed.
        /// </summary>
        public static void NicknameUnfocused(object sender, FocusEventArgs e)
        {
            Entry entry = (Entry)sender;
            MainPageViewModel vm = (MainPageViewModel)entry.BindingContext;

            vm.devicePanelViewModel.TextBoxLostFocusCommandMobile.Execute(entry.Text);
        }

        /// <summary>
        /// The nickname entry changed: the meter being renamed (the swiped one) shows the nickname typed.
        /// </summary>
        public static void NicknameTextChanged(object sender, PropertyChangedEventArgs e)
        {
            Entry entry = (Entry)sender;

            if (e.PropertyName == Entry.TextProperty.PropertyName && entry.BindingContext is MainPageViewModel vm)
            {
                foreach (IModel meter in vm.devicePanelViewModel.FlatTabHeaderList.OfType<MeterViewModelBase>().Where(m => m.IsHeaderTextEditable))
                    meter.DeviceNickname = entry.Text;
            }
        }

        /// <summary>
        /// Puts the app's language in force for the texts looked up on this (the main) thread.
        /// </summary>
        public static void SetLanguages()
        {
            CultureInfo.CurrentUICulture = CrossMultilingual.Current.CurrentCultureInfo;
        }

        #endregion

        /// <summary>
        /// A layout value a page takes both as a padding and as a background colour.
        /// </summary>
        public struct OrientationLayout
        {
            public OrientationLayout(Thickness padding, Color background)
            {
                Padding = padding;
                Background = background;
            }

            public Thickness Padding { get; }

            public Color Background { get; }

            public static implicit operator Thickness(OrientationLayout layout) => layout.Padding;

            public static implicit operator Color(OrientationLayout layout) => layout.Background;
        }
    }
}
