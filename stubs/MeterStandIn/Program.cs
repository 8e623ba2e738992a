// Stand-in for the meter, the connection-server program and the USB daemon, as one program on 127.0.0.1.
//   MeterStandIn meter STATE.json [HTTPPORT UDPPORT SERVERPORT]  the meters of STATE.json (each its HTTP interface, the first on
//                                                                HTTPPORT, the next ones on the ports after it; one UDP discovery
//                                                                port answering for all) and a connection server
//   MeterStandIn daemon -C=DIR -P=PORT -D=USBID                  the USB daemon: serves the meter of DIR/meters.json whose UsbId is
//                                                                USBID on PORT; ends at once (code 2) when no such meter is attached
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace MeterStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "daemon")
                return Daemon(args);
            if (args.Length < 2 || args[0] != "meter")
            {
                Console.Error.WriteLine("usage: MeterStandIn meter STATE.json [HTTPPORT UDPPORT SERVERPORT] | daemon -C=DIR -P=PORT -D=USBID");
                return 1;
            }
            var meters = MeterState.LoadAll(args[1]);
            int Arg(int i) => args.Length > i ? int.Parse(args[i]) : 0;
            var https = meters.Select((meter, i) => new MeterHttp(meter, Arg(2) == 0 ? 0 : Arg(2) + i)).ToList();
            using (var udp = new DiscoveryResponder(meters.Zip(https, (meter, http) => (meter, http.Port)), Arg(3)))
            using (var server = new ConnectionServer(Arg(4)))
            {
                foreach (var (meter, http) in meters.Zip(https))
                    Console.WriteLine($"meter {meter.SerialNumber} ({meter.Type}): http 127.0.0.1:{http.Port}");
                Console.WriteLine($"udp {udp.Port}, connection server {server.Port}");
                var done = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
                done.Wait();
            }
            https.ForEach(http => http.Dispose());
            return 0;
        }

        static string Value(string[] args, string key) => args.FirstOrDefault(a => a.StartsWith(key))?.Substring(key.Length);

        static int Daemon(string[] args)
        {
            var dir = Value(args, "-C=");
            int port = int.Parse(Value(args, "-P="));
            int usbId = int.Parse(Value(args, "-D="));
            var meter = MeterState.LoadAll(Path.Combine(dir, "meters.json")).FirstOrDefault(m => m.UsbId == usbId);
            if (meter == null)
            {
                Console.WriteLine($"no device {usbId} attached");
                return 2;
            }
            var done = new ManualResetEventSlim();
            using (var http = new MeterHttp(meter, port))
            {
                http.ShutdownRequested += done.Set;
                Console.WriteLine($"daemon for {meter.SerialNumber} on 127.0.0.1:{port}");
                done.Wait();
            }
            return 0;
        }
    }
}
