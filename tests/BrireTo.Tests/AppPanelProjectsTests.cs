using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.ViewModels;
using DrariTec.Connection;
using GalaSoft.MvvmLight.Ioc;
using MeterStandIn;
using Xunit;

namespace BrireTo.Tests
{
    /// <summary>
    /// The device panel of the running app (its container's panel, connection service, model factory and persistence):
    /// projects and their order, the settings page's calls, and the refresh and status poll of its meters.
    /// </summary>
    [Collection(nameof(AppCollection))]
    public class AppPanelProjectsTests
    {
        static readonly TimeSpan Wait = AppFixture.Wait;

        public AppPanelProjectsTests(AppFixture app)
        {
        }

        static Task<T> OnMain<T>(Func<T> function) => AppFixture.OnMain(function);

        static Task Until(Func<bool> condition) => AppFixture.Until(condition, Wait);

        static DevicePanelViewModel Panel => SimpleIoc.Default.GetInstance<DevicePanelViewModel>();

        static Task<MeterViewModelBase> AddMeter(MeterHttp http, MeterState state, MeterType type) => AppFixture.AddToPanel(http, state, type);

        static MeterState State(string serial, string name) => new MeterState { SerialNumber = serial, Type = "M831C", Name = name };

        [Fact]
        public async Task Projects_AddedMovedIntoOrderedSortedAndRemoved()
        {
            var states = new[] { State("P2-1301", "P2-Proj A"), State("P2-1302", "P2-Proj C"), State("P2-1303", "P2-Proj B") };
            var https = states.Select(s => new MeterHttp(s)).ToList();
            try
            {
                var meters = new List<MeterViewModelBase>();
                for (int i = 0; i < states.Length; i++)
                    meters.Add(await AddMeter(https[i], states[i], MeterType.M831C));
                var (a, c, b) = (meters[0], meters[1], meters[2]);
                var panel = Panel;
                var root = await OnMain(() => panel.TabHeaderList.First());
                // the meters in the order they were added
                Assert.Equal(new ITabViewModel[] { a, c, b }, await OnMain(() => root.MeterChildren.Where(m => meters.Contains(m as MeterViewModelBase)).ToArray()));
                var store = Path.Combine(SimpleIoc.Default.GetInstance<IPersistenceManager>().KeyBasePath, "Projects.json");

                // a project added: in its collection, a header of the panel, kept in the store
                ProjectTabViewModel[] Projects() => root.MeterChildren.OfType<ProjectTabViewModel>().ToArray();
                var before = await OnMain(Projects);
                await OnMain(() => { panel.AddNewProjectDlgCommand.Execute(root); return true; });
                await Until(() => Projects().Except(before).Any());
                var project = await OnMain(() => Projects().Except(before).Single());
                Assert.Contains(project, await OnMain(() => panel.TabHeaderList.ToArray()));
                Assert.Contains(project, await OnMain(() => panel.FlatTabHeaderList.ToArray()));
                await Until(() => File.Exists(store) && File.ReadAllText(store).Contains($"\"Id\": {project.Id}"));

                // a meter moved into it (onto the entry the empty project shows)
                await OnMain(() => { panel.MoveMeter(a, project.MeterChildren.Single()); return true; });
                Assert.Same(project, a.Parent);
                Assert.Equal(new ITabViewModel[] { a }, await OnMain(() => project.MeterChildren.ToArray()));
                Assert.DoesNotContain(a, await OnMain(() => root.MeterChildren.ToArray()));

                // a second project: the projects moved in their collection and in the headers' order
                before = await OnMain(Projects);
                await OnMain(() => { panel.AddNewProjectDlgCommand.Execute(root); return true; });
                await Until(() => Projects().Except(before).Any());
                var second = await OnMain(() => Projects().Except(before).Single());
                await Until(() => File.ReadAllText(store).Contains($"\"Id\": {second.Id}"));
                int Index(ITabViewModel tab) => root.MeterChildren.IndexOf(tab);
                Assert.True(await OnMain(() => Index(second) < Index(project)));
                await OnMain(() => { panel.MoveProject(project, second, true); return true; });
                Assert.True(await OnMain(() => Index(project) < Index(second)));

                int Header(ITabViewModel tab) => panel.TabHeaderList.IndexOf((CollectionTabViewModel)tab);
                Assert.True(await OnMain(() => Header(project) < Header(second)));
                await OnMain(() => { panel.MoveTabItemTo(Header(project), Header(second)); return true; });
                Assert.True(await OnMain(() => Header(second) < Header(project)));
                Assert.Contains(a, await OnMain(() => panel.FlatTabHeaderList.ToArray()));

                // sorted by name, ascending then descending
                await OnMain(() => { panel.SortAscendingCommand.Execute(root); return true; });
                Assert.True(await OnMain(() => Index(b) < Index(c)));
                await OnMain(() => { panel.SortDescendingCommand.Execute(root); return true; });
                Assert.True(await OnMain(() => Index(c) < Index(b)));

                // a project removed: gone from the panel, its master list and the store
                await OnMain(() => { panel.RemoveProjectCommand.Execute(second); return true; });
                await Until(() => !Projects().Contains(second) && !panel.TabHeaderList.Contains(second) && !panel.FlatTabHeaderList.Contains(second));
                Assert.DoesNotContain(DevicePanelViewModel.MasterProjectList, p => p.Id == second.Id);
                await Until(() => !File.ReadAllText(store).Contains($"\"Id\": {second.Id}"));
                Assert.Contains(project, await OnMain(Projects));
            }
            finally
            {
                https.ForEach(h => h.Dispose());
            }
        }

