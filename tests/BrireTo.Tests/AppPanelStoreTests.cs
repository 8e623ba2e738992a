using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.ViewModels;
using DrariTec.Connection;
using DrariTec.Services;
using DrariTec.Utilities;
using GalaSoft.MvvmLight.Ioc;
using MeterStandIn;
using Xunit;

namespace BrireTo.Tests
{
    /// <summary>
    /// The device panel of the running app (its container's panel, meter collection, connection service, model factory and
    /// persistence), against the stand-in meter: projects and the meters' places in them as the app reads them at start,
    /// the meter connection dialog, and the duplicate dialog.
    /// </summary>
    [Collection(nameof(AppCollection))]
    public class AppPanelStoreTests
    {
        static readonly TimeSpan Wait = AppFixture.Wait;
        readonly AppFixture _app;

        public AppPanelStoreTests(AppFixture app)
        {
            _app = app;
        }

        static Task<T> OnMain<T>(Func<T> function) => AppFixture.OnMain(function);

        static Task Until(Func<bool> condition) => AppFixture.Until(condition, Wait);

        static DevicePanelViewModel Panel => SimpleIoc.Default.GetInstance<DevicePanelViewModel>();

        static IConnectionService Service => SimpleIoc.Default.GetInstance<IConnectionService>();

        /// <summary>The meter joins the app's panel as the add-meter page adds one typed by its address, with the nickname; its view model</summary>
        static async Task<MeterViewModelBase> Add(MeterHttp http, string nickname)
        {
            await AppFixture.Running();
            var panel = Panel;
            var entry = new KnownMeterEntry { Nickname = nickname, ActiveHost = "127.0.0.1", ActivePort = (ushort)http.Port };
            await await OnMain(() => panel.__BeginAddKnownMeter(new[] { entry }));
            return await OnMain(() => (MeterViewModelBase)panel.ViewModelDictionary[entry.Id]);
        }

        /// <summary>The known meter of the id as the app reads it from its store at start (null when the store does not keep it).</summary>
        static KnownMeterEntry Stored(int id) => DrariTecConnectionService.ReadKnownMeters(new PersistenceManagerMobile()).SingleOrDefault(e => e.Id == id);

        /// <summary>
        /// The meter joins the app's panel known under the id (as one known before under another id than its serial number's):
        /// its model made by the app's model factory on a connection of that id
        /// </summary>
        static async Task<MeterViewModelBase> AddUnder(int id, MeterHttp http, MeterState state)
        {
            var panel = Panel;
            var connection = new Connection(new ConnectionParams
            {
                ConnectionType = ConnectionType.Tcp,
                DeviceType = DeviceType.SoundLevelMeter,
                MeterType = MeterType.M831C,
                Host = "127.0.0.1",
                Port = (ushort)http.Port,
                TcpHost = "127.0.0.1",
                Protocol = "http",
                SerialNumber = state.SerialNumber,
            }) { Id = id };
            Assert.True((await connection.ConnectAsync()).Success);
            var entry = new KnownMeterEntry { Id = id, SerialNumber = state.SerialNumber, Type = MeterType.M831C, Nickname = state.Name, ActiveHost = "127.0.0.1", ActivePort = (ushort)http.Port };
            entry.M831MeterModel = await SimpleIoc.Default.GetInstance<IModelFactory>().CreateMeterImpl(connection);
            await await OnMain(() => panel.__BeginAddKnownMeter(new[] { entry }));
            return await OnMain(() => (MeterViewModelBase)panel.ViewModelDictionary[id]);
        }

