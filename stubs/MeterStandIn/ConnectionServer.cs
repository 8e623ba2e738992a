// Stand-in for the local connection-server program: JSON messages one a line over TCP. Requests carry
// "clientMessageId" and "command"; the reply carries the same id and "response". The server keeps its list
// of meters and pushes {"message": "added"|"removed"|"full", "meters": [...]} when the list changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MeterStandIn
{
    public class ConnectionServer : IDisposable
    {
        readonly TcpListener _listener;
        readonly List<StreamWriter> _clients = new List<StreamWriter>();
        readonly List<JObject> _meters = new List<JObject>();
        int _nextId = 1;

        public ConnectionServer(int port = 0)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _ = Task.Run(Accept);
        }

        public int Port { get; }

        async Task Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception ex) when (ex is ObjectDisposedException || ex is SocketException)
                {
                    return;
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        async Task Serve(TcpClient client)
        {
            var reader = new StreamReader(client.GetStream());
            var writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
            lock (_clients)
                _clients.Add(writer);
            try
            {
                string line;
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    var request = JObject.Parse(line);
                    var response = await Command(request);
                    var reply = new JObject { ["clientMessageId"] = request["clientMessageId"], ["response"] = response.ToString(Formatting.None) };
                    Write(writer, reply);
                }
            }
            catch (IOException)
            {
            }
            lock (_clients)
                _clients.Remove(writer);
        }

        static void Write(StreamWriter writer, JObject message)
        {
            lock (writer)
                writer.WriteLine(message.ToString(Formatting.None));
        }

        void Push(string message, IEnumerable<JObject> meters)
        {
            var push = new JObject { ["message"] = message, ["meters"] = new JArray(meters) };
            lock (_clients)
                foreach (var client in _clients)
                    Write(client, push);
        }

        async Task<JObject> Command(JObject request)
        {
            switch ((string)request["command"])
            {
                case "addHost":
                    var entry = await Identify((string)request["host"], (int)request["port"]);
                    if (entry == null)
                        return new JObject { ["error"] = "no meter answers there" };
                    lock (_meters)
                        _meters.Add(entry);
                    Push("added", new[] { entry });
                    return new JObject { ["result"] = "ok", ["id"] = entry["Id"] };
                case "forgetItem":
                    JObject gone;
                    lock (_meters)
                    {
                        gone = _meters.FirstOrDefault(m => (int)m["Id"] == (int)request["id"]);
                        if (gone != null)
                            _meters.Remove(gone);
                    }
                    if (gone == null)
                        return new JObject { ["error"] = "no such meter" };
                    Push("removed", new[] { gone });
                    return new JObject { ["result"] = "ok" };
                case "nicknameItem":
                    lock (_meters)
                    {
                        var meter = _meters.FirstOrDefault(m => (int)m["Id"] == (int)request["id"]);
                        if (meter == null)
                            return new JObject { ["error"] = "no such meter" };
                        meter["Nickname"] = request["nickname"];
                    }
                    return new JObject { ["result"] = "ok" };
                default:
                    return new JObject { ["error"] = $"unknown command {request["command"]}" };
            }
        }

        /// <summary>Asks the meter at host:port who it is (GET /DEVICE/STATUS).</summary>
        async Task<JObject> Identify(string host, int port)
        {
            try
            {
                using (var http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
                {
                    var meta = JObject.Parse(await http.GetStringAsync($"http://{host}:{port}/DEVICE/STATUS"))["MetaData"];
                    return new JObject
                    {
                        ["Id"] = _nextId++,
                        ["SerialNumber"] = meta["SN"],
                        ["Type"] = meta["TYPE"],
                        ["Nickname"] = meta["PRODNAME"],
                        ["ActiveHost"] = host,
                        ["ActivePort"] = port,
                    };
                }
            }
            catch (HttpRequestException)
            {
                return null;
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_clients)
                foreach (var client in _clients)
                    client.BaseStream.Dispose();
        }
    }
}
