using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.ObviRa.Models;
using BrireTo.SDK.VelveDor;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Utilities;
using BrireTo.SDK.VelveDor.ViewModels;
using MeterStandIn;
using Newtonsoft.Json.Linq;
using NodaTime;
using Xunit;
using static BrireTo.Tests.ConnectionTests;

namespace BrireTo.Tests
{
    /// <summary>The meter view models of 006, each made for its model on a connection to the stand-in meter.</summary>
    public class ViewModelTests
    {
        static Task<T> Within<T>(Task<T> task) => ConnectionTests.Within(task);
        static Task Within(Task task) => Within(task.ContinueWith(t => { t.GetAwaiter().GetResult(); return true; }));

        // The shown state follows the model's changes, which may arrive on another thread.
        static async Task Follows(Func<bool> shown, string what)
        {
            for (var until = DateTime.Now.AddSeconds(10); !shown(); await Task.Delay(50))
                Assert.True(DateTime.Now < until, what + " does not show the meter's state");
        }

        static async Task<MeterViewModelBase> ViewModelFor(IMeterModel model)
        {
            var viewModel = ViewModelFactory.CreateViewModel(model);
            await Within(viewModel.Initialization);
            return viewModel;
        }

        [Fact]
        public async Task EachModelGetsItsViewModel_ShowingTheMeterAndSendingItsRunCommands()
        {
            var kinds = new (string type, Func<IConnection, Task<IMeterModel>> create, Type viewModel)[]
            {
                ("831A", async c => await M831AMeterModel.CreateModelFromModelReader(c), typeof(M831AMeterViewModel)),
                ("831C", async c => await M831CMeterModel.CreateModelFromModelReader(c), typeof(M831CMeterViewModel)),
                ("LxT", c => Task.FromResult<IMeterModel>(new LxTMeterModel { Connection = c }), typeof(LxTMeterViewModel)),
                ("HVM100", c => Task.FromResult<IMeterModel>(new Hvm100MeterModel { Connection = c }), typeof(Hvm100MeterViewModel)),
                ("HVM200", async c => await Hvm200MeterModel.CreateModelFromModelReader(c), typeof(Hvm200MeterViewModel)),
                ("Spartan", c => Task.FromResult<IMeterModel>(new M730MeterModel(c)), typeof(M730MeterViewModel)),
                ("Mx21", c => Task.FromResult<IMeterModel>(new Mx21MeterModel(c)), typeof(Mx21MeterViewModel)),
                ("SV104", async c => await NewMeterModel.CreateModelFromModelReader(c), typeof(NewMeterViewModel)),
            };
            foreach (var (type, create, viewModelType) in kinds)
            {
                var state = new MeterState { SerialNumber = "S8" + type, Type = type, Name = "Bay " + type, Firmware = "3.2.1", RunState = "Stopped" };
                using var meter = new MeterHttp(state);
                using var conn = ConnectionTo(meter.Port, state.SerialNumber);

                var viewModel = await ViewModelFor(await Within(create(conn)));

                Assert.IsType(viewModelType, viewModel);
                Assert.Equal(state.SerialNumber, viewModel.SerialNumber);
                Assert.Equal(state.Name, viewModel.Name);
                Assert.Equal("3.2.1", viewModel.FirmwareVersion);
                Assert.Equal(RunState.Stopped, viewModel.RunState);

                await Within(viewModel.SendRunStateAsync(RunState.Running));
                Assert.Equal("Running", state.RunState);
                await Follows(() => viewModel.RunState == RunState.Running, type);

                viewModel.ChangeStateMeters = 0;
                await Within(viewModel.ChangeStateModel());
                Assert.Equal("Paused", state.RunState);
                await Follows(() => viewModel.RunState == RunState.Paused, type);
            }
        }

        [Fact]
        public async Task SpartanViewModel_ListsTheMeterFilesAndDownloadsOne()
        {
            var record = Enumerable.Range(0, 700).Select(i => (byte)(i * 7)).ToArray();
            var state = new MeterState { SerialNumber = "S8301", Type = "Spartan" };
            state.Files["Shift1.spd"] = record;
            state.FileTimes["Shift1.spd"] = 1700000000000;
            using var meter = new MeterHttp(state);
            using var conn = ConnectionTo(meter.Port, state.SerialNumber);
            var viewModel = (M730MeterViewModel)await ViewModelFor(new M730MeterModel(conn));
            var folder = Directory.CreateTempSubdirectory().FullName;

            var file = (JObject)Assert.Single(viewModel.FileList);
            var path = await Within(viewModel.DownloadManager.DownloadFileAsync(file, folder));

            Assert.Equal(Path.Combine(folder, "Shift1.spd"), path);
            Assert.Equal(record, File.ReadAllBytes(path));
        }

