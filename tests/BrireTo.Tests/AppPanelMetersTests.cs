using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.ObviRa.Models;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.ViewModels;
using BrireTo.SDK.VelveDor.ViewModels.Dialogs;
using DrariTec.Connection;
using DrariTec.Utilities;
using GalaSoft.MvvmLight.Ioc;
using MeterStandIn;
using Xunit;

namespace BrireTo.Tests
{
    /// <summary>
    /// The device panel's meters as the running app joins it (its container's panel, connection service, model factory,
    /// persistence manager and recycle bin), against the stand-in meter: adding meters, and selecting, renaming, hiding,
    /// unhiding, forgetting and re-addressing them, kept in the app's store.
    /// </summary>
    [Collection(nameof(AppCollection))]
    public class AppPanelMetersTests
    {
        static readonly TimeSpan Wait = AppFixture.Wait;

        public AppPanelMetersTests(AppFixture app)
        {
        }

        static Task<T> OnMain<T>(Func<T> function) => AppFixture.OnMain(function);

        static Task Until(Func<bool> condition, TimeSpan timeout) => AppFixture.Until(condition, timeout);

        static DevicePanelViewModel Panel => SimpleIoc.Default.GetInstance<DevicePanelViewModel>();

        static IConnectionService Service => SimpleIoc.Default.GetInstance<IConnectionService>();

        /// <summary>Has the panel add the entries (and the address typed, when one is) on the main thread, as the add-meter page does.</summary>
        static async Task Add(DevicePanelViewModel panel, IEnumerable<KnownMeterEntry> entries, string ipAddress = null, int port = 0)
        {
            await await OnMain(() =>
            {
                if (ipAddress != null)
                    (panel.IpAddress, panel.Port) = (ipAddress, port.ToString());
                return panel.__BeginAddKnownMeter(entries);
            });
        }

        static Task<MeterViewModelBase> MeterOf(DevicePanelViewModel panel, int id) =>
            OnMain(() => panel.FlatTabHeaderList.OfType<MeterViewModelBase>().SingleOrDefault(m => m.Id == id && m.Visible));

        [Fact]
        public async Task AddMeters_ScannedAndTypedEntriesAreConnected_EachListedWithItsTypesViewModelAndModel()
        {
            await AppFixture.Running();
            var panel = Panel;
            var bay = new MeterState { SerialNumber = "P1-7101", Type = "M831C", Name = "P1 Bay" };
            var vibration = new MeterState { SerialNumber = "P1-7102", Type = "HVM200", Name = "P1 Vibration" };
            using var bayHttp = new MeterHttp(bay);
            using var vibrationHttp = new MeterHttp(vibration);

            // the scan's meter is offered by the add-meter page's list, the other one is typed by its address and port
            var scanned = new KnownMeterEntry { Id = 17101, SerialNumber = bay.SerialNumber, Type = MeterType.M831C, Nickname = "P1 Bay", ActiveHost = "127.0.0.1", ActivePort = (ushort)bayHttp.Port };
            var offered = await OnMain(() => { panel.buildingScanKnownListResult.Add(scanned); panel._arrangeBuildingScanMeters(); return panel.KnownMeterEntryInitialized.ToList(); });
            Assert.Contains(scanned, offered);
            await Add(panel, offered.Where(e => e == scanned), "127.0.0.1", vibrationHttp.Port);

            var bayVm = Assert.IsType<M831CMeterViewModel>(await MeterOf(panel, 17101));
            var vibrationVm = Assert.IsType<Hvm200MeterViewModel>(await MeterOf(panel, 17102));
            Assert.IsType<M831CMeterModel>(bayVm.MeterModel);
            Assert.IsType<Hvm200MeterModel>(vibrationVm.MeterModel);
            Assert.True(await OnMain(() => panel.TabHeaderList.First().MeterChildren.Contains(bayVm) && panel.TabHeaderList.First().MeterChildren.Contains(vibrationVm)));
            Assert.Equal("P1 Bay", bayVm.Name);
            Assert.Contains(Service.Connections.ToList(), c => c.Id == 17102 && c.IsConnected && c.Port == vibrationHttp.Port);
            Assert.Equal(MeterType.HVM200, Service.KnownMeters[17102].Type);
            await vibrationVm.Initialization.WaitAsync(Wait);
            Assert.Equal(vibration.SerialNumber, vibrationVm.SerialNumber);
            Assert.DoesNotContain(scanned, await OnMain(() => panel.KnownMeterEntryInitialized.ToList()));
            Assert.DoesNotContain(scanned, panel.buildingScanKnownListResult);
            Assert.Null(panel.IpAddress);
        }

