using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using Newtonsoft.Json.Linq;
using System;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// A struct containing the properties of a meter <see cref="Connection"/>.
    /// </summary>
    public partial class ConnectionParams
    {
        /// <summary>
        /// Roaming or Stationary (Fixed)
        /// </summary>
        public ConnectionType connectionType;

        /// <summary>
        /// Electronics enclosure type
        /// </summary>
        public DeviceType deviceType;

        /// <summary>
        /// The type of meter
        /// </summary>
        public MeterType meterType;

        /// <summary>
        /// The serial number of the meter
        /// </summary>
        public string serialNumber;

        /// <summary>
        /// Version of firmware installed on the meter
        /// </summary>
        public string firmwareVersion;

        /// <summary>
        /// Host (IP or resolvable name) of the meter
        /// </summary>
        public string host;

        /// <summary>
        /// Port on the host used for communication
        /// </summary>
        public ushort port;

        /// <summary>
        /// Indicates whether encrypted (HTTPS) communications should be used
        /// </summary>
        public bool useSecure;

        /// <summary>
        /// Indicates whether the default port should be used
        /// </summary>
        public bool useDefaultPort;

        /// <summary>
        /// Indicates whether the meter has SSL (HTTPS) capability
        /// </summary>
        public bool isSslCapable;

        /// <summary>
        /// Indicates whether communications with the device require encryption
        /// </summary>
        public bool isSslRequired;

        /// <summary>
        /// Indicates whether communications with the device require authentication
        /// </summary>
        public bool isAuthRequired;

        /// <summary>
        /// A reference to the security object (rem_auth_t) active for this connection
        /// </summary>
        public Security security;

        /// <summary>
        /// Path to the AutomationService daemon (rtmcomm.exe)
        /// </summary>
        public string daemonPath;

        /// <summary>
        /// Arguments passed when launching the AutomationService daemon
        /// </summary>
        public string daemonArgs;

        /// <summary>
        /// Time (in milliseconds) after which a request will be abandoned if no
        /// response has been received
        /// </summary>
        public double timeOutMS;

        /// <summary>
        /// internal ConnectionID - meant to be used in the ILogger
        /// </summary>
        public int id;

        /// <summary>
        /// Reference to a JSON object property on AllConnections with the
        /// same connection credentials
        /// </summary>
        public JObject connectJsonObject;
    }
}