        [Fact]
        public async Task RenamedProject_AndTheMetersPlaceInIt_AreWhatTheAppReadsAtStart()
        {
            var state = new MeterState { SerialNumber = "P5-5201", Type = "M831C", Name = "P5 Site meter" };
            using var http = new MeterHttp(state);
            var meter = await Add(http, state.Name);
            var panel = Panel;
            var root = await OnMain(() => panel.TabHeaderList.First());
            var store = Path.Combine(SimpleIoc.Default.GetInstance<IPersistenceManager>().KeyBasePath, "Projects.json");

            // a new project, the meter moved into it, the project renamed
            ProjectTabViewModel[] Projects() => root.MeterChildren.OfType<ProjectTabViewModel>().ToArray();
            var before = await OnMain(Projects);
            await OnMain(() => { panel.AddNewProjectDlgCommand.Execute(root); return true; });
            await Until(() => Projects().Except(before).Any());
            var project = await OnMain(() => Projects().Except(before).Single());
            await OnMain(() => { panel.MoveMeter(meter, project.MeterChildren.Single()); return true; });
            await OnMain(() => { panel.RenameProject(project, "P5 Site"); return true; });
            Assert.Equal("P5 Site", project.Name);
            await Until(() => File.ReadAllText(store).Contains("\"P5 Site\""));

            // the store the app starts from: the meter in the project
            Assert.Equal(project.Id, Stored(meter.Id).ProjectId);

            // the app's start: the master list as the app's meter collection reads it, then the panel built from it
            var language = CultureInfo.CurrentUICulture;
            try
            {
                var projects = await await OnMain(async () =>
                {
                    DevicePanelViewModel.MasterProjectList.Clear();
                    DevicePanelViewModel.MasterProjectList.AddRange(await SimpleIoc.Default.GetInstance<IOwnMeterCollection>().GetProjectsFromMasterListAsync());
                    return DevicePanelViewModel.MasterProjectList.ToList();
                });
                var kept = Assert.Single(projects, p => p.Id == project.Id);
                Assert.Equal(("P5 Site", 0), (kept.Name, kept.ParentId));

                await await OnMain(() => panel.RestartForLanguage(language.Name));
                await Until(() => panel.TabHeaderList.OfType<ProjectTabViewModel>().Any(p => p.Id == project.Id && p != project
                                  && p.MeterChildren.OfType<MeterViewModelBase>().Any(m => m.Id == meter.Id)));
                var built = await OnMain(() => panel.TabHeaderList.OfType<ProjectTabViewModel>().Single(p => p.Id == project.Id));
                Assert.Equal("P5 Site", built.Name);
                Assert.Same(panel.TabHeaderList.First(), built.Parent);
                Assert.Contains(built, await OnMain(() => panel.FlatTabHeaderList.ToArray()));
                Assert.DoesNotContain(await OnMain(() => panel.TabHeaderList.First().MeterChildren.ToArray()), m => m.Id == meter.Id);
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentUICulture = null;
            }
        }

        [Fact]
        public async Task ModifyMeterConnection_OkWithTheAddressTyped_TheMeterIsReachedThere_ItsStoredEntryKeepsIt()
        {
            var state = new MeterState { SerialNumber = "P5-5301", Type = "M831C", Name = "P5 Edit" };
            var http = new MeterHttp(state);
            var old = await Add(http, state.Name);
            var panel = Panel;
            Assert.True(panel.ModifyMeterConnectionDlgCommand.CanExecute(old));
            Assert.False(panel.ModifyMeterConnectionDlgCommand.CanExecute(new Hvm200MeterViewModel { Name = "P5 vibration" }));

            // the meter moves to another port: typed on the page, then the dialog's OK
            http.Dispose();
            using var moved = new MeterHttp(state);
            await OnMain(() => { (panel.IpAddress, panel.Port) = ("127.0.0.1", moved.Port.ToString()); panel.ModifyMeterConnectionDlgCommand.Execute(old); return true; });
            var edit = await AppFixture.Shown(alert => alert.Title == "Edit P5 Edit Connection");
            await OnMain(() => { edit.SendTapped("OK"); return true; });
            await Until(() => panel.ViewModelDictionary[old.Id] is MeterViewModelBase m && m != old && panel.TabHeaderList.First().MeterChildren.Contains(m)
                              && panel.FlatTabHeaderList.Contains(m) && !panel.FlatTabHeaderList.Contains(old));
            var meter = await OnMain(() => (MeterViewModelBase)panel.ViewModelDictionary[old.Id]);
            Assert.NotSame(old.MeterModel, meter.MeterModel);
            Assert.Equal((ushort)moved.Port, meter.MeterModel.Connection.Port);
            Assert.Contains(Service.Connections.ToList(), c => c.Id == old.Id && c.IsConnected && c.Port == moved.Port);
            Assert.Null(panel.IpAddress);

            // the new model reads the meter at its new port
            state.Battery = 42;
            await meter.MeterModel.RefreshStatus(StatusInfo.Fast);
            await Until(() => meter.BatteryStrength == 42);
            Assert.Equal((ushort)moved.Port, Stored(old.Id).ActivePort);
        }

