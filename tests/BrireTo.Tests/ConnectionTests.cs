using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Base;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.JobManagement;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.BraviRa.Monitors;
using BrireTo.SDK.BraviRa.Services;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Extension;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using MeterStandIn;
using Newtonsoft.Json.Linq;
using Xunit;
using LDDataStore = BrireTo.SDK.BraviRa.Utilities.LDDataStore;

namespace BrireTo.Tests
{
    /// <summary>
    /// The connection jobs of 002, each against the stand-in meter / connection server / USB daemon on 127.0.0.1.
    /// </summary>
    public class ConnectionTests
    {
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        internal static Connection ConnectionTo(int port, string serialNumber, ConnectionType type = ConnectionType.Tcp) =>
            new Connection(Params(port, serialNumber, type));

        static ConnectionParams Params(int port, string serialNumber, ConnectionType type) => new ConnectionParams
        {
            ConnectionType = type,
            DeviceType = DeviceType.SoundLevelMeter,
            MeterType = MeterType.LxT,
            Host = "127.0.0.1",
            Port = (ushort)port,
            TcpHost = "127.0.0.1",
            Protocol = "http",
            SerialNumber = serialNumber,
        };

        internal static async Task<T> Within<T>(Task<T> task)
        {
            Assert.True(await Task.WhenAny(task, Task.Delay(Wait)) == task, "timed out");
            return await task;
        }

        [Fact]
        public async Task JsonRequest_ReadsReplyAndTurnsRespCodeIntoItsMessage()
        {
            using var meter = new MeterHttp(new MeterState { SerialNumber = "S2001" });
            using var conn = ConnectionTo(meter.Port, "S2001");
            var reasons = new List<string>();
            conn.HandleFailure += (s, e) => { reasons.Add(e.ErrorStr); return Task.CompletedTask; };

            Assert.True((await conn.ConnectAsync()).Success);
            Assert.Equal("DCSESS", conn.SessionCookie.Name);
            Assert.True((await conn.MakeJsonRequest("setName", new JObject { ["name"] = "Bay 4" })).Success);
            Assert.Equal("Bay 4", (string)(await conn.MakeJsonRequest("status", null)).ResponseAsJson()["NAME"]);

            var bad = await conn.MakeJsonRequest("calibrate", new JObject());
            Assert.False(bad.Success);
            Assert.Contains("RESPCODE= 1, REASON= Unknown interface", reasons.Single());
        }

        [Fact]
        public async Task JsonRequests_SentAtOnceOverOneConnection_EachGetTheirOwnInterfacesReply()
        {
            using var meter = new MeterHttp(new MeterState { SerialNumber = "S2003" });
            using var conn = ConnectionTo(meter.Port, "S2003");
            Assert.True((await conn.ConnectAsync()).Success);
            // a listener of the connection's changes that takes its time, as a view model's may
            ((System.ComponentModel.INotifyPropertyChanged)conn).PropertyChanged += (s, e) => System.Threading.Thread.Sleep(5);

            var requests = Enumerable.Range(0, 40).Select(i => (status: i % 2 == 0, reply: Task.Run(() => conn.MakeJsonRequest(i % 2 == 0 ? "status" : "files", null)))).ToList();
            await Within(Task.WhenAll(requests.Select(r => r.reply)));

            foreach (var (status, reply) in requests)
                Assert.Equal(status ? JTokenType.Integer : JTokenType.Array, reply.Result.ResponseAsJson()["FILES"].Type);
        }

        [Fact]
        public async Task JsonRequest_WithoutSessionCookieIsRefused()
        {
            using var meter = new MeterHttp(new MeterState { SerialNumber = "S2002" });
            using var conn = ConnectionTo(meter.Port, "S2002");
            string reason = null;
            conn.HandleFailure += (s, e) => { reason = e.ErrorStr; return Task.CompletedTask; };

            var reply = await conn.MakeJsonRequest("files", null);

            Assert.False(reply.Success);
            Assert.Contains("REASON= Not logged in", reason);
        }

        [Fact]
        public async Task GetFile_ReassemblesTheBlocks()
        {
            var content = Enumerable.Range(0, 3 * MeterHttp.BlockSize + 100).Select(i => (byte)(i * 7)).ToArray();
            var state = new MeterState { SerialNumber = "S2101" };
            state.Files["REC0001.LDBIN"] = content;
            using var meter = new MeterHttp(state);
            using var conn = ConnectionTo(meter.Port, "S2101");
            using var file = new MemoryStream();

            var header = await conn.GetFileAsync(file, "REC0001.LDBIN", VerbatimTransferFileType.DataInternal);

            Assert.Equal(4, (int)header["BlkCount"]);
            Assert.Equal(content, file.ToArray());

            // a target that can't be written: the transfer fails with the write's error
            using var readOnly = new MemoryStream(new byte[0], writable: false);
            await Assert.ThrowsAsync<NotSupportedException>(() => conn.GetFileAsync(readOnly, "REC0001.LDBIN", VerbatimTransferFileType.DataInternal));
        }

