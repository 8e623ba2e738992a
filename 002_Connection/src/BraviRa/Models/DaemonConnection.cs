using System;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reactive.Disposables;
using System.Runtime.Serialization;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Interface;

using static BrireTo.SDK.BraviRa.Interface.IConstants;

namespace BrireTo.SDK.BraviRa.Models
{
    /// <summary>
    /// Daemon connection.
    /// </summary>
    [DataContract]
    public partial class DaemonConnection : Connection, IDaemonConnection
    {
        /// <summary>
        /// The initialization.
        /// </summary>
        private readonly Task _initialization = null;

        /// <summary>
        /// The daemon.
        /// </summary>
        private Process _daemon = null;

        /// <summary>
        /// The resource path.
        /// </summary>
        private string _resourcePath = "";

        /// <summary>
        /// The connection string.
        /// </summary>
        private string _connectionString = null;

        /// <summary>
        /// The usb device identifier.
        /// </summary>
        private int _usbDeviceId = 0;

        /// <summary>
        /// The is closing.
        /// </summary>
        private bool _isClosing = false;

        /// <summary>
        /// The daemons closing.
        /// </summary>
        private static bool _daemonsClosing = false;

        /// <summary>
        /// The max restart count.
        /// </summary>
        private readonly static int MAX_RESTART_COUNT = 3;

        /// <summary>
        /// The disposable.
        /// </summary>
        private CompositeDisposable _disposables = null;

        /// <summary>
        /// The daemon path.
        /// </summary>
        private readonly string _daemonPath = null;

        /// <summary>
        /// The daemon arguments.
        /// </summary>
        private readonly string _daemonArgs = null;

        /// <summary>
        /// The is debug.
        /// </summary>
        private readonly bool _isDebug = false;

        /// <summary>
        /// The show window.
        /// </summary>
        private readonly bool _showWindow = false;

        /// <summary>
        /// The restart count.
        /// </summary>
        private int _restartCount = 0;

        /// <summary>
        /// Occurs when died completely.
        /// </summary>
        [field: NonSerialized] public event EventHandler DiedCompletely;

        /// <summary>
        /// The is disposed.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is initialized.
        /// </summary>
        /// <value><c>true</c> if this instance is initialized; otherwise, <c>false</c>.</value>
        [JsonIgnore, IgnoreDataMember]
        public override Task Initialization
        {
            get { return _initialization; }
        }

        /// <summary>
        /// Daemon this instance.
        /// </summary>
        [JsonIgnore, IgnoreDataMember]
        public Process Daemon
        {
            get { return _daemon; }
            set { _daemon = value; }
        }

        /// <summary>
        /// Gets or sets the resource path.
        /// </summary>
        /// <value>The resource path.</value>
        [JsonIgnore, IgnoreDataMember]
        public string ResourcePath
        {
            get { return _resourcePath; }
            set { _resourcePath = value; }
        }

        /// <summary>
        /// Gets or sets the connection string.
        /// </summary>
        /// <value>The connection string.</value>
        [JsonIgnore, IgnoreDataMember]
        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        /// <summary>
        /// Gets or sets the usb device identifier.
        /// </summary>
        /// <value>The usb device identifier.</value>
        [JsonIgnore, IgnoreDataMember]
        public int UsbDeviceId
        {
            get { return _usbDeviceId; }
            set { _usbDeviceId = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is closing.
        /// </summary>
        /// <value><c>true</c> if this instance is closing; otherwise, <c>false</c>.</value>
        [JsonIgnore, IgnoreDataMember]
        public bool IsClosing
        {
            set { _isClosing = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is closing all daemons.
        /// </summary>
        /// <value><c>true</c> if this instance is closing all daemons; otherwise, <c>false</c>.</value>
        [JsonIgnore, IgnoreDataMember]
        public static bool AllClosing
        {
            set { _daemonsClosing = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrireTo.SDK.BraviRa.Models.DaemonConnection"/> class.
        /// </summary>
        public DaemonConnection()
            : this(new ConnectionParams())
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrireTo.SDK.BraviRa.Models.DaemonConnection"/> class.
        /// </summary>
        /// <param name="connParams">Conn parameters.</param>
        public DaemonConnection(ConnectionParams connParams)
            : this(connParams, false, false)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrireTo.SDK.BraviRa.Models.DaemonConnection"/> class.
        /// </summary>
        /// <param name="connParams">Conn parameters.</param>
        /// <param name="isDebug">If set to <c>true</c> the daemon runs in debug mode.</param>
        /// <param name="showWindow">If set to <c>true</c> the daemon window is shown.</param>
        public DaemonConnection(ConnectionParams connParams, bool isDebug, bool showWindow)
            : base(connParams)
        {
            _daemonPath = $"Daemons/{connParams.EndPointDaemon}/{connParams.EndPointDaemon}.{(Debugger.IsAttached && PlatformUtilities.IsMac ? "m2t-service/" : "")}exe";
            _daemonArgs = $"-C={AppDomain.CurrentDomain.GetData("DataDirectory")}";
            _isDebug = isDebug;
            _showWindow = showWindow;
            _initialization = InitializeAsync(Handler);

#if DEBUG
            System.Diagnostics.Debug.WriteLine($"Construct DaemonConnection {Name}");
#endif
        }

        /// <summary>
        /// Restart this instance.
        /// </summary>
        public void Restart()
        {
            Task.Run(async () =>
            {
                _restartCount++;

#if DEBUG
                System.Diagnostics.Debug.WriteLine($"{nameof(DaemonConnection)} {this.GetHashCode()} restarting({_restartCount})...");
#endif
                this.IsClosing = false;
                await OpenConnectionAsync(_connectionString, _usbDeviceId).ConfigureAwait(false);
            });
        }

        private void OnDaemonExited(object sender, EventArgs e)
        {
#if DEBUG
            System.Diagnostics.Debug.WriteLine($"{nameof(DaemonConnection)} {this.GetHashCode()} striked({_restartCount})...");
#endif
            if (!_isClosing)
            {
                //*MOBILE DANGER* Process.GetProcessesByName() throws JVM exception on Android (no clue on how to fix, so we hack it)
                if (PlatformUtilities.IsxDroid)
                {
                    Restart();
                }
                else
                {
                    if (_daemon.HasExited)
                    {
                        if (_restartCount < MAX_RESTART_COUNT)
                        {
                            Restart();
                        }
                        else
                        {
                            Close();
                            DiedCompletely?.Invoke(this, new EventArgs());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is disposed.
        /// </summary>
        /// <value><c>true</c> if this instance is disposed; otherwise, <c>false</c>.</value>
        [JsonIgnore, IgnoreDataMember]
        public override bool IsDisposed
        {
            set { _isDisposed = value; }
        }

        /// <summary>
        /// Dispose the specified disposing.
        /// </summary>
        /// <param name="disposing">If set to <c>true</c> disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_isDisposed)
            {
                System.Diagnostics.Debug.WriteLine($"{this.GetType().Name}-{_Endpnt.Host}:{_Endpnt.Port} :: Dispose DaemonConnection");

                // If disposing is true, dispose all managed resources.
                if (disposing)
                {
                    if (_disposables != null) _disposables.Dispose(); _disposables = null;
                }
                // Now, set the boolean.
                _isDisposed = true;
            }
            base.Dispose(disposing);
        }
    }
}
