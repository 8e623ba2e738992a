using System;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Interface
{
    /// <summary>A connection to one meter.</summary>
    public interface IConnection : IDisposable, IAsyncInitialization
    {
        int Id { get; set; }
        ConnectionType ConnectionType { get; set; }
        DeviceType DeviceType { get; set; }
        MeterType MeterType { get; set; }
        string SerialNumber { get; set; }
        string FirmwareVersion { get; set; }
        string Host { get; set; }
        ushort Port { get; set; }
        string BaseUrl { get; set; }
        bool IsSecure { get; set; }
        bool IsConnected { get; set; }
        bool IsDisposed { get; set; }
        string ModelKey { get; }
        JObject ConnectJsonObject { get; set; }
        LDCookie SessionCookie { get; set; }
        TimeSpan Timeout { get; set; }

        JsonResponse Connect();
        Task<JsonResponse> ConnectAsync();
        Task<JsonResponse> ConnectAsync(string query, CancellationToken ct);

        /// <summary>Sends a request to the meter's path and returns its reply.</summary>
        Task<JsonResponse> GetResponseAsync(string method, string path);

        /// <summary>Sends a request whose binary reply is copied into buffer.</summary>
        Task<JsonResponse> GetResponseAsync<T>(string method, string path, T buffer);

        int ProductId { get; }
        bool IsSslCapable { get; set; }
        Security Security { get; set; }
        object NetworkStatusInfo { get; set; }

        /// <summary>The serial line's baud rate and transmit strategy, for a meter on a serial port or modem.</summary>
        int Baud { get; set; }
        int TxStrategy { get; set; }

        /// <summary>Posts the JSON body to the meter's interface func and returns its reply.</summary>
        Task<JsonResponse> MakeJsonRequest(string func, JObject body);
        Task Communication();
        void Disconnect();
        void SetEndpointInfo(string serialNumber, KnownMeterEntry entry, string adapterName);
        void ConnectionStatusUpdate(EventHandler<Utilities.ConnectionAggregationEventArgs> handler);

        /// <summary>The model of the meter that talks over the connection.</summary>
        IMeterModel MeterModel { get; set; }
    }
}
