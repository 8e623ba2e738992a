/*
 * Models one HTTP connection to a device: it keeps the connection settings as change-notifying
 * properties, posts requests through an HttpClient and turns the replies into JsonResponse
 * results. PostAsync assigns the URL it builds to BaseUrl on every call, and a changed BaseUrl
 * drives the constructor's reactive pipelines. One pipeline re-derives two ordered keys through
 * KeyParser; another, CookieUpdated, yields a copy of SessionCookie bound to the new host.
 * PostAsJsonAsync calls PostAsync, decompresses gzip replies, reads RESPCODE and looks it up in an
 * error table deserialised from info_json. Transport errors and several RESPCODE cases are passed
 * to HandleFailure subscribers, whose handlers can stop a request by throwing. Client must be set
 * before posting, and Dispose releases the subscriptions, the handler and the client.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.LorvaDex.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using static BrireTo.SDK.LorvaDex.Core.CommonOps;

namespace BrireTo.SDK.BraviRa.Base
{
    [DataContract]
    public abstract partial class ConnectionBase : ReactiveObservableBase, IConnection
    {
        /// <summary>
        /// Orders two candidate keys: the first tuple item as it is, and the second and third items
        /// joined as "text:port". The one that sorts first becomes mk and the other becomes ck; on
        /// a tie the first item is mk. Example: ("A", "B", 80) compares "A" with "B:80", which
        /// gives a negative result, so mk is "A" and ck is "B:80". With ("Z", "B", 80), mk is
        /// "B:80" and ck is "Z".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static (string mk, string ck) KeyParser((string, string, ushort) args)
        {
            var k1 = args.Item1;
            var k2 = $"{args.Item2}:{args.Item3}";
            // string.Compare with two strings uses the current culture's ordering, and a null
            // string sorts before any non-null string, so a null first item becomes mk.
            var r = string.Compare(k1, k2);
            var mk = r <= 0 ? k1 : k2;
            var ck = r <= 0 ? k2 : k1;
            return (mk, ck);
        }

        /// <summary>
        /// Task built once in the constructor from the start-up sequence and returned unchanged by
        /// Initialization.
        /// </summary>
        private readonly Task _initialization;
        protected ConnectionType _connectionType;
        protected DeviceType _deviceType;
        protected MeterType _meterType;
        protected string _serialNumber;
        protected string _firmwareVersion;
        protected string _host;
        protected ushort _port;
        protected string _tcpHost;
        protected ushort _tcpPort;
        protected string _protocol;
        private string _baseUrl;
        protected bool _useSecureComm;
        protected bool _useDefaultPort;
        protected bool _isSecure;
        protected bool _isSslCapable;
        protected bool _isSslRequired;
        protected bool _isAuthRequired;
        protected Security _security;
        private bool _isConnected;
        /// <summary>
        /// Read through ModelKey and ConnKey, which return null while these helpers are null.
        /// </summary>
        private readonly ObservableAsPropertyHelper<string> _modelKey;
        private readonly ObservableAsPropertyHelper<string> _connKey;
        /// <summary>
        /// Set by the BaseUrl subscription and cleared by the start-up sequence, which lets its
        /// value through only when at least one of the two is true.
        /// </summary>
        private bool _modelKeyToggle;
        private bool _connKeyToggle;
        protected JObject _connectJsonObject;
        /// <summary>
        /// Both are released by Dispose. PostAsJsonAsync reads a cookie jar from the handler only
        /// when it is an HttpClientHandler.
        /// </summary>
        protected HttpMessageHandler _handler;
        protected HttpClient _client;
        private int _id;
        protected string _sessionId;
        protected LDCookie _sessionCookie;
        protected TimeSpan _timeout;
        protected JObject _userInfo;
        /// <summary>
        /// Pipeline built in the constructor. Nothing in it, including UpdateSessionCookie, runs
        /// until something subscribes to CookieUpdated.
        /// </summary>
        private IObservable<LDCookie> _cookieUpdated;
        /// <summary>
        /// Holds the BaseUrl key subscription so that Dispose can end it.
        /// </summary>
        private CompositeDisposable _disposables;
        /// <summary>
        /// Multicast async handler list behind the HandleFailure event. HandleFailureAsync awaits
        /// it, and so does PostAsJsonAsync directly, which does not check Cancel.
        /// </summary>
        private AsyncEventHandler<HandleRequestFailureEventArgs> _handleFailure;
        /// <summary>
        /// Set after the first disposing pass so that later Dispose calls skip the cleanup.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Subclasses implement connecting in synchronous and asynchronous forms, each with and
        /// without a query string and a cancellation token. PostAsync is protected, so these
        /// implementations can send through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract JsonResponse Connect();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract JsonResponse Connect(string query);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract JsonResponse Connect(string query, CancellationToken ct);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract Task<JsonResponse> ConnectAsync();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract Task<JsonResponse> ConnectAsync(string query);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract Task<JsonResponse> ConnectAsync(string query, CancellationToken ct);

        /// <summary>
        /// Awaiting this task waits for the start-up sequence built in the constructor to finish.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public virtual Task Initialization { [MethodImpl(MethodImplOptions.NoInlining)] get => _initialization; }

        /// <summary>
        /// Wires the reactive pipelines before any setting is known. The parameterised constructor
        /// chains here first and then writes its fields directly, so none of its assignments raise
        /// notifications or reach these pipelines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ConnectionBase()
        {
            // Created before the subscription below, because that subscription is added to it.
            _disposables = new CompositeDisposable();
            // skipInitial: true stops the current value from being emitted on subscription, so
            // only later assignments of BaseUrl reach the pipelines built on this stream.
            var baseUrlChanged = this.ObservableForProperty(x => x.BaseUrl, skipInitial: true);
            // Each later BaseUrl change recomputes the keys from the current MeterType,
            // SerialNumber and Port, not from the URL itself. It then runs SessionCookieInit and
            // passes the ordered pair to ModelKeyInit and ConnKeyInit. The subscription is added
            // to _disposables, so Dispose ends it.
            _ = baseUrlChanged.Select(x => new { t = KeyParser((MeterType.ToString(), SerialNumber, Port)) })
                .Subscribe(x =>
                {
                    SessionCookieInit();
                    // The model toggle is turned on and the connection toggle off by writing the
                    // fields, so no change notification is raised for either.
                    _modelKeyToggle = true;
                    _connKeyToggle = false;
                    ModelKeyInit(x.t.mk);
                    ConnKeyInit(x.t.ck);
                })
                .DisposeWith(_disposables);

            // Emits only while SessionCookie is set. Each emission is a new cookie with the same
            // name, value and path but with its domain set to the host of the current BaseUrl.
            // DistinctUntilChanged drops a cookie equal to the previous one, and each cookie that
            // remains is handed to UpdateSessionCookie. A BaseUrl that is not an absolute URI
            // makes new Uri throw, which ends the stream with an error.
            var cookieUpdated = baseUrlChanged.Where(_ => this.SessionCookie != null)
                .Select(_ =>
                     new LDCookie(
                        name: this.SessionCookie.Name,
                        value: this.SessionCookie.Value,
                        path: this.SessionCookie.Path,
                        domain: new Uri(_baseUrl).Host))
                .DistinctUntilChanged()
                .Do(UpdateSessionCookie);

            // Observable.StartAsync starts the function at once and keeps its single result. The
            // ToTask call at the end subscribes, so the filters below run for that one value.
            var initSequence = Observable.StartAsync(() =>
                {
                    // BaseUrl is checked first because new Uri throws on null. When it is set, an
                    // Ok-coded report is sent through PublishHandleFailure.
                    if (BaseUrl != null)
                        PublishHandleFailure(ErrorCode.Ok, ErrStrings[ErrorCode.Ok], new Uri(BaseUrl), false, new Exception(ErrStrings[ErrorCode.Ok]));
                    return Task.CompletedTask;
                })
                .Where(_ => ModelKeyToggle | ConnKeyToggle)
                .DistinctUntilChanged()
                .ObserveOn(RxApp.MainThreadScheduler)
                .Do(_ =>
                   {
                       // Both toggles are cleared through their properties on the main thread
                       // scheduler, so these writes do raise notifications, unlike the field
                       // writes in the BaseUrl subscription.
                       ModelKeyToggle = false;
                       ConnKeyToggle = false;
                   });
            // Assigned through the protected setter, so property-change subscribers see the new
            // pipeline.
            CookieUpdated = cookieUpdated;
            // When neither toggle is set, the filter drops the only value and the sequence is
            // empty, which would make ToTask fault with InvalidOperationException. DefaultIfEmpty
            // supplies a default Unit so that Initialization completes instead.
            _initialization = System.Reactive.Threading.Tasks.TaskObservableExtensions.ToTask(initSequence.DefaultIfEmpty());
        }

        /// <summary>
        /// Copies a full set of settings into the fields after this() has built the pipelines.
        /// Writing fields rather than properties keeps the BaseUrl streams and change notifications
        /// silent during construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ConnectionBase(ConnectionParams connParams) : this()
        {
            // The checks run in order, and the first null reference or empty nullable stops
            // construction with ArgumentNullException. Each nullable enum is unwrapped by its cast
            // only after its check.
            if (connParams == null)
                throw new ArgumentNullException("connParams arg is null.");

            if (connParams.ConnectionType == null)
                throw new ArgumentNullException("connParams.ConnectionType arg is null.");
            else
                _connectionType=(ConnectionType)connParams.ConnectionType;

            if (connParams.DeviceType == null)
                throw new ArgumentNullException("connParams.DeviceType arg is null.");
            else
                _deviceType=(DeviceType)connParams.DeviceType;

            if (connParams.MeterType == null)
                throw new ArgumentNullException("connParams.MeterType arg is null.");
            else
                _meterType=(MeterType)connParams.MeterType;

            if (connParams.Host == null)
                throw new ArgumentNullException("connParams.Host arg is null.");
            else
                _host=connParams.Host;

            // Ports and the three flags are value types and are copied without checks, so a port
            // of 0 is stored as given.
            _port=connParams.Port;

            if (connParams.TcpHost == null)
                throw new ArgumentNullException("connParams.TcpHost arg is null.");
            else
                _tcpHost=connParams.TcpHost;

            _tcpPort=connParams.TcpPort;
            _useDefaultPort=connParams.UseDefaultPort;
            _useSecureComm=connParams.UseSecureComm;
            _isSslCapable=connParams.IsSslCapable;

            if (connParams.Protocol == null)
                throw new ArgumentNullException("connParams.Protocol arg is null.");
            else
                _protocol=connParams.Protocol;

            if (connParams.SerialNumber == null)
                throw new ArgumentNullException("connParams.SerialNumber arg is null.");
            else
                _serialNumber=connParams.SerialNumber;
        }

        /// <summary>
        /// Each settable property below stores its value through RaiseAndSetIfChanged. BaseUrl's
        /// setter in particular feeds the ObservableForProperty streams built in the constructor.
        /// </summary>
        [DataMember]
        public ConnectionType ConnectionType { get => _connectionType; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _connectionType, value); }
        [DataMember]
        public DeviceType DeviceType { get => _deviceType; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _deviceType, value); }
        [DataMember]
        public MeterType MeterType { get => _meterType; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _meterType, value); }
        [DataMember]
        public string SerialNumber { get => _serialNumber; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _serialNumber, value); }
        [DataMember]
        public string FirmwareVersion { get => _firmwareVersion; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _firmwareVersion, value); }
        [DataMember]
        public string Host { get => _host; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _host, value); }
        [DataMember]
        public ushort Port { get => _port; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _port, value); }
        [DataMember]
        public string TcpHost { get => _tcpHost; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _tcpHost, value); }
        [DataMember]
        public ushort TcpPort { get => _tcpPort; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _tcpPort, value); }
        [DataMember]
        public string Protocol { get => _protocol; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _protocol, value); }
        /// <summary>
        /// Saved by neither serializer. PostAsync assigns it on each call, which fires the
        /// constructor's BaseUrl pipelines whenever the value changes.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public string BaseUrl { get => _baseUrl; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _baseUrl, value); }
        [DataMember]
        public bool UseSecureComm { get => _useSecureComm; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _useSecureComm, value); }
        [DataMember]
        public bool UseDefaultPort { get => _useDefaultPort; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _useDefaultPort, value); }
        [DataMember]
        public bool IsSecure { get => _isSecure; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _isSecure, value); }
        [DataMember]
        public bool IsSslCapable { get => _isSslCapable; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _isSslCapable, value); }
        [DataMember]
        public bool IsSslRequired { get => _isSslRequired; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _isSslRequired, value); }
        [DataMember]
        public bool IsAuthRequired { get => _isAuthRequired; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _isAuthRequired, value); }
        [DataMember]
        public Security Security { get => _security; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _security, value); }
        [DataMember]
        public bool IsConnected { get => _isConnected; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _isConnected, value); }
        /// <summary>
        /// The null-conditional returns null instead of throwing while _modelKey is unset.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public virtual string ModelKey { [MethodImpl(MethodImplOptions.NoInlining)] get => _modelKey?.Value; }
        [JsonIgnore]
        [IgnoreDataMember]
        public virtual string ConnKey { [MethodImpl(MethodImplOptions.NoInlining)] get => _connKey?.Value; }
        /// <summary>
        /// Written as a field by the BaseUrl subscription and cleared through this setter by the
        /// start-up sequence.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public virtual bool ModelKeyToggle { get => _modelKeyToggle; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _modelKeyToggle, value); }
        [JsonIgnore]
        [IgnoreDataMember]
        public virtual bool ConnKeyToggle { get => _connKeyToggle; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _connKeyToggle, value); }
        [DataMember]
        public JObject ConnectJsonObject { get => _connectJsonObject; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _connectJsonObject, value); }
        /// <summary>
        /// Write-only overlay of a settings bundle. Unlike the constructor, it skips null
        /// references instead of rejecting them, and it goes through the public setters, so each
        /// real change raises a notification. Example: a value with Host null and Port 0 keeps the
        /// current Host but sets Port to 0.
        /// </summary>
        [DataMember]
        public ConnectionParams ConnParams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null argument leaves every setting unchanged.
                if (value == null)
                    return;

                if (value.ConnectionType != null)
                    ConnectionType = (ConnectionType)value.ConnectionType;
                if (value.DeviceType != null)
                    DeviceType = (DeviceType)value.DeviceType;
                if (value.MeterType != null)
                    MeterType = (MeterType)value.MeterType;
                if (value.Host != null)
                    Host = value.Host;
                // Ports and flags cannot be null, so they are overwritten on every call, even with
                // 0 or false.
                Port = value.Port;
                if (value.TcpHost != null)
                    TcpHost = value.TcpHost;
                TcpPort = value.TcpPort;
                UseDefaultPort = value.UseDefaultPort;
                UseSecureComm = value.UseSecureComm;
                IsSslCapable = value.IsSslCapable;
                if (value.Protocol != null)
                    Protocol = value.Protocol;
                if (value.SerialNumber != null)
                    SerialNumber = value.SerialNumber;
            }
        }
        [JsonIgnore]
        [IgnoreDataMember]
        public HttpMessageHandler Handler { get => _handler; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _handler, value); }
        [JsonIgnore]
        [IgnoreDataMember]
        public HttpClient Client { get => _client; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _client, value); }
        [JsonIgnore]
        [IgnoreDataMember]
        public string SessionId { get => _sessionId; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _sessionId, value); }
        [JsonIgnore]
        [IgnoreDataMember]
        public LDCookie SessionCookie { get => _sessionCookie; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _sessionCookie, value); }
        [JsonIgnore]
        [IgnoreDataMember]
        public TimeSpan Timeout { get => _timeout; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _timeout, value); }
        [JsonIgnore]
        [IgnoreDataMember]
        public JObject LoginUserInfo { get => _userInfo; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _userInfo, value); }
        [DataMember]
        public int Id { get => _id; [MethodImpl(MethodImplOptions.NoInlining)] set => RaiseAndSetIfChanged(ref _id, value); }
        /// <summary>
        /// The setter is protected, so only this class and its subclasses can replace the stream.
        /// The constructor assigns it once.
        /// </summary>
        public IObservable<LDCookie> CookieUpdated { get => _cookieUpdated; [MethodImpl(MethodImplOptions.NoInlining)] protected set => RaiseAndSetIfChanged(ref _cookieUpdated, value); }

        /// <summary>
        /// Handlers are combined into _handleFailure. Each HandleRequestFailureEventArgs carries a
        /// Cancel flag that HandleFailureAsync reads after every handler has finished.
        /// </summary>
        public event AsyncEventHandler<HandleRequestFailureEventArgs> HandleFailure
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add => _handleFailure += value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove => _handleFailure -= value;
        }

        /// <summary>
        /// Accepts only the exact names of five SslProtocols members: "Ssl3", "Tls", "Tls11",
        /// "Tls12" and "None". The comparison is exact string equality, so "tls12" throws
        /// ApplicationException and leaves Protocol unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetToSecure(string protocol)
        {
            if (protocol != SslProtocols.Ssl3.ToString() &&
                protocol != SslProtocols.Tls.ToString() &&
                protocol != SslProtocols.Tls11.ToString() &&
                protocol != SslProtocols.Tls12.ToString() &&
                protocol != SslProtocols.None.ToString())
                throw new ApplicationException("SetToSecure protocol arg is unknown Ssl/Tls version");
            else
            {
                // Written to the field directly, so no change notification is raised.
                _protocol = protocol;
            }
        }

        /// <summary>
        /// The setter is public; setting it to true makes a later Dispose skip all cleanup.
        /// </summary>
        public virtual bool IsDisposed { get => _isDisposed; [MethodImpl(MethodImplOptions.NoInlining)] set => _isDisposed = value; }

        /// <summary>
        /// Releases the managed resources once, on the first call with disposing true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        // Ending the subscriptions first stops BaseUrl changes from reaching the
                        // key pipeline while the handler and client are being released.
                        _disposables?.Dispose();
                        _handler?.Dispose();
                        _client?.Dispose();
                        // Set only inside the disposing branch, so a call with disposing false
                        // releases nothing and does not mark the object disposed.
                        IsDisposed = true;
                    }
                }
            }
            catch (ObjectDisposedException objDisEx)
            {
                Debug.WriteLine($"Exception in {this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {objDisEx.Message}");
                // An ObjectDisposedException raised while releasing is rethrown as a new
                // ObjectDisposedException that carries the original as its inner exception. Any
                // other exception is logged and rethrown unchanged.
                throw new ObjectDisposedException($"Object disposed exception {objDisEx.ObjectName}", objDisEx);
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Exception in {this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}");
                throw;
            }

        }

        /// <summary>
        /// Raises HandleFailure and waits for all handlers. If any handler set Cancel, the request
        /// is stopped by throwing ar.Ex, or OperationCanceledException with ErrorStr when Ex is
        /// null. Otherwise it returns and the caller carries on with its own error handling.
        /// </summary>
        private async Task HandleFailureAsync(ErrorCode ec, string errStr, Uri source, bool httpInf, Exception ex)
        {
            var ar = new HandleRequestFailureEventArgs(ec, errStr, source, httpInf, ex);

            await _handleFailure.InvokeAsync(this, ar);

            if (ar.Cancel)
            {
                if (ar.Ex != null)
                    throw ar.Ex;
                else
                    throw new OperationCanceledException(ar.ErrorStr);
            }
            else
            {
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected async Task<RawResponse> PostAsync(byte[] body, string query, CancellationToken ct)
        {
            // A non-empty body adds an "action" pair holding the body length as text and then an
            // "interface" pair holding query. A null or empty body adds only "interface". Example:
            // a 120-byte body gives NameValueAddr(NameValueAddr(_baseUrl, "action", "120"),
            // "interface", query). The result is also stored in BaseUrl before sending, so the
            // later error messages name the posted URL.
            var url = BaseUrl = body != null ? body.Length > 0 ? NameValueAddr(NameValueAddr(_baseUrl, "action", body.Length.ToString()), "interface", query) : NameValueAddr(_baseUrl, "interface", query) : NameValueAddr(_baseUrl, "interface", query);
            Debug.WriteLine($"PostAsync(): baseUrl is {BaseUrl}");
            // The request is disposed only after the response has been read, because the return
            // statements sit inside this block.
            using (var request = new HttpRequestMessage(HttpMethod.Post, new Uri(url)))
            {
                // The branch depends only on the body: a non-empty array is sent as content, and
                // anything else posts with no content.
                if (body != null && body.Length > 0)
                {
                    using (var bodyContent = new ByteArrayContent(body))
                    {
                        // The bytes are sent as given with a gzip Content-Encoding header, which
                        // describes them correctly only if the caller already compressed them.
                        bodyContent.Headers.ContentEncoding.Add("gzip");
                        request.Headers.Add("Accept", "*/*");
                        // Allows the device to compress its reply; PostAsJsonAsync decompresses it
                        // when the reply's Encoding is "gzip".
                        request.Headers.Add("Accept-Encoding", "gzip, deflate");
                        request.Content = bodyContent;
                        request.Headers.UserAgent.ParseAdd("ICE Mgr ver Android ICE-v3.0.8");
                        try
                        {
                            Debug.WriteLine("PostAsync(): sending 'full packet'");
                            // Cancellation through ct raises an OperationCanceledException, which
                            // is not an HttpRequestException, so it leaves this method without a
                            // report or wrapping.
                            using (var response = await _client.SendAsync(request, ct).ConfigureAwait(false))
                            {
                                return await response.ToRawResponseData(ct).ConfigureAwait(false);
                            }
                        }
                        catch (HttpRequestException reqEx)
                        {
                            var excpMsg = $"Http request failed for {BaseUrl} ==> with exception message: {reqEx.Message}, invoking HandleFailure before rethrowing...";
                            Debug.WriteLine($"PostAsync(): {excpMsg}");
                            // Handlers are told first. If one sets Cancel, HandleFailureAsync
                            // throws and the ApplicationException below is never reached.
                            await HandleFailureAsync(ErrorCode.ConnectFailure, ErrStrings[ErrorCode.ConnectFailure], new Uri(BaseUrl), false, reqEx);
                            // Callers get an ApplicationException that carries only message text:
                            // the inner exception's message when there is one, otherwise the
                            // request exception's.
                            if (reqEx.InnerException != null)
                            {
                                var innerExcpMsg = $"HTTP request for {BaseUrl} ==> with [full packet] has failed with inner exception: {reqEx.InnerException.Message}";
                                Debug.WriteLine($"PostAsync(): {innerExcpMsg}");
                                throw new ApplicationException(innerExcpMsg);
                            }
                            else
                            {
                                excpMsg = $"Http request for {BaseUrl} ==> with [full packet] has failed with exception: {reqEx.Message}";
                                Debug.WriteLine($"PostAsync(): {excpMsg}");
                                throw new ApplicationException(excpMsg);
                            }
                        }
                    }
                }
                else
                {
                    // No body means no content, and the Accept, Accept-Encoding and user-agent
                    // headers set in the other branch are not added here.
                    try
                    {
                        Debug.WriteLine("PostAsync(): sending 'quick packet'");
                        using (var response = await _client.SendAsync(request, ct).ConfigureAwait(false))
                        {
                            return await response.ToRawResponseData(ct).ConfigureAwait(false);
                        }
                    }
                    catch (HttpRequestException reqEx)
                    {
                        var excpMsg = $"Connect failure for {BaseUrl} ==> with exception message: {reqEx.Message}, invoking HandleFailure before rethrowing...";
                        Debug.WriteLine($"PostAsync(): {excpMsg}");
                        // Handlers are told here as in the full-packet branch, and a Cancel again
                        // replaces the ApplicationException with HandleFailureAsync's own
                        // exception.
                        await HandleFailureAsync(ErrorCode.ConnectFailure, ErrStrings[ErrorCode.ConnectFailure], new Uri(BaseUrl), false, reqEx);
                        if (reqEx.InnerException != null)
                        {
                            var innerExcpMsg = $"HTTP request for {BaseUrl} ==> with [quick packet] has failed with inner exception: {reqEx.InnerException.Message}";
                            Debug.WriteLine($"PostAsync(): {innerExcpMsg}");
                            throw new ApplicationException(innerExcpMsg);
                        }
                        else
                        {
                            Debug.WriteLine($"PostAsync(): {reqEx.Message}");
                            throw new ApplicationException($"Http request for {BaseUrl} ==> with [quick packet] has failed, exception: {reqEx.Message}");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Posts through PostAsync and maps the reply's RESPCODE to a JsonResponse. Code 0 gives a
        /// successful response built from the parsed root. A failed response keeps the raw text
        /// prefixed with "json=&gt;" and ErrorCode.ParseFailure. Unexpected errors end as an
        /// ApplicationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<JsonResponse> PostAsJsonAsync(byte[] body, string query, CancellationToken ct)
        {
            RawResponse content = null;
            try
            {
                // Any exception from PostAsync, including a cancellation or its
                // ApplicationException, is caught below.
                content = await PostAsync(body, query, ct).ConfigureAwait(false);

            }
            catch (Exception ex)
            {
                Debug.WriteLine($"exception in {this.GetType()}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}");
                // This second report uses CmdFailure, so a transport error reaches handlers twice:
                // first as ConnectFailure from PostAsync, then here. The original exception is
                // then rethrown unchanged.
                await _handleFailure.InvokeAsync(this, new HandleRequestFailureEventArgs(ErrorCode.CmdFailure, "Failed to get content from request.", new Uri(BaseUrl), false, ex));
                throw;
            }

            // A null content only skips this log line; reading content.Encoding below then throws,
            // and the outer catch wraps that in ApplicationException.
            if (content != null)
            {
                Debug.WriteLine($"PostAsJsonAsync():  raw response {_serialNumber}(:{_port}) = {content.GetContentString()}");
            }

            JsonResponse result;

            try
            {
                // The error table is deserialised from the info_json bytes on every call.
                var errorSourceStream = new MemoryStream(info_json.Length);

                errorSourceStream.Write(info_json, 0, info_json.Length);

                errorSourceStream.Position = 0;

                var serializer = new DataContractJsonSerializer(typeof(Errors));
                var errors = (Errors)serializer.ReadObject(errorSourceStream);

                // Entries without RespCode are left out. Two entries with the same code make
                // ToDictionary throw ArgumentException, which the outer catch wraps.
                var errorsDictionary = errors.Error.Where(x => x.RespCode.HasValue).ToDictionary(x => x.RespCode, x => new { message = x.Message, description = x.Description, action = x.Action });

                // The match is exact, so only the value "gzip" takes the decompressing branch.
                if (content.Encoding == "gzip")
                {
                    var decompressedStream = await content.TryDecompressAsync();
                    var memStream = new MemoryStream(decompressedStream.Length);
                    memStream.Write(decompressedStream, 0, decompressedStream.Length);

                    memStream.Position = 0;

                    var memSrc = new JsonTextParser(memStream);
                    var root = JsonDataObject.Load(memSrc);

                    var errorRoot = JsonDataObject.Load(memSrc);

                    // A non-zero RESPCODE in errorRoot ends the call with a failed response
                    // whether or not the code is in the table.
                    if ((int)errorRoot.GetValue("RESPCODE") != 0)         // if an error
                    {
                        var respCode = (int)errorRoot.GetValue("RESPCODE");

                        // An unlisted code leaves error null, so REASON and ACTION print empty.
                        errorsDictionary.TryGetValue(respCode, out var error);

                        result = new JsonResponse($"json=>{Encoding.UTF8.GetString(decompressedStream)}", false, ErrorCode.ParseFailure);

                        var errStr = $"JSON error reported => RESPCODE= {respCode}, REASON= {error?.message}, ACTION= {error?.action}";

                        try
                        {
                            Debug.WriteLine($"PostAsJsonAsync():  client json response = {result.SourceString}");
                            Debug.WriteLine($"PostAsJsonAsync():  {errStr}");
                            // Handlers are awaited without checking Cancel, so only an exception
                            // thrown by a handler stops the method. That exception is wrapped here
                            // and wrapped again by the outer catch.
                            await _handleFailure.InvokeAsync(this, new HandleRequestFailureEventArgs(ErrorCode.ParseFailure, errStr, new Uri(BaseUrl), false, new Exception($"PostAsJsonAsync(): {errStr}")));
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine($"Exception in {this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}");
                            throw new ApplicationException($"{this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}", ex);
                        }

                        return result;
                    }
                    else
                    {
                        // With errorRoot clean, the decision rests on root's RESPCODE. Example: 0
                        // gives an Ok response. A listed positive code such as 5 gives
                        // ParseFailure plus a report and a cookie check. A negative or unlisted
                        // code gives ParseFailure with no report.
                        var respCode = (int)root.GetValue("RESPCODE");
                        result = respCode == 0 ? new JsonResponse(root.ToString(), true, ErrorCode.Ok) : new JsonResponse($"json=>{Encoding.UTF8.GetString(decompressedStream)}", false, ErrorCode.ParseFailure);
                        if (errorsDictionary.TryGetValue(respCode, out var error))
                        {
                            if (respCode > 0)
                            {

                                // Rebuilt with the same arguments as the failure response chosen
                                // above, since a positive code is never 0.
                                result = new JsonResponse($"json=>{Encoding.UTF8.GetString(decompressedStream)}", false, ErrorCode.ParseFailure);

                                var errStr = $"JSON error reported => RESPCODE= {respCode}, REASON= {error.message}, ACTION= {error.action}";

                                try
                                {
                                    Debug.WriteLine($"PostAsJsonAsync():  client json response = {result.SourceString}");
                                    Debug.WriteLine($"PostAsJsonAsync():  {errStr}");
                                    await _handleFailure.InvokeAsync(this, new HandleRequestFailureEventArgs(ErrorCode.ParseFailure, errStr, new Uri(BaseUrl), false, new Exception($"PostAsJsonAsync(): {errStr}")));
                                }
                                catch (Exception ex)
                                {
                                    Debug.WriteLine($"Exception in {this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}");
                                    throw new ApplicationException($"{this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}", ex);
                                }


                                try
                                {
                                    Debug.WriteLine($"PostAsJsonAsync(): client json response for {_serialNumber}(:{_port}) = {result?.SourceString}");

                                    // Only an HttpClientHandler exposes a cookie jar here; any
                                    // other handler, or a null one, throws ApplicationException,
                                    // which the outer catch wraps again.
                                    var cookieContainer = (_handler as HttpClientHandler)?.CookieContainer;
                                    if (cookieContainer == null)
                                        throw new ApplicationException("ConnectionBase._handler.CookieContainer is null.");
                                    else
                                        if (cookieContainer.GetCookies(new Uri($"{_protocol}://{_host}")) == null)
                                        throw new ApplicationException($"ConnectionBase._handler.CookieContainer.GetCookies(new Uri(($\"{_protocol}://{_host}\")))");

                                    // Only logs whether a DCSESS cookie is held for the
                                    // scheme-and-host URI made from Protocol and Host; the result
                                    // does not change what is returned.
                                    Debug.WriteLine($"DCSESS cookie present: {cookieContainer.GetCookies(new Uri($"{_protocol}://{_host}"))["DCSESS"] != null}");
                                }
                                catch (Exception ex)
                                {
                                    Debug.WriteLine($"Exception in {this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}");
                                    throw new ApplicationException($"{this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}", ex);
                                }
                            }
                        }

                        return result;
                    }
                }
                else
                {
                    // The plain-text branch encodes ContentString as UTF-8 bytes so that the same
                    // JSON parser can read it from a stream.
                    var memStream = new MemoryStream(content.ContentString.Length);
                    var buff = Encoding.UTF8.GetBytes(content.ContentString);
                    memStream.Write(buff, 0, buff.Length);

                    memStream.Position = 0;
                    var root = JsonDataObject.Load(new JsonTextParser(memStream));

                    var errorRoot = JsonDataObject.Load(new JsonTextParser(memStream));

                    // Same rule as in the gzip branch: a non-zero RESPCODE in errorRoot always
                    // returns ParseFailure, with any table text in the report.
                    if ((int)errorRoot.GetValue("RESPCODE") != 0)         // if an error
                    {
                        var respCode = (int)errorRoot.GetValue("RESPCODE");

                        errorsDictionary.TryGetValue(respCode, out var error);

                        result = new JsonResponse($"json=>{content.ContentString}", false, ErrorCode.ParseFailure);

                        var errStr = $"JSON error reported RESPCODE= {respCode}, REASON= {error?.message}, ACTION= {error?.action}";

                        try
                        {
                            Debug.WriteLine($"PostAsJsonAsync():  client json response = {result.SourceString}");
                            Debug.WriteLine($"PostAsJsonAsync():  {errStr}");
                            await _handleFailure.InvokeAsync(this, new HandleRequestFailureEventArgs(ErrorCode.ParseFailure, errStr, new Uri(BaseUrl), false, new Exception($"PostAsJsonAsync(): {errStr}")));
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine($"Exception in {this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}");
                            throw new ApplicationException($"{this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}", ex);
                        }

                        return result;
                    }
                    else
                    {
                        var respCode = (int)root.GetValue("RESPCODE");
                        // Mirrors the gzip branch. A positive listed code is already a failure
                        // response here, so it is not rebuilt.
                        result = respCode == 0 ? new JsonResponse(root.ToString(), true, ErrorCode.Ok) : new JsonResponse($"json=>{content.ContentString}", false, ErrorCode.ParseFailure);
                        if (errorsDictionary.TryGetValue(respCode, out var error))
                        {
                            if (respCode > 0)
                            {
                                var errStr = $"JSON error reported => RESPCODE= {respCode}, REASON= {error.message}, ACTION= {error.action}";

                                try
                                {
                                    Debug.WriteLine($"PostAsJsonAsync():  client json response = {result.SourceString}");
                                    Debug.WriteLine($"PostAsJsonAsync():  {errStr}");
                                    // Unlike the other reports, the exception message here is
                                    // errStr without the method-name prefix.
                                    await _handleFailure.InvokeAsync(this, new HandleRequestFailureEventArgs(ErrorCode.ParseFailure, errStr, new Uri(BaseUrl), false, new Exception(errStr)));
                                }
                                catch (Exception ex)
                                {
                                    Debug.WriteLine($"Exception in {this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}");
                                    throw new ApplicationException($"{this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}", ex);
                                }

                                try
                                {
                                    Debug.WriteLine($"PostAsJsonAsync(): client json response for {_serialNumber}(:{_port}) = {result?.SourceString}");

                                    var cookieContainer = (_handler as HttpClientHandler)?.CookieContainer;
                                    if (cookieContainer == null)
                                        throw new ApplicationException("ConnectionBase._handler.CookieContainer is null.");
                                    else if (cookieContainer.GetCookies(new Uri($"{_protocol}://{_host}")) == null)
                                        throw new ApplicationException($"ConnectionBase._handler.CookieContainer.GetCookies(new Uri(($\"{_protocol}://{_host}\")))");

                                    Debug.WriteLine($"DCSESS cookie present: {cookieContainer.GetCookies(new Uri($"{_protocol}://{_host}"))["DCSESS"] != null}");
                                }
                                catch (Exception ex)
                                {
                                    Debug.WriteLine($"Exception in {this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}");
                                    throw new ApplicationException($"{this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}", ex);
                                }
                            }
                        }

                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                // Table loading, parsing, a failed cast of RESPCODE and the handler or cookie
                // errors wrapped above all end here as one ApplicationException whose inner
                // exception is the original.
                Debug.WriteLine($"Exception in {this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}");
                throw new ApplicationException($"{this.GetType().DeclaringType}.{System.Reflection.MethodInfo.GetCurrentMethod().Name}(): {ex.Message}", ex);
            }
        }
    }
}
