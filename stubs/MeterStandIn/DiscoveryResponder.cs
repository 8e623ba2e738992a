// Stand-in for the meters' UDP discovery: answers a query [0x53][0x05][first id][last id] with
// [0x73] + the meter's identity as JSON (SN, TYPE, PORT, FW, SSL, ENCR), one reply a meter whose id is in the range.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MeterStandIn
{
    public class DiscoveryResponder : IDisposable
    {
        const byte Query = 0x53;
        const byte Reply = 0x73;

        readonly List<(MeterState Meter, int HttpPort)> _meters;
        readonly UdpClient _socket;

        public DiscoveryResponder(MeterState meter, int httpPort, int udpPort) : this(new[] { (meter, httpPort) }, udpPort)
        {
        }

        public DiscoveryResponder(IEnumerable<(MeterState Meter, int HttpPort)> meters, int udpPort)
        {
            _meters = meters.ToList();
            _socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
            Port = ((IPEndPoint)_socket.Client.LocalEndPoint).Port;
            _ = Task.Run(Serve);
        }

        public int Port { get; }

        async Task Serve()
        {
            while (true)
            {
                UdpReceiveResult packet;
                try
                {
                    packet = await _socket.ReceiveAsync();
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    continue;
                }
                var q = packet.Buffer;
                if (q.Length < 6 || q[0] != Query)
                    continue;
                int first = q[2] << 8 | q[3], last = q[4] << 8 | q[5];
                foreach (var (meter, httpPort) in _meters)
                {
                    int id = int.Parse(new string(meter.SerialNumber.Where(char.IsDigit).ToArray()));
                    if (id < first || id > last)
                        continue;
                    var identity = new JObject
                    {
                        ["SN"] = meter.SerialNumber,
                        ["TYPE"] = meter.Type,
                        ["PORT"] = httpPort,
                        ["FW"] = meter.Firmware,
                        ["SSL"] = false,
                        ["ENCR"] = "Off",
                    };
                    var answer = new[] { Reply }.Concat(Encoding.UTF8.GetBytes(identity.ToString(Formatting.None))).ToArray();
                    await _socket.SendAsync(answer, answer.Length, packet.RemoteEndPoint);
                }
            }
        }

        public void Dispose()
        {
            _socket.Dispose();
        }
    }
}
