using System.Threading;
using System.Threading.Tasks;

using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.BraviRa.Models
{
    public partial class Connection
    {
        /// <summary>
        /// The interface a connection logs in with
        /// </summary>
        public const string CONNECT = "connect";

        private static DaemonConnection _daemon;

        /// <summary>
        /// The USB daemon connection opened last
        /// </summary>
        public static DaemonConnection Daemon { get => _daemon; set => _daemon = value; }

        /// <summary>
        /// The security of a connection using the encryption method (no method, or None: off)
        /// </summary>
        public static Security GetSecurity(string method) => string.IsNullOrEmpty(method) || method == "None" ? Security.Off : Security.SslRequired;

        /// <summary>
        /// Whether the security is secure; null when it tells neither way
        /// </summary>
        public static bool? SecurityToBool(Security security) => security == Security.SslRequired ? true : security == Security.Off ? false : (bool?)null;

        public static Security BoolToSecurity(bool? secure) => secure == true ? Security.SslRequired : Security.Off;

        public override JsonResponse Connect() => Connect(null);

        public override JsonResponse Connect(string query) => Connect(query, CancellationToken.None);

        public override JsonResponse Connect(string query, CancellationToken ct) => ConnectAsync(query, ct).GetAwaiter().GetResult();

        public override Task<JsonResponse> ConnectAsync() => ConnectAsync(null);

        public override Task<JsonResponse> ConnectAsync(string query) => ConnectAsync(query, CancellationToken.None);

        /// <summary>
        /// Logs in to the meter (the meter answers with its DCSESS session cookie and its identity)
        /// </summary>
        public override async Task<JsonResponse> ConnectAsync(string query, CancellationToken ct)
        {
            var resp = await PostJsonAsync(null, query ?? CONNECT, ct).ConfigureAwait(false);
            IsConnected = resp.Success;
            if (resp.Success)
            {
                ConnectJsonObject = resp.ResponseAsJson();
                FirmwareVersion = (string)ConnectJsonObject["FWVERSION"] ?? FirmwareVersion;
            }
            return resp;
        }
    }
}
