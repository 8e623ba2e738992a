// Stand-in for a meter's HTTP interface (and the same interface as the USB daemon serves it): POST /?interface=NAME
// with a gzip JSON body, JSON replies carrying RESPCODE (gzipped when the client accepts gzip), the DCSESS session
// cookie, GET /DEVICE/STATUS, the DEVICE/DISK/XFR file transfer in blocks, and GET /ldfb/api/deviceInfo.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MeterStandIn
{
    public partial class MeterHttp : IDisposable
    {
        /// <summary>Bytes of file data in one transfer block.</summary>
        public const int BlockSize = 264;
        const int HeaderSize = 256;

        readonly MeterState _meter;
        readonly HttpListener _listener = new HttpListener();
        readonly HashSet<string> _sessions = new HashSet<string>();
        readonly Dictionary<int, string> _transfers = new Dictionary<int, string>();
        readonly Random _random = new Random();

        public MeterHttp(MeterState meter, int port = 0)
        {
            _meter = meter;
            Port = port == 0 ? FreePort() : port;
            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            _listener.Start();
            _ = Task.Run(Serve);
        }

        public int Port { get; }

        /// <summary>Set when a client asked the daemon to shut down.</summary>
        public event Action ShutdownRequested;

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }
                _ = Task.Run(() => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                var path = request.Url.AbsolutePath.Trim('/');
                if (request.HttpMethod == "POST")
                    Reply(response, Interface(request, response), request.Headers["Accept-Encoding"]?.Contains("gzip") == true);
                else if (path == "DEVICE/STATUS")
                    Reply(response, Status(), false);
                else if (path == "ldfb/api/deviceInfo")
                    Reply(response, DeviceInfo(), false);
                else if (path == "DEVICE/DISK/XFR")
                    Reply(response, StartTransfer(request.QueryString["F"]), false);
                else if (path.StartsWith("DEVICE/DISK/XFR/"))
                    Send(response, Block(int.Parse(path.Substring("DEVICE/DISK/XFR/".Length)), request.Url.Query), null);
                else
                    response.StatusCode = 404;
            }
            catch (Exception ex)
            {
                response.StatusCode = 500;
                Console.Error.WriteLine(ex);
            }
            finally
            {
                response.Close();
            }
        }

        static JObject Code(int respCode) => new JObject { ["RESPCODE"] = respCode };

        JObject Interface(HttpListenerRequest request, HttpListenerResponse response)
        {
            var name = request.QueryString["interface"];
            JObject body = null;
            if (request.HasEntityBody)
            {
                try
                {
                    var stream = request.Headers["Content-Encoding"] == "gzip" ? new GZipStream(request.InputStream, CompressionMode.Decompress) : request.InputStream;
                    body = JObject.Parse(new StreamReader(stream).ReadToEnd());
                }
                catch (Exception ex) when (ex is InvalidDataException || ex is JsonException)
                {
                    return Code(2);
                }
            }

            if (name == "connect")
            {
                var session = _random.Next().ToString("X8");
                lock (_sessions)
                    _sessions.Add(session);
                response.Headers.Add("Set-Cookie", $"DCSESS={session}; Path=/");
                var reply = Code(0);
                reply["SN"] = _meter.SerialNumber;
                reply["TYPE"] = _meter.Type;
                reply["FWVERSION"] = _meter.Firmware;
                return reply;
            }

            var cookie = request.Cookies["DCSESS"]?.Value;
            lock (_sessions)
            {
                if (cookie == null || !_sessions.Contains(cookie))
                    return Code(3);
            }

            switch (name)
            {
                case "status":
                    var status = Code(0);
                    status["SN"] = _meter.SerialNumber;
                    status["NAME"] = _meter.Name;
                    status["FILES"] = _meter.Files.Count;
                    AddModelStatus(status);
                    return status;
                case "files":
                    var files = Code(0);
                    files["FILES"] = new JArray(_meter.Files.Select(f => new JObject { ["NAME"] = f.Key, ["SIZE"] = f.Value.Length }));
                    return files;
                case "setName":
                    if (body?["name"] == null)
                        return Code(2);
                    _meter.Name = (string)body["name"];
                    return Code(0);
                case "lookup":
                    var lookup = Code(0);
                    lookup["SN"] = _meter.SerialNumber;
                    lookup["PARENTID"] = _meter.UsbId;
                    return lookup;
                case "shutdown":
                    Task.Delay(100).ContinueWith(_ => ShutdownRequested?.Invoke());
                    return Code(0);
                default:
                    return ModelInterface(name, body) ?? Code(1);
            }
        }

        JObject Status() => new JObject
        {
            ["MetaData"] = new JObject
            {
                ["SN"] = _meter.SerialNumber,
                ["TYPE"] = _meter.Type,
                ["PRODNAME"] = _meter.ProductName,
                ["FWREV"] = _meter.Firmware,
                ["SSLCAPABLE"] = false,
                ["ENCR"] = "Off",
                ["CERTHASH"] = "",
            }
        };

        JObject DeviceInfo() => new JObject
        {
            ["result"] = 0,
            ["data"] = new JObject
            {
                ["deviceInfo"] = new JObject
                {
                    ["legacyMeters"] = new JObject
                    {
                        ["readMeters"] = true,
                        ["legacyInfo"] = new JArray(new JObject { ["vendorId"] = _meter.VendorId, ["deviceId"] = _meter.DeviceId }),
                    }
                }
            }
        };

        JObject StartTransfer(string file)
        {
            if (file == null || !_meter.Files.TryGetValue(file, out var data))
                return new JObject { ["Result"] = 5, ["BlkCount"] = 0, ["Key"] = 0 };
            int key = _random.Next(1, 30000);
            lock (_transfers)
                _transfers[key] = file;
            return new JObject { ["Result"] = 0, ["BlkCount"] = (data.Length + BlockSize - 1) / BlockSize, ["Key"] = key };
        }

        /// <summary>A block: a NUL-padded JSON header of 256 bytes, then the block's bytes.</summary>
        byte[] Block(int index, string query)
        {
            int.TryParse(query.Substring(query.LastIndexOf(';') + 1), out int key);
            string file;
            lock (_transfers)
                _transfers.TryGetValue(key, out file);
            var data = file == null ? null : _meter.Files[file];
            int start = index * BlockSize;
            var header = new byte[HeaderSize];
            if (data == null || start >= data.Length)
            {
                Encoding.ASCII.GetBytes(new JObject { ["Result"] = 1 }.ToString(Formatting.None)).CopyTo(header, 0);
                return header;
            }
            var block = data.Skip(start).Take(BlockSize).ToArray();
            Encoding.ASCII.GetBytes(new JObject { ["Result"] = 0, ["Size"] = block.Length }.ToString(Formatting.None)).CopyTo(header, 0);
            return header.Concat(block).ToArray();
        }

        static void Reply(HttpListenerResponse response, JObject json, bool gzip)
        {
            var bytes = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
            if (gzip)
            {
                using (var packed = new MemoryStream())
                {
                    using (var zip = new GZipStream(packed, CompressionLevel.Fastest, true))
                        zip.Write(bytes, 0, bytes.Length);
                    bytes = packed.ToArray();
                }
            }
            Send(response, bytes, gzip ? "gzip" : null);
        }

        static void Send(HttpListenerResponse response, byte[] bytes, string encoding)
        {
            if (encoding != null)
                response.AddHeader("Content-Encoding", encoding);
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