        [Fact]
        public async Task DuplicateFound_WhenAKnownMeterIsFoundThatIsKnownUnderAnotherId_IgnoreForgetsTheDuplicate_ReplaceKeepsBoth()
        {
            await AppFixture.Running();
            var panel = Panel;
            var service = Service;
            // two meters, each also known under another id: there another meter answers with its serial number
            var a = new MeterState { SerialNumber = "P5-5401", Type = "M831C", Name = "P5 Dup A" };
            var aAgain = new MeterState { SerialNumber = a.SerialNumber, Type = "M831C", Name = "P5 Dup A again" };
            var b = new MeterState { SerialNumber = "P5-5402", Type = "M831C", Name = "P5 Dup B" };
            var bAgain = new MeterState { SerialNumber = b.SerialNumber, Type = "M831C", Name = "P5 Dup B again" };
            var https = new[] { a, aAgain, b, bAgain }.Select(s => new MeterHttp(s)).ToList();
            try
            {
                var meterA = await Add(https[0], a.Name);
                var duplicateA = await AddUnder(95401, https[1], aAgain);
                var meterB = await Add(https[2], b.Name);
                var duplicateB = await AddUnder(95402, https[3], bAgain);
                Assert.Equal((55401, 55402), (meterA.Id, meterB.Id));
                Assert.Equal("P5 Dup A again", duplicateA.Name);

                // the names the panel gives the meters' view models from now on
                var names = new[] { meterA, duplicateA, meterB, duplicateB }.ToDictionary(m => m, m => new List<string>());
                foreach (var (meter, given) in names)
                    meter.PropertyChanged += (sender, e) => { if (e.PropertyName == nameof(meter.Name)) lock (given) given.Add(meter.Name); };
                bool Given(MeterViewModelBase meter, string name) { lock (names[meter]) return names[meter].Contains(name); }

                // the app finds both meters (at its next search) and asks about each duplicate; once MainPage lists the meter, the user
                // taps Ignore for the first, Replace for the second
                using (new DiscoveryResponder(new[] { (a, https[0].Port), (b, https[2].Port) }, _app.DiscoveryPort))
                {
                    var askedA = await AppFixture.Shown(alert => alert.Title == "Duplicate meter" && alert.Message.StartsWith(duplicateA.Name + " at"), TimeSpan.FromSeconds(90));
                    Assert.Equal($"{duplicateA.Name} at 127.0.0.1:{https[0].Port} was found again at 127.0.0.1: {https[1].Port}. Ignore the new connection or replace the old one?", askedA.Message);
                    var askedB = await AppFixture.Shown(alert => alert.Title == "Duplicate meter" && alert.Message.StartsWith(duplicateB.Name + " at"));
                    await Until(() => new[] { meterA, meterB }.All(m => LocalFileStorage.Meters.OfType<MeterViewModelBase>().Any(l => l.Id == m.Id)));
                    await OnMain(() => { askedA.SendTapped("Ignore"); askedB.SendTapped("Replace"); return true; });
                }

                // Ignore: the duplicate is forgotten (by the connection service and in the store), its view model and the meter's swap names
                await Until(() => !service.KnownMeters.ContainsKey(95401) && Given(duplicateA, a.Name) && Given(meterA, aAgain.Name));
                await Until(() => DrariTecConnectionService.ReadKnownMeters(new PersistenceManagerMobile()) is { } stored
                                  && !stored.Any(e => e.Id == 95401) && stored.Any(e => e.Id == meterA.Id));
                Assert.Same(meterA, await OnMain(() => panel.ViewModelDictionary[meterA.Id]));

                // Replace: the connection service still knows both, the panel holds both under their names
                Assert.True(service.KnownMeters.ContainsKey(meterB.Id) && service.KnownMeters.ContainsKey(95402));
                Assert.False(Given(duplicateB, b.Name) || Given(meterB, bAgain.Name));
                var flat = await OnMain(() => panel.FlatTabHeaderList.ToArray());
                Assert.Contains(meterB, flat);
                Assert.Contains(duplicateB, flat);
            }
            finally
            {
                https.ForEach(h => h.Dispose());
            }
        }
    }
}
