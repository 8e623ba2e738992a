using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LDDialogService.Interface;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using BrireTo.SDK.VelveDor.ViewModels;
using DrariTec;
using DrariTec.Connection;
using DrariTec.Services;
using DrariTec.ViewModels;
using DrariTec.Views;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using MeterStandIn;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xunit;
using Language = BrireTo.SDK.LorvaDex.Localization.Language;

namespace BrireTo.Tests
{
    /// <summary>
    /// The stand-in meters of these tests (serial numbers "M1-44.."), found by the running app through discovery once, while
    /// the class's tests run (the discovery port is free again afterwards).
    /// </summary>
    public sealed class MainPageMeters : IDisposable
    {
        public readonly MeterState Bay = new MeterState { SerialNumber = "M1-4401", Type = "M831C", Name = "M1 Bay" };
        public readonly MeterState Slm = new MeterState { SerialNumber = "M1-4402", Type = "M831", Name = "M1 831A" };
        public readonly MeterState Vibration = new MeterState { SerialNumber = "M1-4403", Type = "HVM200", Name = "M1 Vibration" };
        public readonly MeterState Dosimeter = new MeterState { SerialNumber = "M1-4404", Type = "M821", Name = "M1 Dosimeter" };
        public readonly MeterState Hidden = new MeterState { SerialNumber = "M1-4406", Type = "M831C", Name = "M1 To Hide" };

        readonly List<MeterHttp> _https = new List<MeterHttp>();
        DiscoveryResponder _udp;
        Task _listed;

        public MeterState[] All => new[] { Bay, Slm, Vibration, Dosimeter, Hidden };

        /// <summary>Serves the meters and waits until MainPage's lists have them all (the app searches once a minute).</summary>
        public Task Listed(int discoveryPort)
        {
            lock (_https)
            {
                if (_listed == null)
                {
                    _https.AddRange(All.Select(m => new MeterHttp(m)));
                    _udp = new DiscoveryResponder(All.Zip(_https, (m, http) => (m, http.Port)), discoveryPort);
                    _listed = AppFixture.Until(() => All.All(m => Find(m) != null), TimeSpan.FromSeconds(100));
                }
                return _listed;
            }
        }

        /// <summary>The meter's view model in the app's list of meters.</summary>
        public static MeterViewModelBase Find(MeterState meter)
            => LocalFileStorage.Meters.Concat(LocalFileStorage.HiddenMetersList).OfType<MeterViewModelBase>().FirstOrDefault(m => m.SerialNumber == meter.SerialNumber);

        public void Dispose()
        {
            _udp?.Dispose();
            _https.ForEach(http => http.Dispose());
        }
    }

    /// <summary>
    /// The mobile app's jobs as a user starts them on MainPage: the pages' own handlers, raised through
    /// the stand-ins' taps, swipes and drags, against the stand-in meters.
    /// </summary>
    [Collection(nameof(AppCollection))]
    public class AppMainPageTests : IClassFixture<MainPageMeters>
    {
        static readonly TimeSpan Wait = AppFixture.Wait;
        readonly AppFixture _app;
        readonly MainPageMeters _meters;

        public AppMainPageTests(AppFixture app, MainPageMeters meters)
        {
            _app = app;
            _meters = meters;
        }

        static Task<T> OnMain<T>(Func<T> function) => AppFixture.OnMain(function);

        static Task Until(Func<bool> condition, TimeSpan timeout) => AppFixture.Until(condition, timeout);

        static Task OnMain(Action action) => OnMain(() => { action(); return true; });

        /// <summary>The running app's MainPage with the stand-in meters listed.</summary>
        async Task<(NavigationPage nav, MainPage page, MainPageViewModel vm, SfListView list)> MainPageWithMeters()
        {
            var app = await AppFixture.Running();
            await _meters.Listed(_app.DiscoveryPort);
            var nav = (NavigationPage)app.MainPage;
            await OnMain(() => nav.PopToRootAsync());
            var page = Assert.IsType<MainPage>(nav.RootPage);
            return (nav, page, (MainPageViewModel)page.BindingContext, page.FindByName<SfListView>("listView"));
        }

        static void Tap(Element root, string handler) => AppFixture.Tap(root, handler);

        static IEnumerable<Element> Descendants(Element element) => AppFixture.Descendants(element);

