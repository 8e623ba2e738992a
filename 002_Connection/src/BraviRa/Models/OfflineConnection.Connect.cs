using System.Threading;
using System.Threading.Tasks;

using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.BraviRa.Models
{
    public partial class OfflineConnection
    {
        public override JsonResponse Connect() => Connect(null);

        public override JsonResponse Connect(string query) => Connect(query, CancellationToken.None);

        public override JsonResponse Connect(string query, CancellationToken ct) => ConnectAsync(query, ct).GetAwaiter().GetResult();

        public override Task<JsonResponse> ConnectAsync() => ConnectAsync(null);

        public override Task<JsonResponse> ConnectAsync(string query) => ConnectAsync(query, CancellationToken.None);

        /// <summary>
        /// An offline meter is not reached: the connection stays closed
        /// </summary>
        public override Task<JsonResponse> ConnectAsync(string query, CancellationToken ct)
        {
            IsConnected = false;
            return Task.FromResult(new JsonResponse($"json=>{{\"OFFLINE\":\"{SerialNumber}\"}}", false, ErrorCode.ConnectFailure));
        }
    }
}