        [Fact]
        public async Task SlmViewModels_ShowTheMeterReadingsAndSettings()
        {
            foreach (var type in new[] { "831A", "831C", "LxT" })
            {
                var state = new MeterState { SerialNumber = "S8401" + type, Type = type };
                state.Readings["SPL"] = 94.2;
                state.Readings["LPEAK"] = 121.5;
                state.Readings["BATTERYVOLTAGE"] = 3.71;
                state.Readings["TEMPERATURE"] = 21.5;
                state.Readings["LEQ"] = 88.4;
                state.Settings["LOCKMODE"] = "FullyLocked";
                using var meter = new MeterHttp(state);
                using var conn = ConnectionTo(meter.Port, state.SerialNumber);
                IMeterModel model = type switch
                {
                    "831A" => await Within(M831AMeterModel.CreateModelFromModelReader(conn)),
                    "831C" => await Within(M831CMeterModel.CreateModelFromModelReader(conn)),
                    _ => new LxTMeterModel { Connection = conn },
                };

                var viewModel = (SlmMeterViewModelBase)await ViewModelFor(model);

                Assert.Equal(94.2f, ((ISlmMeterModel)model).SPL);
                Assert.Equal(LockMode.FullyLocked, ((ISlmMeterModel)model).LockMode);
                var blocks = new[] { viewModel.InfoBlock1, viewModel.InfoBlock2, viewModel.InfoBlock3, viewModel.InfoBlock4 };
                Assert.Contains(blocks, b => b.Contains(type == "831C" ? "88.4" : "94.2"));
            }
        }

        [Fact]
        public async Task HvmViewModels_ShowStatusAndSetTheMeterClockOnStart()
        {
            foreach (var type in new[] { "HVM100", "HVM200" })
            {
                var state = new MeterState { SerialNumber = "S8501" + type, Type = type, ClockOffset = -7200, Battery = 37, RunState = "Running" };
                using var meter = new MeterHttp(state);
                using var conn = ConnectionTo(meter.Port, state.SerialNumber);
                IMeterModel model = type == "HVM200"
                    ? await Within(Hvm200MeterModel.CreateModelFromModelReader(conn))
                    : new Hvm100MeterModel { Connection = conn };

                var viewModel = await ViewModelFor(model);

                Assert.InRange(state.ClockOffset, -2, 2);
                Assert.Equal(37f, viewModel.BatteryStrength);
                Assert.Equal(RunState.Running, viewModel.RunState);
            }
        }

        [Fact]
        public async Task Mx21ViewModel_ChangesSettingsAndSendsAnUpdateFile()
        {
            var state = new MeterState { SerialNumber = "S8601", Type = "Mx21" };
            using var meter = new MeterHttp(state);
            using var conn = ConnectionTo(meter.Port, state.SerialNumber);
            var viewModel = (Mx21MeterViewModel)await ViewModelFor(new Mx21MeterModel(conn));

            Assert.Same(JsonResponse.successfulCommand, await Within(viewModel.SetShowUnitsAsync(2)));
            Assert.Same(JsonResponse.successfulCommand, await Within(viewModel.SetNumberUnitsAsync(5)));
            Assert.Equal(2, viewModel.ShowUnits);
            Assert.Equal(5, viewModel.NumberUnits);

            var update = Path.Combine(Directory.CreateTempSubdirectory().FullName, "mx21.upd");
            var content = Enumerable.Range(0, 10000).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(update, content);
            Assert.Same(JsonResponse.successfulUpdate, await Within(viewModel.UpdateFileAsync(UpdateFileType.Update, update)));
            Assert.Equal(content, state.Files["mx21.upd"]);

            Assert.Same(JsonResponse.invalidUpdate, await Within(viewModel.UpdateFileAsync(UpdateFileType.Update, update + ".txt")));
        }

        [Fact]
        public void TimeZoneUtil_ResolvesTheMeterZonesAndConvertsAMeterTime()
        {
            var meterTime = Instant.FromUtc(2024, 7, 1, 18, 0);

            Assert.Equal(12, TimeZoneUtil.WindowsToAltIanaMap.Count);
            foreach (var zone in new[] { "US/Central", "US/Pacific", "US/Arizona", "US/Hawaii" })
                Assert.Equal(TimeZoneUtil.WindowsToAltIanaMap[zone], TimeZoneUtil.FromMeter(zone).Id);
            Assert.Equal(new LocalDateTime(2024, 7, 1, 13, 0), meterTime.InZone(TimeZoneUtil.FromMeter("US/Central")).LocalDateTime);
            Assert.Equal(new LocalDateTime(2024, 7, 1, 11, 0), meterTime.InZone(TimeZoneUtil.FromMeter("US/Arizona")).LocalDateTime);
            // zones the meter names by their Windows ids
            Assert.Equal("America/Los_Angeles", TimeZoneUtil.FromMeter("Pacific Standard Time").Id);
            Assert.Equal("America/Phoenix", TimeZoneUtil.FromMeter("US Mountain Standard Time").Id);
        }
    }
}