        static (MeterHttp http, DiscoveryResponder udp) DiscoverableMeter(string serialNumber)
        {
            var state = new MeterState { SerialNumber = serialNumber, Type = "M831C" };
            var http = new MeterHttp(state);
            var udp = new DiscoveryResponder(state, http.Port, 0);
            UdpMonitor.UDP_PORT = (ushort)udp.Port;
            NetworkStatusInfo.BroadcastAddress = "127.0.0.1";
            return (http, udp);
        }

        [Fact]
        public async Task UdpMonitor_FindsMeterWithAddressPortTypeAndSerial()
        {
            var (http, udp) = DiscoverableMeter("S3001");
            using var _ = http;
            using var __ = udp;
            using var monitor = new UdpMonitor(new KnownMeterManager(), scanPeriod: 1);
            var found = new TaskCompletionSource<ConnectionEventArgs>();
            monitor.DeviceFound += (s, e) => found.TrySetResult(e);

            monitor.StartMonitoring();
            var args = await Within(found.Task);
            await monitor.StopMonitoring();

            Assert.Equal("127.0.0.1", args.EndPoint.Host);
            Assert.Equal(http.Port, args.EndPoint.Port);
            Assert.Equal(MeterType.M831C, args.MeterType);
            Assert.Equal("S3001", args.SerialNumber);
        }

        [Fact]
        public async Task UdpMonitor_MeterOnPort80_KeepsItsPlainAddress()
        {
            var state = new MeterState { SerialNumber = "S3003", Type = "M831C" };
            using var udp = new DiscoveryResponder(state, 80, 0);
            UdpMonitor.UDP_PORT = (ushort)udp.Port;
            NetworkStatusInfo.BroadcastAddress = "127.0.0.1";
            using var monitor = new UdpMonitor(new KnownMeterManager(), scanPeriod: 1);
            var found = new TaskCompletionSource<ConnectionEventArgs>();
            monitor.DeviceFound += (s, e) => found.TrySetResult(e);

            monitor.StartMonitoring();
            var args = await Within(found.Task);
            await monitor.StopMonitoring();

            Assert.Equal("127.0.0.1", args.EndPoint.Host);
            Assert.Equal(80, args.EndPoint.Port);
        }

        [Fact]
        public async Task UdpMonitor_LosesMeterThatStopsAnswering()
        {
            var (http, udp) = DiscoverableMeter("S3002");
            using var _ = http;
            using var monitor = new UdpMonitor(new KnownMeterManager(), scanPeriod: 1);
            var found = new TaskCompletionSource<bool>();
            var lost = new TaskCompletionSource<int>();
            monitor.DeviceFound += (s, e) => found.TrySetResult(true);
            monitor.DeviceLost += (s, e) => { lost.TrySetResult(e.Id); return Task.CompletedTask; };

            monitor.StartMonitoring();
            await Within(found.Task);
            udp.Dispose();
            var id = await Within(lost.Task);
            await monitor.StopMonitoring();

            Assert.Equal(3002, id);
        }

        [Fact]
        public async Task TcpMonitor_ConnectsToTheAddressThatAnswersOnly()
        {
            using var meter = new MeterHttp(new MeterState { SerialNumber = "S4001", Type = "LxT" });
            EndpointEntry.DefaultPort = (ushort)meter.Port;
            var devices = new KnownMeterManager();
            using var monitor = new TcpMonitor(devices);
            var found = new ConcurrentQueue<ConnectionEventArgs>();
            monitor.DeviceFound += (s, e) => found.Enqueue(e);

            lock (devices.TcpListLock)
                devices.TcpList["lo-test"] = new TcpEntry { InterfaceName = "lo-test", NetIP = IPAddress.Parse("127.0.0.5"), PrefixLength = 29 };
            monitor.Refresh();
            for (var until = DateTime.Now + Wait; found.IsEmpty && DateTime.Now < until;)
                await Task.Delay(50);
            await Task.Delay(2000);

            Assert.NotEmpty(found);
            Assert.All(found, e => Assert.Equal("127.0.0.1", e.EndPoint.ipAddrStr));
            var conn = found.First().Connection;
            Assert.Equal(("127.0.0.1", (ushort)meter.Port, "S4001", MeterType.LxT), (conn.Host, conn.Port, conn.SerialNumber, conn.MeterType));
        }

