using System;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;

using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.BraviRa.Utilities;

namespace BrireTo.SDK.BraviRa.Models
{
    public partial class DaemonConnection
    {
        /// <summary>
        /// Occurs when the daemon has reported the meter's factory serial ("serial:usbDeviceId")
        /// </summary>
        [field: NonSerialized] public event EventHandler<string> FactorySerialReceived;

        /// <summary>
        /// Starts the daemon when it is not running, then logs in to the meter it serves.
        /// </summary>
        public override async Task<JsonResponse> ConnectAsync(string query, CancellationToken ct)
        {
            if (_daemon == null || _daemon.HasExited)
                return await OpenConnectionAsync(_connectionString, _usbDeviceId, ct).ConfigureAwait(false);
            return await base.ConnectAsync(query, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Starts the daemon for the USB device; once it serves its port, logs in to the meter.
        /// </summary>
        public Task<JsonResponse> OpenConnectionAsync(string connectionString, int usbDeviceId) =>
            OpenConnectionAsync(connectionString, usbDeviceId, CancellationToken.None);

        private async Task<JsonResponse> OpenConnectionAsync(string connectionString, int usbDeviceId, CancellationToken ct)
        {
            _connectionString = connectionString;
            _usbDeviceId = usbDeviceId;

            var daemon = StartProcess.Instance.LaunchLDDaemon(_daemonPath, $"{_daemonArgs} -P={Port} -D={usbDeviceId} {connectionString}".TrimEnd(), _isDebug, _showWindow);
            _daemon = daemon;
            Connection.Daemon = this;
            daemon.Exited += OnDaemonExited;

            while (!daemon.HasExited && !await PingService.Service.IsAlive(false, $"{Host}:{Port}", 1).ConfigureAwait(false))
                await Task.Delay(100, ct).ConfigureAwait(false);

            if (daemon.HasExited)
                return new JsonResponse($"json=>{{\"EXITED\":{daemon.ExitCode}}}", false, ErrorCode.ConnectFailure);

            var resp = await base.ConnectAsync(null, CancellationToken.None).ConfigureAwait(false);
            if (resp.Success)
                FactorySerialReceived?.Invoke(this, $"{SerialNumber}:{usbDeviceId}");
            return resp;
        }

        /// <summary>
        /// Stops the daemon (it is not restarted).
        /// </summary>
        public async Task Close(bool waitForClose = false, bool force = false)
        {
            IsClosing = true;
            IsConnected = false;
            var daemon = _daemon;
            if (daemon != null && !daemon.HasExited)
            {
                daemon.Kill(force);
                if (waitForClose)
                    await daemon.WaitForExitAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Shows or hides the daemon's window of meters.
        /// </summary>
        public Task<JsonResponse> SetHLDMode(bool hidden) => MakeJsonRequest("hldMode", new JObject { ["hidden"] = hidden });

        /// <summary>
        /// Asks the daemon which meter it serves (PARENTID, SN).
        /// </summary>
        public Task<JsonResponse> Lookup(string password) => MakeJsonRequest("lookup", new JObject { ["password"] = password });

        /// <summary>
        /// Tells the daemon to end, and waits until it has.
        /// </summary>
        public async Task Shutdown()
        {
            IsClosing = true;
            try
            {
                await MakeJsonRequest("shutdown", null).ConfigureAwait(false);
            }
            catch (ApplicationException)
            {
            }
            await Close(true).ConfigureAwait(false);
        }
    }
}
