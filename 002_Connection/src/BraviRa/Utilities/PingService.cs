using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// Tells whether an endpoint ("host:port") takes connections.
    /// </summary>
    public class PingService
    {
        public static PingService Service { get; } = new PingService();

        public async Task<bool> IsAlive(bool secure, string endpoint, int timeoutSeconds)
        {
            var parts = endpoint.Split(':');
            int port = parts.Length > 1 ? int.Parse(parts[1]) : (secure ? 443 : 80);
            using (var client = new TcpClient())
            {
                try
                {
                    var connect = client.ConnectAsync(parts[0], port);
                    return await Task.WhenAny(connect, Task.Delay(TimeSpan.FromSeconds(timeoutSeconds))).ConfigureAwait(false) == connect && client.Connected;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }

        public bool IsAlive(bool secure, string endpoint) => IsAlive(secure, endpoint, 1).GetAwaiter().GetResult();
    }
}