        [Fact]
        public async Task ConnectionService_SendsCommandsAndRaisesServerPushes()
        {
            using var meter = new MeterHttp(new MeterState { SerialNumber = "S5001", Type = "M831C" });
            using var server = new ConnectionServer();
            using var channel = new JsonTcpClient("127.0.0.1", server.Port, Task.CompletedTask, listening: true);
            using var service = new ConnectionService();
            service.Initialize(channel, new LDProcessService());
            var added = new TaskCompletionSource<KnownMeterEntry>();
            var discovered = new TaskCompletionSource<KnownMeterEntry>();
            service.Resolved += (s, e) => added.TrySetResult(e);
            service.Discovered += (s, e) => discovered.TrySetResult(e);

            var reply = await Within(service.AddHost("127.0.0.1", (ushort)meter.Port));
            var entry = await Within(added.Task);
            Assert.Equal("ok", (string)reply["result"]);
            Assert.Equal(("S5001", MeterType.M831C, (ushort)meter.Port), (entry.SerialNumber, entry.Type, entry.ActivePort));
            Assert.Equal("S5001", service.GetKnownMeterEntryById(entry.Id).SerialNumber);
            Assert.Equal(entry.Id, (await Within(discovered.Task)).Id);

            service.RemoveResolved(entry);
            Assert.Null(service.GetKnownMeterEntryById(entry.Id));
        }

        /// <summary>The daemon program: the stand-in in daemon mode, under Daemons/LDDaemon/ of a folder of its own.</summary>
        sealed class DaemonSetup : IDisposable
        {
            public readonly string Folder = Directory.CreateTempSubdirectory("daemons").FullName;
            public readonly JobManager Jobs = new JobManager();

            public DaemonSetup(params MeterState[] attached)
            {
                MeterState.SaveAll(Path.Combine(Folder, "meters.json"), attached);
                var script = Path.Combine(Folder, "Daemons", "LDDaemon", "LDDaemon.exe");
                Directory.CreateDirectory(Path.GetDirectoryName(script));
                File.WriteAllText(script, $"#!/bin/sh\nexec dotnet \"{typeof(MeterState).Assembly.Location}\" daemon \"$@\"\n");
                File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
                AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
                StartProcess.RootPath = Folder;
                StartProcess.JobManager = Jobs;
                DaemonFactory.EndPointDaemon = "LDDaemon";
            }

            public void Dispose()
            {
                Jobs.Close();
                Directory.Delete(Folder, true);
            }
        }

        sealed class Detector : IDeviceDetector
        {
            public bool Active { get; private set; }
            public ConnectionType ConnectionType => ConnectionType.Usb;
            public event EventHandler<DeviceDetectionEventArgs> Attached;
            public event EventHandler<DeviceDetectionEventArgs> Detached;
            public void Attach(string deviceInfo) => Attached?.Invoke(this, new DeviceDetectionEventArgs { DeviceInfo = deviceInfo });
            public void Initialize() { }
            public void Start() => Active = true;
            public void Stop() => Active = false;
            public void Refresh() { }
            public void Dispose() { }
        }

        [Fact]
        public async Task LocalMonitor_StartsDaemonForDetectedDevice()
        {
            int usbId = MeterHttp.FreePort();
            using var setup = new DaemonSetup(new MeterState { SerialNumber = "S6001", UsbId = usbId });
            var devices = new KnownMeterManager();
            var detector = new Detector();
            using var monitor = new LocalMonitor(devices, detector, new DaemonFactory(new PortProvider(50000), setup.Jobs));
            var found = new TaskCompletionSource<ConnectionEventArgs>();
            monitor.DeviceFound += (s, e) => found.TrySetResult(e);

            monitor.StartMonitoring();
            detector.Attach($"{usbId}?S6001?LxT?false?SoundLevelMeter");
            var args = await Within(found.Task);

            Assert.Equal(usbId.ToString(), (string)JObject.Parse(args.DeviceInfo)["subject"]);
            Assert.Equal((ushort)usbId, devices.KnownMeters["S6001"].ActivePort);
            Assert.True(Connection.Daemon.IsConnected);
            await monitor.StopMonitoring();
        }

        [Fact]
        public async Task DaemonConnection_GivesUpAfterThreeRestarts()
        {
            using var setup = new DaemonSetup();
            var parameters = Params(MeterHttp.FreePort(), string.Empty, ConnectionType.LOCAL);
            parameters.EndPointDaemon = "LDDaemon";
            using var conn = new DaemonConnection(parameters) { UsbDeviceId = 7 };
            var died = new TaskCompletionSource<bool>();
            conn.DiedCompletely += (s, e) => died.TrySetResult(true);

            Assert.False((await conn.ConnectAsync()).Success);
            await Within(died.Task);
            for (var until = DateTime.Now + Wait; setup.Jobs.Results.Count < 4 && DateTime.Now < until;)
                await Task.Delay(50);
            await Task.Delay(500);

            Assert.Equal(4, setup.Jobs.Results.Count(r => r.StartsWith("no device 7")));
        }