        /// <summary>The known meter of the id as the app reads it from its store at start (null when the store does not keep it),
        /// read while the app's connection service is not writing the store.</summary>
        static KnownMeterEntry Stored(int id)
        {
            lock (SimpleIoc.Default.GetInstance<IPersistenceManager>())
                return DrariTecConnectionService.ReadKnownMeters(new PersistenceManagerMobile()).SingleOrDefault(e => e.Id == id);
        }

        [Fact]
        public async Task PanelChanges_SelectRenameHideUnhideReaddressForget_AreKeptInTheStoreTheAppStartsFrom()
        {
            await AppFixture.Running();
            var panel = Panel;
            var service = Service;
            var bay = new MeterState { SerialNumber = "P1-7201", Type = "M831C", Name = "P1 Bay 2" };
            var vibration = new MeterState { SerialNumber = "P1-7202", Type = "HVM200", Name = "P1 Vibration 2" };
            using var bayHttp = new MeterHttp(bay);
            using var vibrationHttp = new MeterHttp(vibration);
            await Add(panel, Array.Empty<KnownMeterEntry>(), "127.0.0.1", bayHttp.Port);
            await Add(panel, Array.Empty<KnownMeterEntry>(), "127.0.0.1", vibrationHttp.Port);
            var bayVm = Assert.IsType<M831CMeterViewModel>(await MeterOf(panel, 17201));
            var vibrationVm = Assert.IsType<Hvm200MeterViewModel>(await MeterOf(panel, 17202));
            Assert.NotNull(Stored(17201));

            // select and clear the selection
            await OnMain(() => { panel.HandleSelectedDevice(bayVm); return true; });
            Assert.Same(bayVm, panel.SelectedDevice);
            Assert.Contains(17201, service.Selected);
            await OnMain(() => { panel.ClearSelectedDevice(); return true; });
            Assert.Null(panel.SelectedDevice);
            Assert.DoesNotContain(17201, service.Selected);

            // rename
            await OnMain(() => { panel.RenameDevice(17201, "P1 Bay renamed"); return true; });
            bayVm = (M831CMeterViewModel)await MeterOf(panel, 17201);
            Assert.Equal("P1 Bay renamed", bayVm.Name);
            await Until(() => Stored(17201)?.Nickname == "P1 Bay renamed", Wait);

            // hide, then unhide through the dialog
            await OnMain(() => { panel.HideMeter(vibrationVm); return true; });
            Assert.Null(await MeterOf(panel, 17202));
            Assert.Contains(panel.HiddenMeterList, e => e.Id == 17202);
            await Until(() => Stored(17202)?.Hidden == true, Wait);
            UnhideMeterDialogViewModel unhide = null;
            using (DialogService.DialogInteraction.RegisterHandler(context =>
            {
                if (!(context.Input.Dialog is UnhideMeterDialogViewModel dialog))
                    return;
                unhide = dialog;
                dialog.SelectedItems = dialog.HiddenMetersLocal.Where(e => e.Id == 17202).ToList();
                dialog.OkayCommand.Execute().Subscribe();
                context.SetOutput(Unit.Default);
            }))
            {
                await OnMain(() => { panel.UnhideMeterDlgCommand.Execute(null); return true; });
                await Until(() => panel.FlatTabHeaderList.OfType<Hvm200MeterViewModel>().Any(m => m.Id == 17202 && m.Visible), Wait);
            }
            Assert.True(unhide.Result);
            Assert.DoesNotContain(panel.HiddenMeterList, e => e.Id == 17202);
            await Until(() => Stored(17202)?.Hidden == false, Wait);

            // the 831C moves to another port: the panel's TCP settings take it there
            using var movedHttp = new MeterHttp(bay);
            await OnMain(() => { panel.UpdateTCPSettings(17201, "127.0.0.1", (ushort)movedHttp.Port, false, false); return true; });
            Assert.Equal(movedHttp.Port, bayVm.MeterModel.Connection.Port);

            // forget: out of the known meters and the store, into the recycle bin
            vibrationVm = (Hvm200MeterViewModel)await MeterOf(panel, 17202);
            await OnMain(() => { panel.ForgetMeterCommand.Execute(vibrationVm); return true; });
            var forget = await AppFixture.Shown(alert => alert.Title == vibrationVm.Name);
            Assert.Equal("Forget P1 Vibration 2?", forget.Message);
            await OnMain(() => { forget.SendTapped("Forget"); return true; });
            await Until(() => !service.KnownMeters.ContainsKey(17202), Wait);
            Assert.Null(await MeterOf(panel, 17202));
            Assert.Contains(SimpleIoc.Default.GetInstance<IRecycleBin>().Items, e => e.Id == 17202);
            Assert.Contains(new RecycleBinMobile().Items, e => e.Id == 17202);
            await Until(() => Stored(17202) == null, Wait);
            Assert.Equal("P1 Bay renamed", Stored(17201).Nickname);
        }
    }
}