        static string[] Serials(SfListView list) => list.ItemsSource.OfType<MeterViewModelBase>().Select(m => m.SerialNumber).Where(s => s.StartsWith("M1-")).ToArray();

        [Fact]
        public async Task MainPage_RefreshSortRenameHide_ChangeTheListAndTheMeters()
        {
            var (nav, page, vm, list) = await MainPageWithMeters();
            var info = page.FindByName<Label>("InfoLabel");
            var sort = page.FindByName<Label>("SortMeters");
            var nickname = page.FindByName<Entry>("NicknameEntry");
            var connections = SimpleIoc.Default.GetInstance<DrariTecConnectionService>();

            // the refresh tap lists the app's meters in their order; with meters the info label is hidden
            await OnMain(() => Tap(page, "RefreshListTapped"));
            await Until(() => Serials(list).Length == 5 && !info.IsVisible && sort.IsVisible, Wait);
            Assert.Equal(LocalFileStorage.SortedMetersList, vm.ListItemSource);

            // sort mode: a meter dragged to the top stays there once the sorting ends, and after a refresh
            await OnMain(() => Tap(page, "SortMeters_Tapped"));
            await Until(() => list.DragStartMode == DragStartMode.Default && sort.Text == Language.EndSortMeters, Wait);
            var last = await OnMain(() => vm.ListItemSource.OfType<MeterViewModelBase>().Last(m => m.SerialNumber.StartsWith("M1-")));
            await OnMain(() => { list.SendItemDragging(last, DragAction.StartDrag); list.SendItemDragging(last, DragAction.Drop, 0); });
            await OnMain(() => Tap(page, "SortMeters_Tapped"));
            await Until(() => list.DragStartMode == DragStartMode.OnHold && sort.Text == Language.SortMeters, Wait);
            Assert.Same(last, await OnMain(() => list.ItemsSource.Cast<object>().First()));
            await OnMain(() => Tap(page, "RefreshListTapped"));
            await Until(() => list.ItemsSource.Cast<object>().First() == last, Wait);

            // rename (another meter opened last): the swiped meter's menu's rename tap, then its name typed into the menu's
            // nickname entry is shown on that meter, and kept once the entry loses the focus, also when the meter reports its state again
            var meter = MainPageMeters.Find(_meters.Slm);
            var opened = MainPageMeters.Find(_meters.Bay);
            await OnMain(() => list.SendItemTapped(opened));
            await Until(() => nav.CurrentPage is SoundAdvisorPage, Wait);
            await OnMain(() => nav.PopAsync());
            await OnMain(() => list.SendSwipe(meter, SwipeDirection.Left, 120));
            await Until(() => page.FindByName<StackLayout>("SwipeOpenMeter").IsVisible, Wait);
            await OnMain(() => Tap(page, "RenameTapped"));
            await Until(() => meter.IsHeaderTextEditable, Wait);
            await OnMain(() => { nickname.Focus(); nickname.Text = "M1 Renamed"; });
            Assert.Equal(("M1 Renamed", _meters.Bay.Name), (meter.Name, opened.Name));
            await OnMain(() => nickname.Unfocus());
            await Until(() => !meter.IsHeaderTextEditable && meter.Name == "M1 Renamed", Wait);
            Assert.Equal("M1 Renamed", connections.GetKnownMeterEntryById(meter.Id).Nickname);
            _meters.Slm.Battery = 17;
            await meter.MeterModel.RefreshStatus(StatusInfo.Fast);
            await Until(() => meter.BatteryStrength == 17, Wait);
            Assert.Contains(await OnMain(() => list.ItemsSource.OfType<IModel>().Select(m => m.DeviceNickname).ToList()), n => n == "M1 Renamed");

            // an empty nickname is refused: the meter shows the name it is known by
            await OnMain(() => Tap(page, "RenameTapped"));
            await Until(() => meter.IsHeaderTextEditable, Wait);
            await OnMain(() => { nickname.Focus(); nickname.Text = ""; nickname.Unfocus(); });
            await Until(() => !meter.IsHeaderTextEditable, Wait);
            Assert.Equal("M1 Renamed", meter.Name);
            Assert.Equal("M1 Renamed", connections.GetKnownMeterEntryById(meter.Id).Nickname);

            // hide: the swiped meter's menu's hide tap; the meter leaves the list for the hidden meters, and the panel hides it
            var hidden = MainPageMeters.Find(_meters.Hidden);
            await OnMain(() => list.SendSwipe(hidden, SwipeDirection.Left, 120));
            await OnMain(() => Tap(page, "HideTapped"));
            await Until(() => !list.ItemsSource.Cast<object>().Contains(hidden), Wait);
            Assert.Contains(hidden, LocalFileStorage.HiddenMetersList);
            Assert.True(hidden.isHidden);
            Assert.True(connections.GetKnownMeterEntryById(hidden.Id).Hidden);
        }

