using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.ViewModels;
using DrariTec;
using DrariTec.Connection;
using DrariTec.Services;
using DrariTec.ViewModels;
using DrariTec.Views;
using GalaSoft.MvvmLight.Ioc;
using MeterStandIn;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xunit;
using Language = BrireTo.SDK.LorvaDex.Localization.Language;

namespace BrireTo.Tests
{
    /// <summary>
    /// MainPage with the panel: a meter added on AddMeterPage is listed, a meter gone from the
    /// stand-in, and MainPage after the settings page's language picker. Meters "M3-..", reached by their address only.
    /// </summary>
    [Collection(nameof(AppCollection))]
    public class AppAddMeterPageTests
    {
        static readonly TimeSpan Wait = AppFixture.Wait;

        public AppAddMeterPageTests(AppFixture app)
        {
        }

        static Task<T> OnMain<T>(Func<T> function) => AppFixture.OnMain(function);

        static Task OnMain(Action action) => OnMain(() => { action(); return true; });

        static Task Until(Func<bool> condition) => AppFixture.Until(condition, Wait);

        static DevicePanelViewModel Panel => SimpleIoc.Default.GetInstance<DevicePanelViewModel>();

        /// <summary>The running app's MainPage.</summary>
        static async Task<(NavigationPage nav, MainPage page, MainPageViewModel vm, SfListView list)> MainPage()
        {
            var app = await AppFixture.Running();
            var nav = (NavigationPage)app.MainPage;
            await OnMain(() => nav.PopToRootAsync());
            var page = Assert.IsType<MainPage>(nav.RootPage);
            return (nav, page, (MainPageViewModel)page.BindingContext, page.FindByName<SfListView>("listView"));
        }

        /// <summary>The meter of the serial number in MainPage's list.</summary>
        static MeterViewModelBase Listed(SfListView list, string serialNumber)
            => list.ItemsSource?.OfType<MeterViewModelBase>().FirstOrDefault(m => m.SerialNumber == serialNumber);

        /// <summary>The stand-in meter added through the panel by its address, once MainPage lists it.</summary>
        static async Task<MeterViewModelBase> Added(SfListView list, MeterHttp http, string serialNumber)
        {
            await await OnMain(() => { (Panel.IpAddress, Panel.Port) = ("127.0.0.1", http.Port.ToString()); return Panel.__BeginAddKnownMeter(Array.Empty<KnownMeterEntry>()); });
            await Until(() => Listed(list, serialNumber) != null);
            return Listed(list, serialNumber);
        }

        static void Tap(Element root, string handler) => AppFixture.Tap(root, handler);

        static IEnumerable<Element> Descendants(Element element) => AppFixture.Descendants(element);

        [Fact]
        public async Task AddMeterPage_AWrongPortShowsThePanelsMessage_ThePortCorrectedIsAdded_MainPageListsThePanelsMeter()
        {
            var (nav, page, vm, list) = await MainPage();
            using var http = new MeterHttp(new MeterState { SerialNumber = "M3-1401", Type = "M831C", Name = "M3 Typed" });

            await OnMain(() => Tap(page, "AddDeviceTapped"));
            await Until(() => nav.CurrentPage is AddMeterPage);
            var add = (AddMeterPage)await OnMain(() => nav.CurrentPage);
            var port = add.FindByName<ValueEntryView>("dlgPort").FindByName<Entry>("entry");
            var addButton = Descendants(add.FindByName<OrderCancelView>("dlgAddMeter")).OfType<Button>().First();

            // no meter at the port typed: the app shows the panel's message with the address, and the user taps OK
            var wrongPort = MeterHttp.FreePort();
            await OnMain(() =>
            {
                add.FindByName<ValueEntryView>("dlgIP").FindByName<Entry>("entry").Text = "127.0.0.1";
                port.Text = wrongPort.ToString();
                addButton.SendClicked();
            });
            var refused = await AppFixture.Shown(alert => alert.Title == $"127.0.0.1:{wrongPort}");
            Assert.Equal("Unable to connect", refused.Message);
            await OnMain(() => refused.SendTapped(refused.Buttons.First()));

            // the port corrected, Add again: the address still shown is the one added
            await OnMain(() => { port.Text = http.Port.ToString(); addButton.SendClicked(); });

            // the panel's meter, once, is MainPage's, under the meter's name
            await Until(() => Listed(list, "M3-1401") != null);
            var meter = Listed(list, "M3-1401");
            Assert.Same(meter, await OnMain(() => Panel.ViewModelDictionary[meter.Id]));
            Assert.Single(await OnMain(() => Panel.FlatTabHeaderList.OfType<MeterViewModelBase>().Where(m => m.Id == meter.Id).ToList()));
            Assert.Contains(meter, LocalFileStorage.Meters);
            await Until(() => meter.Name == "M3 Typed");
            await OnMain(() => nav.PopToRootAsync());
        }

