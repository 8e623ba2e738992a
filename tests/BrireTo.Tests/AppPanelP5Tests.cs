using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.ViewModels;
using DrariTec.Connection;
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
    public class AppPanelP5Tests
    {
        static readonly TimeSpan Wait = AppFixture.Wait;

        public AppPanelP5Tests(AppFixture app)
        {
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

        /// <summary>The host answering the panel's messages of the title with the answer; the messages shown go to shown.</summary>
        static IDisposable Answer(string title, LDMessageBoxResult answer, List<MessageDialogViewModel> shown) =>
            DialogService.MessageInteraction.RegisterHandler(context =>
            {
                if (context.Input.Title != title)
                    return;
                lock (shown)
                    shown.Add(context.Input);
                context.SetOutput(answer);
            });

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
            var shown = new List<MessageDialogViewModel>();
            using (Answer("Edit P5 Edit Connection", LDMessageBoxResult.ok, shown))
            {
                await OnMain(() => { (panel.IpAddress, panel.Port) = ("127.0.0.1", moved.Port.ToString()); panel.ModifyMeterConnectionDlgCommand.Execute(old); return true; });
                await Until(() => panel.ViewModelDictionary[old.Id] is MeterViewModelBase m && m != old && panel.TabHeaderList.First().MeterChildren.Contains(m)
                                  && panel.FlatTabHeaderList.Contains(m) && !panel.FlatTabHeaderList.Contains(old));
            }
            Assert.Single(shown);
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
    }
}
