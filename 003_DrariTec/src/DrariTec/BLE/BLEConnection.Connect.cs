using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;

namespace DrariTec.BLE
{
    /// <summary>
    /// The connection to a Spartan dosimeter over Bluetooth LE
    /// </summary>
    public partial class BLEConnection
    {
        /// <summary>
        /// The service the Spartan dosimeters advertise
        /// </summary>
        public static readonly Guid spartanGuid = ServiceUUID;

        /// <summary>
        /// Seconds without activity after which a change the panel reports is a change made at the panel
        /// </summary>
        double monitorDelay = 1;

        bool _isDisposing;

        public BLEConnection(BLEAdvertisedDevice device)
        {
            _device = device.Device;
            ConnectionType = ConnectionType.BLE;
            SerialNumber = device.AdvertiseInfo?.SerialNumber;
            ConnectionInfo = (device.Id.ToString(), Guid.NewGuid().ToString());
            _panelInfoJson = new JObject();
            _blockHeader = new byte[DATA_BLOCK_HEADER_LEN];
            _blockFooter = new byte[DATA_BLOCK_FOOTER_LEN];
            _resetEvent = new AutoResetEvent(false);
            _rawResponseBytes = new MemoryStream();
            _initialization = Task.CompletedTask;
        }

        /// <summary>
        /// What identifies the connection: its device's BLE id and its own id
        /// </summary>
        public (string BleUuid, string ConnId) ConnectionInfo { get; private set; }

        /// <summary>
        /// The device's panel as shown in the app, when it is shown
        /// </summary>
        public object VirtualPanel { get; set; }

        /// <summary>
        /// The device the connection is to
        /// </summary>
        public IDevice Device => _device;

        /// <summary>
        /// Whether the device is still reachable
        /// </summary>
        public bool IsAlive => _device != null && _device.IsAlive;

        /// <summary>
        /// Whether the device advertises the service
        /// </summary>
        public bool IsDevice(Guid service)
        {
            return _device != null && _device.AdvertisementRecords.Any(a => a.Type == AdvertisementRecordType.UuidsComplete128Bit
                && a.Data.Chunk(16).Any(guid => service.Equals(new Guid(guid))));
        }

        /// <summary>
        /// The checksum of a message: the sum of its bytes
        /// </summary>
        byte checksumCalc(byte[] message)
        {
            byte sum = 0;
            foreach (var b in message)
                sum += b;
            return sum;
        }

        public override JsonResponse Connect() => Connect(null);

        public override JsonResponse Connect(string query) => Connect(query, CancellationToken.None);

        public override JsonResponse Connect(string query, CancellationToken ct) => ConnectAsync(query, ct).GetAwaiter().GetResult();

        public override Task<JsonResponse> ConnectAsync() => ConnectAsync(null);

        public override Task<JsonResponse> ConnectAsync(string query) => ConnectAsync(query, CancellationToken.None);

        /// <summary>
        /// Connects to the device through the phone's Bluetooth adapter
        /// </summary>
        public override async Task<JsonResponse> ConnectAsync(string query, CancellationToken ct)
        {
            IsConnecting = true;
            try
            {
                _device = await _adapter.ConnectToKnownDeviceAsync(Guid.Parse(ConnectionInfo.BleUuid), new ConnectParameters(autoConnect: false), ct);
                IsConnected = true;
                LastActivity = DateTime.Now;
                return new JsonResponse(new JObject { ["BleUuid"] = ConnectionInfo.BleUuid, ["ConnId"] = ConnectionInfo.ConnId }.ToString(), true, ErrorCode.Ok);
            }
            catch (Exception ex)
            {
                IsConnected = false;
                return new JsonResponse($"json=>{{\"ERROR\":{JsonConvert.ToString(ex.Message)}}}", false, ErrorCode.ConnectFailure);
            }
            finally
            {
                IsConnecting = false;
            }
        }
    }
}
