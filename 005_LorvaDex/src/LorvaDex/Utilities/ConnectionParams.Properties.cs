using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// The properties a connection is built from; a null value is one the caller did not give.
    /// </summary>
    public partial class ConnectionParams
    {
        public ConnectionType? ConnectionType { get; set; }
        public DeviceType? DeviceType { get; set; }
        public MeterType? MeterType { get; set; }
        public string SerialNumber { get => serialNumber; set => serialNumber = value; }
        public string Host { get => host; set => host = value; }
        public ushort Port { get => port; set => port = value; }
        public string TcpHost { get; set; }
        public ushort TcpPort { get; set; }
        public string Protocol { get; set; }
        public bool UseSecureComm { get => useSecure; set => useSecure = value; }
        public bool UseDefaultPort { get => useDefaultPort; set => useDefaultPort = value; }
        public bool IsSslCapable { get => isSslCapable; set => isSslCapable = value; }

        /// <summary>
        /// Name of the daemon that serves the meter (Daemons/{name}/{name}.exe)
        /// </summary>
        public string EndPointDaemon { get; set; }
    }
}
