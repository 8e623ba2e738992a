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
        public string SerialNumber { get; set; }
        public string Host { get; set; }
        public ushort Port { get; set; }
        public string TcpHost { get; set; }
        public ushort TcpPort { get; set; }
        public string Protocol { get; set; }
        public bool UseSecureComm { get; set; }
        public bool UseDefaultPort { get; set; }
        public bool IsSslCapable { get; set; }

        /// <summary>
        /// Name of the daemon that serves the meter (Daemons/{name}/{name}.exe)
        /// </summary>
        public string EndPointDaemon { get; set; }
    }
}