        sealed class Persistence : IPersistenceManager
        {
            public string Content;
            public string KeyRootPath { get; set; }
            public string KeyBasePath { get; set; }
            public string KeyCurrPath { get; set; }
            public bool InManufacturing { get; set; }
            public string DesktopFolderPath => null;
            public event EventHandler<OptionChangeType> OptionsChanged;
            public void DeleteAllSubkeys(string subKey, string altKeyBasePath = "") { }
            public void DeleteSubkeyValue(string subKey, string val) { }
            public void Set<T>(string subKey, string keyName, T val) { }
            public string GetContent(string fileName) => fileName == "meterList.json" ? Content : throw new FileNotFoundException(fileName);
            public string GetContent(Stream stream) => new StreamReader(stream).ReadToEnd();
            public void WriteContentToFile(string fileName, string content) { }
            public void StoreLastSearch() { }
            public bool? AreProjectsExpanded => null;
            public bool AreIgnoredDevicesHidden => false;
            public bool ArePowerBridgeDevicesHidden => false;
            public string ModelName => null;
            public void SaveDebug() { }
        }

        static JObject MeterListEntry(string serialNumber, MeterType type) => new JObject
        {
            ["type"] = (uint)type, ["serialNumber"] = serialNumber, ["ipAddress"] = "127.0.0.1", ["communicationNetwork"] = "tcp",
            ["port"] = "80", ["network"] = "1", ["class"] = "", ["lossLevel"] = "", ["modbusAddress"] = "", ["keyNumbers"] = "",
            ["readingOptions"] = "", ["additionalConnectionString"] = "",
        };

        [Fact]
        public void KnownMeterReader_ReadsEntriesAndRejectsBadSerial()
        {
            var list = new JArray(MeterListEntry("S7001", MeterType.LxT), MeterListEntry("7002X", MeterType.M831C), MeterListEntry("P7003", MeterType.Spartan83xx));
            using var reader = new KnownMeterReader(new Persistence { Content = list.ToString() });

            reader.DataSource = LDDataStore.DeviceStorage;

            Assert.Equal(new[] { "S7001", "P7003" }, reader.Items.Select(e => e.SerialNumber));
            Assert.Equal(7003, reader.Items[1].Id);
            Assert.Equal(80, reader.Items[1].ActivePort);
        }

        [Fact]
        public void ConnectionAggregator_KeepsOneEntryPerProductWithActiveByType()
        {
            var aggregator = new ConnectionAggregator();
            var changes = new List<ConnectionAggregationEventArgs>();
            aggregator.ConnectionChange += (s, e) => changes.Add(e);
            using var tcp = new OfflineConnection(Params(80, "S8001", ConnectionType.Tcp)) { Id = 8001 };
            using var usb = new OfflineConnection(Params(80, "S8001", ConnectionType.Usb)) { Id = 8001 };
            using var other = new OfflineConnection(Params(80, "S8002", ConnectionType.Tcp)) { Id = 8002 };

            aggregator.FoundConnection(tcp);
            aggregator.FoundConnection(usb);
            aggregator.FoundConnection(other);

            Assert.Equal(new IConnection[] { usb, other }, aggregator.OrderBy(c => c.Id));
            Assert.Equal(new IConnection[] { tcp, usb, other }, changes.Select(c => c.Connection));
        }

        [Fact]
        public async Task DeviceInfoQuery_TurnsVendorAndDeviceIdsIntoMeterType()
        {
            using var meter = new MeterHttp(new MeterState { SerialNumber = "S9001", VendorId = IConstants.MPS_LH, DeviceId = IConstants.MP285 });
            IConstants.RESTENDPOINT = $"127.0.0.1:{meter.Port}";
            var query = new DeviceInfoQueryService();
            await query.Disconnect(IConstants.RESTENDPOINT, false);

            Assert.Equal(MeterType.MP285, await Within(query.QueryMeterTypeAsync(false, $"127.0.0.1:{meter.Port}")));

            // no legacy meter attached: the default type
            DeviceConfig.LegacyInfo = new JObject { ["readMeters"] = true, ["legacyInfo"] = new JArray() };
            try { Assert.Equal(MeterType.MP290, await query.QueryMeterTypeAsync(false, $"127.0.0.1:{meter.Port}")); }
            finally { DeviceConfig.LegacyInfo = null; }
        }
    }
}
