using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReactiveUI;

namespace BrireTo.SDK.BraviRa.Base
{
    public abstract partial class ConnectionBase
    {
        /// <summary>
        /// Size of the JSON header that starts a binary reply (NUL padded)
        /// </summary>
        public const int BinaryHeaderSize = 256;

        private object _networkStatusInfo;

        protected ConnectionBase(ConnectionParams connParams, HttpMessageHandler handler) : this(connParams)
        {
            _handler = handler;
        }

        public string Name => $"{_meterType}-{_serialNumber}";

        public int ProductId => Id;

        public object NetworkStatusInfo { get => _networkStatusInfo; set => _networkStatusInfo = value; }
        public int Baud { get => _baud; set => RaiseAndSetIfChanged(ref _baud, value); }
        public int TxStrategy { get => _txStrategy; set => RaiseAndSetIfChanged(ref _txStrategy, value); }
        int _baud;
        int _txStrategy;

        protected EndpointEntry _Endpnt => new EndpointEntry(this);

        /// <summary>
        /// Sets up the HTTP client (with a cookie jar for the DCSESS session) and the meter's base url
        /// </summary>
        protected Task InitializeAsync(HttpMessageHandler handler)
        {
            Handler = handler ?? new HttpClientHandler { CookieContainer = new CookieContainer(), UseCookies = true };
            if (_timeout == TimeSpan.Zero)
                _timeout = TimeSpan.FromSeconds(30);
            Client = new HttpClient(_handler, false) { Timeout = _timeout };
            BaseUrl = $"{Scheme}://{_host}:{_port}/";
            return Task.CompletedTask;
        }

        private string Scheme => _protocol == "https" || _useSecureComm ? "https" : "http";

        private void PublishHandleFailure(ErrorCode ec, string errStr, Uri source, bool httpInf, Exception ex)
        {
            _ = _handleFailure.InvokeAsync(this, new HandleRequestFailureEventArgs(ec, errStr, source, httpInf, ex));
        }

        /// <summary>
        /// Takes the meter's session cookie from the cookie jar
        /// </summary>
        private void SessionCookieInit()
        {
            var jar = (_handler as HttpClientHandler)?.CookieContainer;
            if (jar == null || !Uri.TryCreate(_baseUrl, UriKind.Absolute, out var url))
                return;
            var cookie = jar.GetCookies(url)["DCSESS"];
            if (cookie != null && cookie.Value != SessionCookie?.Value)
                SessionCookie = new LDCookie(name: cookie.Name, value: cookie.Value, path: cookie.Path, domain: cookie.Domain);
        }

        private void UpdateSessionCookie(LDCookie cookie)
        {
            SessionCookie = cookie;
            SessionId = cookie?.Value;
        }

        private void ModelKeyInit(string key)
        {
            this.RaisePropertyChanged(nameof(ModelKey));
        }

        private void ConnKeyInit(string key)
        {
            this.RaisePropertyChanged(nameof(ConnKey));
        }

        /// <summary>
        /// Posts the JSON body, gzipped, to the meter's interface query and reads its JSON reply
        /// </summary>
        protected async Task<JsonResponse> PostJsonAsync(JObject body, string query, CancellationToken ct)
        {
            await Initialization.ConfigureAwait(false);
            byte[] bytes = null;
            if (body != null)
            {
                using (var packed = new MemoryStream())
                {
                    using (var zip = new GZipStream(packed, CompressionLevel.Fastest, true))
                    {
                        var text = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
                        zip.Write(text, 0, text.Length);
                    }
                    bytes = packed.ToArray();
                }
            }
            var result = await PostAsJsonAsync(bytes, query, ct).ConfigureAwait(false);
            SessionCookieInit();
            return result;
        }

        public Task<JsonResponse> MakeJsonRequest(string func, JObject body) => PostJsonAsync(body, func, CancellationToken.None);

        /// <summary>
        /// Sends a request to the meter's path; its JSON reply
        /// </summary>
        public async Task<JsonResponse> GetResponseAsync(string method, string path)
        {
            var bytes = await SendAsync(method, path).ConfigureAwait(false);
            var resp = new JsonResponse { Success = bytes != null };
            if (bytes != null)
            {
                resp.Data = bytes;
                resp.Json = JObject.Parse(Encoding.UTF8.GetString(bytes));
            }
            return resp;
        }

        /// <summary>
        /// Sends a request whose reply is binary: a JSON header of <see cref="BinaryHeaderSize"/> bytes, then the data.
        /// The reply is copied into a byte[] buffer as far as it holds; the response's bytes are the data.
        /// </summary>
        public async Task<JsonResponse> GetResponseAsync<T>(string method, string path, T buffer)
        {
            var bytes = await SendAsync(method, path).ConfigureAwait(false);
            var resp = new JsonResponse { Success = bytes != null };
            if (bytes != null)
            {
                if (buffer is byte[] target)
                    Array.Copy(bytes, target, Math.Min(bytes.Length, target.Length));
                if (bytes.Length >= BinaryHeaderSize)
                {
                    resp.Json = resp.ResponseAsJson(Encoding.ASCII.GetString(bytes, 0, BinaryHeaderSize));
                    resp.Data = bytes.Skip(BinaryHeaderSize).ToArray();
                }
                else
                {
                    resp.Json = JObject.Parse(Encoding.UTF8.GetString(bytes));
                    resp.Data = bytes;
                }
            }
            return resp;
        }

        private async Task<byte[]> SendAsync(string method, string path)
        {
            await Initialization.ConfigureAwait(false);
            using (var request = new HttpRequestMessage(new HttpMethod(method), new Uri($"{Scheme}://{_host}:{_port}/{path}")))
            using (var response = await _client.SendAsync(request).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                {
                    await HandleFailureAsync(ErrorCode.CmdFailure, $"{method} {path}: {(int)response.StatusCode} {response.ReasonPhrase}", request.RequestUri, true, null);
                    return null;
                }
                var raw = await response.ToRawResponseData(CancellationToken.None).ConfigureAwait(false);
                return await raw.TryDecompressAsync().ConfigureAwait(false);
            }
        }

        public Task Communication() => ConnectAsync();

        public virtual void Disconnect()
        {
            IsConnected = false;
            SessionCookie = null;
        }

        public void SetEndpointInfo(string serialNumber, KnownMeterEntry entry, string adapterName)
        {
            SerialNumber = serialNumber;
            if (entry != null)
                Id = entry.Id;
        }

        public void ConnectionStatusUpdate(EventHandler<ConnectionAggregationEventArgs> handler)
        {
            handler?.Invoke(this, new ConnectionAggregationEventArgs(this, null));
        }

        /// <summary>
        /// The credentials the connection logs in with
        /// </summary>
        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The model of the meter that talks over the connection
        /// </summary>
        public IMeterModel MeterModel { get; set; }

        /// <summary>
        /// Takes the settings the builder gathered
        /// </summary>
        public void CloneFrom(BrireTo.SDK.BraviRa.Utilities.ConnectionBuilder settings)
        {
            UserName = settings.UserName;
            Password = settings.Password;
            if (settings.SerialNumber != null)
                SerialNumber = settings.SerialNumber;
            Host = settings.Host;
            Port = settings.Port;
            BaseUrl = settings.Url;
            Security = settings.Security;
            IsSecure = settings.Security == Security.SslRequired;
            if (settings.CachedTransport != null)
                SetToSecure(settings.CachedTransport);
        }
    }
}
