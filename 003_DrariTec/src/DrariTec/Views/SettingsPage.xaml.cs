/*
 * This is the code-behind of a settings page, bound to the DevicePanelViewModel it is given. The
 * language picker lists Localizer.Languages wrapped in LanguageModel objects, and choosing one
 * restarts the view model in that language. Two tap gestures each toggle whether one control is
 * shown: the clear-inactive-meters button or the active-meters switch. Clicking the clear button
 * filters out inactive meters, turns the switch on and hides both controls again.
 */
using BrireTo.SDK.LDDialogService.Interface;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.VelveDor.Controls;
using BrireTo.SDK.VelveDor.ViewModels;
using System;
using System.Linq;
using DrariTec.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DrariTec.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SettingsPage : ContentPage
	{
		public SettingsPage(DevicePanelViewModel devicePanelViewModel)
		{
			InitializeComponent();
            BindingContext = devicePanelViewModel; 
            // The display binding shows each item's FullName, so the picker lists language names
            // and not object names.
            pkrLanguage.ItemDisplayBinding = new Binding(nameof(LanguageModel.FullName));
            pkrLanguage.ItemsSource = Localizer.Languages.Select(language => new LanguageModel { FullName = language }).ToList();
        }

        private void EasterEgg_Tapped(object sender, EventArgs args)
        {
            DependencyService.Get<IDialogService>().ShowDialog("BrireTo.SDK.VelveDor.Dialogs.EasterEggViewModel", true, (arg) =>
            {
            });
        }
        private async void Picker_SelectedIndexChanged(object sender, EventArgs e)
        {
            LanguageModel selectedLanguage = (LanguageModel)pkrLanguage.SelectedItem;
            var devicePanelViewModel = BindingContext as DevicePanelViewModel;
            await devicePanelViewModel.RestartForLanguage(selectedLanguage.FullName);
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Visible becomes Hidden, and any other value becomes Visible.
            ClearInactiveMetersBtn.Visibility = (ClearInactiveMetersBtn.Visibility == Visibility.Visible) ? Visibility.Hidden : Visibility.Visible;
        }

        private void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            OnlyActiveMetersModeSwitch.Visibility = (OnlyActiveMetersModeSwitch.Visibility == Visibility.Visible) ? Visibility.Hidden : Visibility.Visible;
        }

        private async void OnlyActiveMetersModeSwitch_Toggled(object sender, ToggledEventArgs e)
        {
            var devicePanelViewModel = BindingContext as DevicePanelViewModel;
            await devicePanelViewModel.FilterMetersForMeterMode(e.Value);
        }

        private async void ClearInactiveMetersBtn_Clicked(object sender, EventArgs e)
        {
            var devicePanelViewModel = BindingContext as DevicePanelViewModel;
            await devicePanelViewModel.FilterMetersForActivity(false, true);
            // If the switch was off, this change raises Toggled, so
            // OnlyActiveMetersModeSwitch_Toggled also runs FilterMetersForMeterMode(true).
            OnlyActiveMetersModeSwitch.IsToggled = true;
            ClearInactiveMetersBtn.Visibility = Visibility.Hidden;
            OnlyActiveMetersModeSwitch.Visibility = Visibility.Hidden;
        }

    }
}
