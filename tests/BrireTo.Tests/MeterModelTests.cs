using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Models;
using MeterStandIn;
using Newtonsoft.Json.Linq;
using Xunit;
using static BrireTo.Tests.ConnectionTests;

namespace BrireTo.Tests
{
    /// <summary>The meter models of 007, each on a connection to the stand-in meter.</summary>
    public class MeterModelTests
    {
        static async Task<IMeterModel> Initialized(IMeterModel model)
        {
            await model.Initialization;
            return model;
        }

        [Fact]
        public async Task EachMeterTypeGetsItsModel_WhichReadsIdentityAndStatus()
        {
            var kinds = new (string type, Func<IConnection, Task<IMeterModel>> create, Type model)[]
            {
                ("831A", async c => await M831AMeterModel.CreateModelFromModelReader(c), typeof(M831AMeterModel)),
                ("HVM200", async c => await Hvm200MeterModel.CreateModelFromModelReader(c), typeof(Hvm200MeterModel)),
                ("831C", async c => await M831CMeterModel.CreateModelFromModelReader(c), typeof(M831CMeterModel)),
                ("Spartan", c => Initialized(new M730MeterModel(c)), typeof(M730MeterModel)),
                ("Mx21", c => Initialized(new Mx21MeterModel(c)), typeof(Mx21MeterModel)),
                ("SV104", async c => await NewMeterModel.CreateModelFromModelReader(c), typeof(NewMeterModel)),
            };
            foreach (var (type, create, modelType) in kinds)
            {
                var state = new MeterState { SerialNumber = "S7" + type, Type = type, Firmware = "3.1.0", RunState = "Running", Battery = 64 };
                using var meter = new MeterHttp(state);
                using var conn = ConnectionTo(meter.Port, state.SerialNumber);

                var model = await Within(create(conn));

                Assert.IsType(modelType, model);
                Assert.Equal(state.SerialNumber, ((MeterModelBase)model).SerialNumber);
                Assert.Equal(type, model.ModelName);
                Assert.Equal("3.1.0", model.FirmwareVersion);
                Assert.Equal(RunState.Running, model.MeterRunState);
                Assert.Equal(64, model.BatteryPercent);
            }
        }

        [Fact]
        public async Task ModelOfAMeterThatDoesNotAnswer_FailsToInitialize()
        {
            using var conn = ConnectionTo(MeterHttp.FreePort(), "S7999");

            await Assert.ThrowsAnyAsync<Exception>(() => Within(Hvm200MeterModel.CreateModelFromModelReader(conn)));
        }

        [Fact]
        public async Task SpartanModel_ReadsConnectResponseAndFileListIntoItsCache()
        {
            var state = new MeterState { SerialNumber = "S7101", Type = "Spartan" };
            state.Files["Run01.spd"] = new byte[300];
            state.FileTimes["Run01.spd"] = 1700000000000;
            using var meter = new MeterHttp(state);
            using var conn = ConnectionTo(meter.Port, state.SerialNumber);

            var model = new M730MeterModel(conn);
            await Within(Initialized(model));

            Assert.Equal("S7101", model.ItemId);
            var file = (JObject)Assert.Single(model.FileList);
            Assert.Equal("Run01", (string)file["FileNameWithoutExt"]);
            Assert.Equal("300", (string)file["FileSize"]);
            Assert.Equal(1700000000000, (long)file["modified"]);
        }

        [Fact]
        public async Task HvmModel_SetsTheMeterClockAndPollsItsStatus()
        {
            var state = new MeterState { SerialNumber = "S7201", Type = "HVM200", ClockOffset = -3600 };
            using var meter = new MeterHttp(state);
            using var conn = ConnectionTo(meter.Port, state.SerialNumber);

            var model = await Within(Hvm200MeterModel.CreateModelFromModelReader(conn));
            Assert.InRange(state.ClockOffset, -2, 2);

            state.Battery = 42;
            state.RunState = "Paused";
            await Within(model.StartStatusUpdateRx(20).FirstAsync().ToTask());
            Assert.Equal(42, model.BatteryPercent);
            Assert.Equal(RunState.Paused, model.MeterRunState);
        }

        [Fact]
        public async Task SlmModel_WritesTheBinHeaderBeforeADownloadedRecord()
        {
            var record = Enumerable.Range(0, 1000).Select(i => (byte)i).ToArray();
            var state = new MeterState { SerialNumber = "S7301", Type = "831A" };
            state.Files["Rec1.ldbin"] = record;
            state.Files["Empty.ldbin"] = new byte[0];
            using var meter = new MeterHttp(state);
            using var conn = ConnectionTo(meter.Port, state.SerialNumber);
            var model = await Within(M831AMeterModel.CreateModelFromModelReader(conn));

            using var dest = new MemoryStream();
            await Within(model.StartFileDownload("Rec1.ldbin", null, 0, dest));

            var bytes = dest.ToArray();
            Assert.Equal(new byte[] { 0x89, 0x7F, 0, 0, 0x00, 0x10, 0xFF, 0xFF, 0x68, 0x1E, 0x65, 0x1E }, bytes.Take(12));
            Assert.Equal(1000UL, BitConverter.ToUInt64(bytes, 12));
            Assert.Equal(record, bytes.Skip(20));

            using var empty = new MemoryStream();
            await Within(model.StartFileDownload("Empty.ldbin", null, 0, empty));
            Assert.Equal(0, empty.Length);
        }
    }
}