        [Fact]
        public async Task TappedMeter_OpensItsTypesPageWithItsValues_BackShowsTheList()
        {
            var (nav, page, vm, list) = await MainPageWithMeters();
            var pages = new (MeterState meter, Type page)[]
            {
                (_meters.Dosimeter, typeof(DosimeterPage)),
                (_meters.Vibration, typeof(HVMPage)),
                (_meters.Slm, typeof(Model831APage)),
                (_meters.Bay, typeof(SoundAdvisorPage)),
            };
            foreach (var (state, pageType) in pages)
            {
                var meter = MainPageMeters.Find(state);
                await OnMain(() => Tap(page, "RefreshListTapped"));
                await OnMain(() => list.SendItemTapped(meter));
                await Until(() => pageType.IsInstanceOfType(nav.CurrentPage), Wait);
                var shown = await OnMain(() => nav.CurrentPage);
                Assert.Same(meter, shown.BindingContext);
                Assert.Same(meter, vm.SelectedMeter);
                await Until(() => shown.FindByName<Label>("meterNameLabel").Text == meter.Name
                    && shown.FindByName<Label>("serialNumberLabel").Text == state.SerialNumber, Wait);

                var before = vm.ListItemSource;
                await OnMain(() => nav.PopAsync());
                await Until(() => nav.CurrentPage == page && vm.ListItemSource != before && vm.ListItemSource.Contains(meter), Wait);
                await Until(() => page.FindByName<Label>("SelectedDeviceLabel").Text == $"{Language.SelectedMeter}:\n\n{meter.DeviceNickname}", Wait);
            }
        }

