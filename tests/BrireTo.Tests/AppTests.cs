using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Base;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using BrireTo.SDK.VelveDor.ViewModels;
using DrariTec;
using DrariTec.Connection;
using DrariTec.Utilities;
using DrariTec.ViewModels;
using Foundation;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using MeterStandIn;
using Syncfusion.ListView.XForms;
using UIKit;
using Xamarin.Forms;
using Xunit;
using Language = BrireTo.SDK.LorvaDex.Localization.Language;

namespace BrireTo.Tests
{
    /// <summary>
    /// The app as it runs: its main thread (Foundation's main queue, run on a thread of its own while the tests run), its
    /// local data folder in a temp folder, and its options pointing meter discovery at 127.0.0.1 and a UDP port of its own.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        readonly string _dataFolder = Directory.CreateTempSubdirectory("app").FullName;
        readonly string _oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        readonly CancellationTokenSource _stop = new CancellationTokenSource();
        readonly Thread _mainThread;

        public AppFixture()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                DiscoveryPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _dataFolder);
            var options = new PersistenceManagerMobile();
            options.Set(PersistenceManagerMobile.OptionsKey, nameof(options.BroadcastAddress), "127.0.0.1");
            options.Set<ushort?>(PersistenceManagerMobile.OptionsKey, nameof(options.DiscoveryPort), (ushort)DiscoveryPort);

            _mainThread = new Thread(() => MainQueue.Run(_stop.Token)) { IsBackground = true, Name = "main" };
            _mainThread.Start();
        }

        public int DiscoveryPort { get; }

        public static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        /// <summary>Starts the app as UIApplication.Main does (AppDelegate.FinishedLaunching) on the main thread; returns the new app.</summary>
        public static Task<Application> Launch()
            => OnMain(() => { new DrariTec.iOS.AppDelegate().FinishedLaunching(new UIApplication(), new NSDictionary()); return Application.Current; });

        /// <summary>The running app: the one started before, else the app started now (one app a process, as on a device).</summary>
        public static async Task<Application> Running() => await OnMain(() => Application.Current) ?? await Launch();

        /// <summary>Runs the function on the app's main thread (which answers within the wait).</summary>
        public static Task<T> OnMain<T>(Func<T> function)
        {
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            MainQueue.Post(() =>
            {
                try { done.SetResult(function()); }
                catch (Exception ex) { done.SetException(ex); }
            });
            return done.Task.WaitAsync(Wait);
        }

        /// <summary>Waits until the condition, looked at on the main thread, holds.</summary>
        public static async Task Until(Func<bool> condition, TimeSpan timeout)
        {
            for (var until = DateTime.Now + timeout; !await OnMain(condition); await Task.Delay(50))
                Assert.True(DateTime.Now < until, "timed out");
        }

        /// <summary>
        /// The meter joins the running app's panel as MainPage adds a meter the connection service found: its connection (with the id
        /// the app's discovery gives it) among the service's, its model made by the app's model factory, its known-meter entry added
        /// through the panel under the panel's lock; its view model once it has read the meter
        /// </summary>
        public static async Task<MeterViewModelBase> AddToPanel(MeterHttp http, MeterState state, MeterType type)
        {
            await Running();
            var connection = new Connection(new ConnectionParams
            {
                ConnectionType = ConnectionType.Tcp, DeviceType = DeviceType.SoundLevelMeter, MeterType = type, Host = "127.0.0.1",
                Port = (ushort)http.Port, TcpHost = "127.0.0.1", Protocol = "http", SerialNumber = state.SerialNumber,
            }) { Id = BrireTo.SDK.BraviRa.Utilities.Utils.SerialNumberToId(state.SerialNumber) };
            Assert.True((await connection.ConnectAsync()).Success);
            var entry = new KnownMeterEntry { Id = connection.Id, SerialNumber = state.SerialNumber, Type = type, Nickname = state.Name, ActiveHost = connection.Host, ActivePort = connection.Port };
            entry.M831MeterModel = await SimpleIoc.Default.GetInstance<IModelFactory>().CreateMeterImpl(connection);
            var panel = SimpleIoc.Default.GetInstance<DevicePanelViewModel>();
            await await OnMain(() =>
            {
                SimpleIoc.Default.GetInstance<DrariTecConnectionService>().Connections.Add(connection);
                using (panel.SyncLock.Lock())
                    return panel.__BeginAddKnownMeter(new[] { entry });
            });
            var meter = await OnMain(() => (MeterViewModelBase)panel.ViewModelDictionary[connection.Id]);
            await meter.Initialization.WaitAsync(Wait);
            return meter;
        }

        /// <summary>The alert the app shows on its current page that matches, once it is shown (within the wait, unless told).</summary>
        public static async Task<Alert> Shown(Func<Alert, bool> match, TimeSpan? timeout = null)
        {
            Alert alert = null;
            await Until(() => (alert = ((NavigationPage)Application.Current.MainPage).CurrentPage.Alerts.FirstOrDefault(match)) != null, timeout ?? Wait);
            return alert;
        }

        /// <summary>A tap on the view of the page whose tap gesture the page handles with the handler of that name.</summary>
        public static void Tap(Element root, string handler)
        {
            var tapped = typeof(TapGestureRecognizer).GetField("Tapped", BindingFlags.Instance | BindingFlags.NonPublic);
            var (view, gesture) = Descendants(root).OfType<View>()
                .SelectMany(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Select(g => (v, g)))
                .Single(vg => ((Delegate)tapped.GetValue(vg.g))?.GetInvocationList().Any(d => d.Method.Name == handler) == true);
            gesture.SendTapped(view);
        }

        public static IEnumerable<Element> Descendants(Element element)
        {
            yield return element;
            IEnumerable children = element switch
            {
                MultiPage<Page> pages => pages.Children,
                ContentPage page => new[] { page.Content },
                ContentView content => new[] { content.Content },
                Layout<View> layout => layout.Children,
                _ => Array.Empty<Element>(),
            };
            foreach (var child in children.OfType<Element>().SelectMany(Descendants))
                yield return child;
        }

        public void Dispose()
        {
            _stop.Cancel();
            _mainThread.Join(TimeSpan.FromSeconds(10));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _oldDataHome);
        }
    }

    [CollectionDefinition(nameof(AppCollection), DisableParallelization = true)]
    public class AppCollection : ICollectionFixture<AppFixture> { }

    /// <summary>
    /// The mobile app started: its pages made through its navigation with their view models, and MainPage's list of the
    /// meters the connection service finds (one app a process: the app keeps its main page and container for good).
    /// The collection's classes run in the reverse order of their names, this one first: the app's other tests add meters to it.
    /// </summary>
    [Collection(nameof(AppCollection))]
    public class AppTests
    {
        static readonly TimeSpan Wait = AppFixture.Wait;
        readonly AppFixture _app;

        public AppTests(AppFixture app)
        {
            _app = app;
        }

        static Task<T> OnMain<T>(Func<T> function) => AppFixture.OnMain(function);

        static Task Until(Func<bool> condition, TimeSpan timeout) => AppFixture.Until(condition, timeout);

        [Fact]
        public async Task EachPage_IsMadeWithItsViewModel_ItsBoundLabelShowsTheViewModelsValue()
        {
            var app = await AppFixture.Launch();
            var navPage = (NavigationPage)app.MainPage;
            var nav = SimpleIoc.Default.GetInstance<INavigationService>();
            var panel = SimpleIoc.Default.GetInstance<DevicePanelViewModel>();
            var main = SimpleIoc.Default.GetInstance<MainPageViewModel>();
            var meter = new Hvm200MeterViewModel { Name = "Vibration 2" };

            var mainPage = Assert.IsType<MainPage>(navPage.RootPage);
            Assert.Same(main, mainPage.BindingContext);
            await OnMain(() => main.SelectedMeter = meter);
            await Until(() => mainPage.FindByName<Label>("SelectedMeterNameLabel").Text == "Vibration 2", Wait);
            await OnMain(() => main.SelectedMeter = null);

            await OnMain(() => panel.IpAddress = "127.0.0.1");
            var pages = new (string key, object viewModel, Type page, string label, string text)[]
            {
                (SpartanPageLocator.AddMeterPage, panel, typeof(DrariTec.Views.AddMeterPage), "ipAddressLabel", "127.0.0.1"),
                (SpartanPageLocator.SettingsPage, panel, typeof(DrariTec.Views.SettingsPage), "statusIntervalLabel", panel.StatusInterval.ToString()),
                (SpartanPageLocator.DosimeterPage, new M730MeterViewModel { Name = "Dosimeter 730" }, typeof(DrariTec.Views.DosimeterPage), "meterNameLabel", "Dosimeter 730"),
                (SpartanPageLocator.DosimeterPage, new Mx21MeterViewModel { Name = "Dosimeter 821" }, typeof(DrariTec.Views.DosimeterPage), "meterNameLabel", "Dosimeter 821"),
                (SpartanPageLocator.HVMPage, meter, typeof(DrariTec.Views.HVMPage), "meterNameLabel", "Vibration 2"),
                (SpartanPageLocator.Model831APage, new M831AMeterViewModel { Name = "Bay 831A" }, typeof(DrariTec.Views.Model831APage), "meterNameLabel", "Bay 831A"),
                (SpartanPageLocator.SoundAdvisorPage, new M831CMeterViewModel { Name = "Bay 831C" }, typeof(DrariTec.Views.SoundAdvisorPage), "meterNameLabel", "Bay 831C"),
                (SpartanPageLocator.DosimeterFilePage, new SpartanFileViewModel(new SpartanRecord { DataFileName = "Shift1.spd" }, null, ""), typeof(DrariTec.Views.DosimeterFilePage), "fileNameLabel", "Shift1.spd"),
            };
            foreach (var (key, viewModel, pageType, label, text) in pages)
            {
                var page = await OnMain(() => { nav.NavigateTo(key, viewModel); return navPage.CurrentPage; });

                Assert.IsType(pageType, page);
                Assert.Same(viewModel, page.BindingContext);
                await Until(() => page.FindByName<Label>(label).Text == text, Wait);
                await OnMain(() => { nav.GoBack(); return true; });
            }
        }

        [Fact]
        public async Task App_StartedAsAppDelegateDoes_AsksForMetersThenListsTheMetersFound()
        {
            var (running, app) = await OnMain(() =>
            {
                var before = Application.Current;
                new DrariTec.iOS.AppDelegate().FinishedLaunching(new UIApplication(), new NSDictionary());
                return (before, Application.Current);
            });
            Assert.NotSame(running, app);
            var mainPage = Assert.IsType<MainPage>(Assert.IsType<NavigationPage>(app?.MainPage).RootPage);
            var info = mainPage.FindByName<Label>("InfoLabel");
            var list = mainPage.FindByName<SfListView>("listView");
            string[] Names() => list.ItemsSource?.Cast<IModel>().Select(m => m.DeviceNickname).OrderBy(n => n).ToArray();

            // no meter answers: MainPage asks for meters to be added
            await Until(() => info.IsVisible && info.Text == Language.AddDevicesMessage, Wait);
            Assert.Empty(Names());

            // the stand-in meter with two meters of different types: the app finds both (at its next search, within a minute)
            var meters = new[]
            {
                new MeterState { SerialNumber = "S9101", Type = "M831C", Name = "Bay 1" },
                new MeterState { SerialNumber = "S9102", Type = "HVM200", Name = "Vibration 1" },
            };
            var https = meters.Select(m => new MeterHttp(m)).ToList();
            try
            {
                using var udp = new DiscoveryResponder(meters.Zip(https, (m, http) => (m, http.Port)), _app.DiscoveryPort);
                await Until(() => Names().SequenceEqual(new[] { "Bay 1", "Vibration 1" }), TimeSpan.FromSeconds(90));
                Assert.False(await OnMain(() => info.IsVisible));
            }
            finally
            {
                https.ForEach(http => http.Dispose());
            }
        }
    }
}
