using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.BraviRa.Utilities
{
    public partial class ConnectionEventArgs
    {
        public ConnectionEventArgs() { }

        /// <summary>
        /// A device a monitor found at an endpoint
        /// </summary>
        public ConnectionEventArgs(IConnection conn, IMonitor monitor, int id = 0, string sn = null, MeterType type = MeterType.Unknown,
            bool sslCapable = false, Security secu = Security.None, EndpointEntry endPoint = null, JObject st = null)
        {
            _conn = conn;
            _state = ConnectionState.Found;
            sender = monitor;
            Id = id;
            SerialNumber = sn;
            MeterType = type;
            SslCapable = sslCapable;
            Security = secu;
            EndPoint = endPoint;
            Status = st;
        }

        /// <summary>
        /// A device a monitor lost
        /// </summary>
        public ConnectionEventArgs(int id)
        {
            _state = ConnectionState.Lost;
            Id = id;
        }

        /// <summary>
        /// The monitor that raised the event
        /// </summary>
        public object sender { get; set; }

        /// <summary>
        /// The device as JSON (ID, KEY, DEVTYPE, HOST, PORT, SN)
        /// </summary>
        public string DeviceInfo { get; set; }

        public int Id { get; }
        public string SerialNumber { get; }
        public MeterType MeterType { get; }
        public bool SslCapable { get; }
        public Security Security { get; }
        public EndpointEntry EndPoint { get; }
        public JObject Status { get; }
    }
}