        [Fact]
        public async Task SettingsPageCalls_ShowOnlyActiveMeters_ForgetInactiveOnes_RestartInLanguage()
        {
            var on = State("P2-1401", "P2-Filter on");
            var off = State("P2-1402", "P2-Filter off");
            using var onHttp = new MeterHttp(on);
            var offHttp = new MeterHttp(off);
            var panel = Panel;
            var onMeter = await AddMeter(onHttp, on, MeterType.M831C);
            var offMeter = await AddMeter(offHttp, off, MeterType.M831C);

            // the second meter stops answering: a refresh shows it not connected
            offHttp.Dispose();
            await OnMain(() => { panel.RefreshCommand.Execute(null); return true; });
            await Until(() => offMeter.CurrentState == CommunicationState.Inactive);
            Assert.Equal(CommunicationState.Active, onMeter.CurrentState);

            await OnMain(() => panel.FilterMetersForMeterMode(true));
            Assert.True(onMeter.Visible);
            Assert.False(offMeter.Visible);
            await OnMain(() => panel.FilterMetersForMeterMode(false));
            Assert.True(offMeter.Visible);

            await OnMain(() => panel.FilterMetersForActivity(false, true));
            Assert.DoesNotContain(offMeter, await OnMain(() => panel.FlatTabHeaderList.ToArray()));
            Assert.DoesNotContain(offMeter, await OnMain(() => panel.TabHeaderList.SelectMany(t => t.MeterChildren).ToArray()));
            Assert.False(await OnMain(() => panel.ViewModelDictionary.ContainsKey(offMeter.Id)));
            Assert.Contains(onMeter, await OnMain(() => panel.FlatTabHeaderList.ToArray()));

            // a language chosen: the strings' culture is that language, the panel is built again from the known meters
            var language = CultureInfo.CurrentUICulture;
            try
            {
                await await OnMain(() => panel.RestartForLanguage("de-DE"));
                Assert.Equal("de-DE", CultureInfo.DefaultThreadCurrentUICulture?.Name);
                Assert.Equal("de-DE", await OnMain(() => CultureInfo.CurrentUICulture.Name));
                await Until(() => panel.ViewModelDictionary.TryGetValue(onMeter.Id, out var vm) && vm != onMeter
                                  && panel.FlatTabHeaderList.Contains(vm) && vm.Name == on.Name);
            }
            finally
            {
                await await OnMain(() => panel.RestartForLanguage(language.Name));
                CultureInfo.DefaultThreadCurrentUICulture = null;
            }
        }

        [Fact]
        public async Task RefreshAndStatusPoll_FollowTheMeter_NotConnectedWhileItIsGone_ShownAgainWhenBack()
        {
            var state = State("P2-1501", "P2-Poll");
            var http = new MeterHttp(state);
            var meter = await AddMeter(http, state, MeterType.M831C);
            var panel = Panel;
            var port = http.Port;
            try
            {
                // the refresh reads each connected meter's state
                await OnMain(() => panel.IsStatusUpdateAllowed = false);
                state.RunState = "Running";
                state.Battery = 55;
                await OnMain(() => { panel.RefreshCommand.Execute(null); return true; });
                await Until(() => meter.RunState == RunState.Running && meter.BatteryStrength == 55);

                // the status poll, every status interval while status updates are allowed
                await OnMain(() => { panel.StatusInterval = 200; panel.IsStatusUpdateAllowed = true; return true; });
                state.RunState = "Paused";
                await Until(() => meter.RunState == RunState.Paused);

                http.Dispose();
                await Until(() => meter.CurrentState == CommunicationState.Inactive && !meter.IsOnline);
                // connecting it again while it is gone leaves it not connected (the panel's own calls to it are not guarded)
                var connections = SimpleIoc.Default.GetInstance<DrariTecConnectionService>();
                await connections.StartServices(meter.Id);
                Assert.False(connections.Connections.Single(c => c.Id == meter.Id).IsConnected);

                http = new MeterHttp(state, port);
                state.RunState = "Stopped";
                await Until(() => meter.CurrentState == CommunicationState.Active && meter.IsOnline && meter.RunState == RunState.Stopped);
            }
            finally
            {
                await OnMain(() => { panel.StatusInterval = 20000; panel.IsStatusUpdateAllowed = true; return true; });
                http.Dispose();
            }
        }
    }
}