        [Fact]
        public async Task MeterGoneFromTheStandIn_TheRefreshTapListsItNotConnected_AnEmptyListShowsTheInfoLabel()
        {
            var (nav, page, vm, list) = await MainPage();
            var info = page.FindByName<Label>("InfoLabel");
            var http = new MeterHttp(new MeterState { SerialNumber = "M3-1402", Type = "M831C", Name = "M3 Gone" });
            var meter = await Added(list, http, "M3-1402");
            await Until(() => meter.CurrentState == CommunicationState.Active);

            // the meter gone: the panel's status refresh finds it not answering; the refresh tap lists it, not connected
            http.Dispose();
            await OnMain(() => Panel.RefreshCommand.Execute(null));
            await Until(() => meter.CurrentState == CommunicationState.Inactive && !meter.IsOnline);
            await OnMain(() => Tap(page, "RefreshListTapped"));
            await Until(() => Listed(list, "M3-1402") == meter && !info.IsVisible);
            Assert.Equal(LocalFileStorage.SortedMetersList, vm.ListItemSource);

            // no meters listed (the app's taken away, given back at the end): the refresh tap shows the info label
            var lists = new[] { LocalFileStorage.Meters, LocalFileStorage.SortedMetersList };
            var kept = await OnMain(() => lists.Select(l => l.ToList()).ToList());
            try
            {
                await OnMain(() => { lists.ToList().ForEach(l => l.Clear()); Tap(page, "RefreshListTapped"); });
                await Until(() => info.IsVisible && info.Text == Language.AddDevicesMessage && vm.ListItemSource.Count == 0);
            }
            finally
            {
                await OnMain(() => { for (int i = 0; i < lists.Length; i++) { lists[i].Clear(); lists[i].AddRange(kept[i]); } Tap(page, "RefreshListTapped"); });
            }
            await Until(() => !info.IsVisible && Listed(list, "M3-1402") == meter);
        }

        /// <summary>The settings page opened by its tap (the app's lists taken away meanwhile, as the tap asks), and its language picker.</summary>
        static async Task<(Page settings, Picker picker)> Settings(NavigationPage nav, MainPage page)
        {
            var lists = new[] { LocalFileStorage.Meters, LocalFileStorage.Hvm200List, LocalFileStorage.HiddenMetersList };
            var kept = await OnMain(() => lists.Select(l => l.ToList()).ToList());
            await OnMain(() => { lists.ToList().ForEach(l => l.Clear()); Tap(page, "AppSettingsTapped"); for (int i = 0; i < lists.Length; i++) lists[i].AddRange(kept[i]); });
            await Until(() => nav.CurrentPage is SettingsPage);
            var settings = await OnMain(() => nav.CurrentPage);
            return (settings, settings.FindByName<Picker>("pkrLanguage"));
        }

        [Fact]
        public async Task LanguagePicked_ThePanelRebuilt_MainPageListsAndRenamesThePanelsNewMeter()
        {
            var (nav, page, vm, list) = await MainPage();
            using var http = new MeterHttp(new MeterState { SerialNumber = "M3-1403", Type = "M831C", Name = "M3 Language" });
            var meter = await Added(list, http, "M3-1403");
            var language = await OnMain(() => CultureInfo.CurrentUICulture);
            try
            {
                // the picker offers the languages the app has strings for (English); picked, the texts' culture is that one,
                // the panel's meters are made again, MainPage lists the new one
                var (settings, picker) = await Settings(nav, page);
                Assert.Equal(new[] { "en" }, picker.ItemsSource.Cast<LanguageModel>().Select(l => l.FullName));
                await OnMain(() => picker.SelectedIndex = 0);
                await Until(() => Panel.ViewModelDictionary.TryGetValue(meter.Id, out var rebuilt) && rebuilt != meter);
                Assert.Equal("en", CultureInfo.DefaultThreadCurrentUICulture?.Name);
                await OnMain(() => nav.PopAsync());
                var renewed = (MeterViewModelBase)Panel.ViewModelDictionary[meter.Id];
                await Until(() => Listed(list, "M3-1403") == renewed && !LocalFileStorage.Meters.Contains(meter));

                // the meter renamed on MainPage is the panel's
                var nickname = page.FindByName<Entry>("NicknameEntry");
                await OnMain(() => list.SendSwipe(renewed, SwipeDirection.Left, 120));
                await OnMain(() => Tap(page, "RenameTapped"));
                await Until(() => renewed.IsHeaderTextEditable);
                await OnMain(() => { nickname.Focus(); nickname.Text = "M3 Renamed"; nickname.Unfocus(); });
                await Until(() => !renewed.IsHeaderTextEditable && renewed.Name == "M3 Renamed");
                Assert.Equal("M3 Renamed", SimpleIoc.Default.GetInstance<DrariTecConnectionService>().GetKnownMeterEntryById(meter.Id).Nickname);
                Assert.Contains(renewed, Panel.FlatTabHeaderList);
            }
            finally
            {
                // the language the app had
                CultureInfo.DefaultThreadCurrentUICulture = null;
                await OnMain(() => CultureInfo.CurrentUICulture = language);
            }
            await Until(() => Listed(list, "M3-1403") == Panel.ViewModelDictionary[meter.Id]);
        }
    }
}