        [Fact]
        public async Task ChangeoverPanel_RunsTheSelectedDosimetersChange_ListsTheFirmwareFiles()
        {
            var (nav, page, vm, list) = await MainPageWithMeters();
            var meter = MainPageMeters.Find(_meters.Dosimeter);
            var modal = page.FindByName<Grid>("ChangeoverModal");
            var changeState = page.FindByName<StackLayout>("dosimeterChangeStateView");
            var firmware = page.FindByName<FirmwareVersionView>("FirmwareVersionView");
            await OnMain(() => { list.SendItemTapped(meter); nav.PopAsync(); });
            await OnMain(() => list.SendSwipe(meter, SwipeDirection.Left, 120));

            // the dosimeter's change-state view: the selected meter is run (it was stopped)
            _meters.Dosimeter.RunState = "Stopped";
            await OnMain(() => Tap(page, "ShowChangeStateTapped"));
            await Until(() => modal.IsVisible && changeState.IsVisible && !firmware.IsVisible, Wait);
            var dosimeterButton = await OnMain(() => changeState.Children.OfType<Button>().First());
            await OnMain(() => dosimeterButton.SendClicked());
            await Until(() => _meters.Dosimeter.RunState == "Running" && meter.RunState == RunState.Running, Wait);
            await OnMain(() => Tap(page, "CloseMeterStateChangeTapped"));
            await Until(() => !modal.IsVisible && modal.IsEnabled, Wait);

            // the firmware view: the firmware files there are, and the install progress from its start
            var folder = Directory.CreateTempSubdirectory("M1-firmware").FullName;
            var files = new[] { "4011299D01S4.1.0.fw", "4011299D01S4.2.0.fw" }.Select(name => Path.Combine(folder, name)).ToList();
            files.ForEach(file => File.WriteAllText(file, "firmware"));
            await OnMain(() => { firmware.allFirmwareFiles.Clear(); firmware.allFirmwareFiles.AddRange(files.Append(Path.Combine(folder, "missing.fw"))); page.FindByName<Label>("Changeover").Text = "Changeover 2"; });
            try
            {
                await OnMain(() => Tap(page, "ShowChangeStateTapped"));
                await Until(() => modal.IsVisible && firmware.IsVisible && !changeState.IsVisible && firmware.FirmwarefileInformation != null, Wait);
                Assert.Equal(new[] { "4011299D01S4.1.0.fw", "4011299D01S4.2.0.fw" }, firmware.FirmwarefileInformation.Select(f => f.FileName));
                Assert.Same(firmware.FirmwarefileInformation, firmware.allFilesList.ItemsSource);
                Assert.Equal(Language.equalSlice, firmware.InstallProgressLabel.Text);
                Assert.Equal(Color.DodgerBlue, firmware.InstallProgressBar.ProgressColor);
            }
            finally
            {
                await OnMain(() => { page.FindByName<Label>("Changeover").Text = "Changeover 1"; Tap(page, "CloseMeterStateChangeTapped"); });
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public async Task AddDeviceTap_OpensAddMeterPage_ItsListFieldsSwipeCancelAndAddReachThePanel()
        {
            var (nav, page, vm, list) = await MainPageWithMeters();
            var panel = SimpleIoc.Default.GetInstance<DevicePanelViewModel>();
            using var keptHttp = new MeterHttp(new MeterState { SerialNumber = "M1S-4408", Type = "M831C", Name = "M1 Scanned Kept" });
            var kept = new KnownMeterEntry { Id = 14408, SerialNumber = "M1S-4408", Nickname = "M1 Scanned Kept", Type = MeterType.M831C, ActiveHost = "127.0.0.1", ActivePort = (ushort)keptHttp.Port };
            var dropped = new KnownMeterEntry { Id = 14409, SerialNumber = "M1S-4409", Nickname = "M1 Scanned Dropped", Type = MeterType.M831C, ActiveHost = "127.0.0.1", ActivePort = 80 };
            // the scan's meters, as the panel's scan list holds them (nothing in the app fills it yet)
            await OnMain(() => { panel.buildingScanKnownListResult.AddRange(new[] { kept, dropped }); panel._arrangeBuildingScanMeters(); });
            try
            {
                await OnMain(() => Tap(page, "AddDeviceTapped"));
                await Until(() => nav.CurrentPage is AddMeterPage, Wait);
                var add = (AddMeterPage)await OnMain(() => nav.CurrentPage);
                Assert.Same(panel, add.BindingContext);
                var lview = add.FindByName<SfListView>("lview");
                KnownMeterEntry[] Listed() => lview.ItemsSource.Cast<KnownMeterEntry>().Where(e => e.SerialNumber.StartsWith("M1S-")).ToArray();
                Assert.Equal(new[] { dropped, kept }, await OnMain(Listed));

                // the address and port typed reach the panel
                await OnMain(() => { add.FindByName<ValueEntryView>("dlgIP").FindByName<Entry>("entry").Text = "127.0.0.1"; add.FindByName<ValueEntryView>("dlgPort").FindByName<Entry>("entry").Text = "8080"; });
                Assert.Equal(("127.0.0.1", "8080", false), (panel.IpAddress, panel.Port, panel.BulkModeValue));

                // a scanned meter swiped to the right leaves the list
                await OnMain(() => lview.SendSwipe(dropped, SwipeDirection.Right, 120));
                await Until(() => Listed().SequenceEqual(new[] { kept }), Wait);
                Assert.DoesNotContain(dropped, panel.buildingScanKnownListResult);

                // a tapped meter shows its details; Cancel drops the choice, Add adds the chosen meter to the panel
                var buttons = add.FindByName<OrderCancelView>("dlgAddMeter");
                var (order, cancel) = await OnMain(() => { var b = Descendants(buttons).OfType<Button>().ToList(); return (b[0], b[1]); });
                await OnMain(() => lview.SendItemTapped(kept));
                Assert.Same(kept, add.FindByName<StackLayout>("lviewDetail").BindingContext);
                await OnMain(() => cancel.SendClicked());
                Assert.Empty(lview.SelectedItems);
                await OnMain(() => { lview.SendItemTapped(kept); order.SendClicked(); });
                await Until(() => panel.FlatTabHeaderList.OfType<MeterViewModelBase>().Any(m => m.Id == kept.Id) && !Listed().Any(), Wait);
                Assert.Empty(lview.SelectedItems);
            }
            finally
            {
                await OnMain(() => { panel.buildingScanKnownListResult.RemoveAll(e => e == kept || e == dropped); panel._arrangeBuildingScanMeters(); nav.PopToRootAsync(); });
            }
        }

        [Fact]
        public async Task SettingsTap_ToastsWhileAnHvm200OrAHiddenMeterIsThere_ElseOpensSettingsWhoseControlsReachThePanel()
        {
            var (nav, page, vm, list) = await MainPageWithMeters();
            var panel = SimpleIoc.Default.GetInstance<DevicePanelViewModel>();
            var folder = Directory.CreateTempSubdirectory("M1-log").FullName;
            string Log() => string.Concat(Directory.GetFiles(folder, "GeneralLog-*.log").Select(File.ReadAllText));
            var lists = new[] { LocalFileStorage.Meters, LocalFileStorage.Hvm200List, LocalFileStorage.HiddenMetersList };
            var kept = await OnMain(() => lists.Select(l => l.ToList()).ToList());
            // the panel's meters shown: only the active ones, or all of them
            bool Shown(bool onlyActive) => panel.FlatTabHeaderList.OfType<MeterViewModelBase>().All(m => m.Visible == (!onlyActive || m.CurrentState != CommunicationState.Inactive));
            LogFileStd.FilePath = Path.Combine(folder, "app.log");
            try
            {
                // the app's meters taken away (given back at the end): an HVM200, then a hidden meter, still there is told
                await OnMain(() => { lists.ToList().ForEach(l => l.Clear()); LocalFileStorage.Hvm200List.Add(MainPageMeters.Find(_meters.Vibration)); Tap(page, "AppSettingsTapped"); });
                await Until(() => Log().Contains("Toast: " + Language.PleaseRemoveTheHvm200Meter), Wait);
                await OnMain(() => { LocalFileStorage.Hvm200List.Clear(); LocalFileStorage.HiddenMetersList.Add(MainPageMeters.Find(_meters.Hidden)); Tap(page, "AppSettingsTapped"); });
                await Until(() => Log().Contains("Toast: " + Language.PleaseRemoveTheHiddenMeter), Wait);
                Assert.Same(page, nav.CurrentPage);

                // none of them: the settings page opens with the device panel
                await OnMain(() => { LocalFileStorage.HiddenMetersList.Clear(); Tap(page, "AppSettingsTapped"); });
                await Until(() => nav.CurrentPage is SettingsPage, Wait);
                var settings = await OnMain(() => nav.CurrentPage);
                Assert.Same(panel, settings.BindingContext);

                // the easter egg's dialog is none the app holds: the tap shows nothing, the dialog service answers null
                await OnMain(() => Tap(settings, "EasterEgg_Tapped"));
                bool? easterEgg = true;
                DependencyService.Get<IDialogService>().ShowDialog("BrireTo.SDK.VelveDor.Dialogs.EasterEggViewModel", true, result => easterEgg = result);
                Assert.Null(easterEgg);

                // only the active meters: the inactive ones are not shown; clearing them leaves the mode on
                var onlyActive = settings.FindByName<Switch>("OnlyActiveMetersModeSwitch");
                var clear = settings.FindByName<Button>("ClearInactiveMetersBtn");
                await OnMain(() => Tap(settings, "TapGestureRecognizer_Tapped_1"));
                Assert.True(onlyActive.IsVisible);
                await OnMain(() => onlyActive.IsToggled = true);
                await Until(() => Shown(true), Wait);
                await OnMain(() => { onlyActive.IsToggled = false; Tap(settings, "TapGestureRecognizer_Tapped"); });
                await Until(() => Shown(false) && clear.IsVisible, Wait);
                await OnMain(() => clear.SendClicked());
                await Until(() => Shown(true) && onlyActive.IsToggled && !clear.IsVisible && !onlyActive.IsVisible, Wait);
                await OnMain(() => onlyActive.IsToggled = false);
                await Until(() => Shown(false), Wait);
            }
            finally
            {
                LogFileStd.FilePath = null;
                await OnMain(() =>
                {
                    for (int i = 0; i < lists.Length; i++) { lists[i].Clear(); lists[i].AddRange(kept[i]); }
                    return nav.PopToRootAsync();
                });
                Directory.Delete(folder, true);
            }
        }
    }
}
