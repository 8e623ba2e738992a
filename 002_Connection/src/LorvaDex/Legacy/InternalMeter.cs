using System;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>
    /// A utility meter (electricity, gas, water) that the TCP sweep finds beside the sound meters; each kind of
    /// reader has its connection class below.
    /// </summary>
    public abstract class InternalMeter : Connection
    {
        protected InternalMeter(string adapterName, long mac, string serialNumber, string ipAddress, MeterType type)
            : base(new ConnectionParams
            {
                ConnectionType = ConnectionType.Tcp,
                DeviceType = DeviceType.SoundLevelMeter,
                MeterType = type,
                Host = ipAddress,
                TcpHost = ipAddress,
                Protocol = "http",
                SerialNumber = serialNumber,
                Port = EndpointEntry.DefaultPort,
            })
        {
            AdapterName = adapterName;
            Mac = mac;
            Id = Utils.SerialNumberToId(serialNumber);
        }

        /// <summary>
        /// The network adapter the meter was found on
        /// </summary>
        public string AdapterName { get; }

        public long Mac { get; }

        /// <summary>
        /// Adds the meter to the manager's known connections
        /// </summary>
        protected IConnection Register(KnownMeterManager deviceManager)
        {
            lock (deviceManager._lockable)
                deviceManager.KnownConnections[Id] = this;
            return this;
        }

        public class CentronConnection : InternalMeter
        {
            CentronConnection(string adapterName, long mac, string serialNumber, string ipAddress)
                : base(adapterName, mac, serialNumber, ipAddress, MeterType.amiReader) { }

            public static CentronConnection Connect(string adapterName, string serialNumber, string ipAddress, int mac)
                => new CentronConnection(adapterName, mac, serialNumber, ipAddress);

            /// <summary>
            /// Registers the reader and logs in to it
            /// </summary>
            public Task InnerTask(KnownMeterManager deviceManager)
            {
                Register(deviceManager);
                return ConnectAsync();
            }
        }

        public class GaiaSingleConnection : InternalMeter
        {
            public GaiaSingleConnection(string adapterName, long mac, string serialNumber, string ipAddress)
                : base(adapterName, mac, serialNumber, ipAddress, MeterType.seSingle) { }

            public Task<IConnection> GaiaConnectTask(KnownMeterManager deviceManager, Action<IConnection> init)
            {
                var device = Register(deviceManager);
                init(device);
                return Task.FromResult(device);
            }
        }

        public class SensusConnection : InternalMeter
        {
            public SensusConnection(string adapterName, long mac, string serialNumber, string ipAddress)
                : base(adapterName, mac, serialNumber, ipAddress, MeterType.seSensus) { }

            public IConnection Connect(KnownMeterManager deviceManager) => Register(deviceManager);
        }

        public class MMIUConnection : InternalMeter
        {
            public MMIUConnection(string adapterName, long mac, string serialNumber, string ipAddress)
                : base(adapterName, mac, serialNumber, ipAddress, MeterType.amiReader) { }
        }

        public class MIUConnection : InternalMeter
        {
            public MIUConnection(string adapterName, long mac, string serialNumber, string ipAddress)
                : base(adapterName, mac, serialNumber, ipAddress, MeterType.amiReader) { }
        }

        public class CMConnection : InternalMeter
        {
            public CMConnection(string adapterName, long mac, string serialNumber, string ipAddress)
                : base(adapterName, mac, serialNumber, ipAddress, MeterType.amiReader) { }
        }

        public class ArConnection : InternalMeter
        {
            public ArConnection(string adapterName, long mac, string serialNumber, string ipAddress)
                : base(adapterName, mac, serialNumber, ipAddress, MeterType.amiReader) { }
        }

        public class Arv2Connection : InternalMeter, ISupportsBatteryStatistics
        {
            readonly bool _supportsBatteryStats;

            public Arv2Connection(string adapterName, long mac, string serialNumber, string ipAddress, bool supportsBatteryStats)
                : base(adapterName, mac, serialNumber, ipAddress, MeterType.amiReader)
            {
                _supportsBatteryStats = supportsBatteryStats;
            }

            /// <summary>
            /// The reader's battery statistics as it last reported them
            /// </summary>
            public JObject BatteryStatus { get; private set; }

            public void UpdateBatteryStatus()
            {
                if (_supportsBatteryStats)
                    BatteryStatus = MakeJsonRequest("batteryStats", null).GetAwaiter().GetResult().ResponseAsJson();
            }
        }
    }
}
