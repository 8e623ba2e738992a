using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.BraviRa.Models;

namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// Gathers the settings of a connection to a meter, one Use* at a time
    /// </summary>
    public class ConnectionBuilder
    {
        private string _address;

        public static ConnectionBuilder OurInstance { get; } = new ConnectionBuilder();

        /// <summary>
        /// A builder of its own, with no settings yet
        /// </summary>
        public ConnectionBuilder GetInstance() => new ConnectionBuilder();

        public string UserName { get; private set; }

        public string Password { get; private set; }

        public string SerialNumber { get; private set; }

        /// <summary>
        /// Whether the meter stays at its address (a fixed site) rather than being looked for
        /// </summary>
        public bool FixedTcp { get; private set; }

        public string Host { get; private set; }

        public ushort Port { get; private set; }

        public Security Security { get; private set; }

        /// <summary>
        /// The meter's base url: the address used, over https when secure
        /// </summary>
        public string Url => $"{(Security == Security.SslRequired ? "https" : "http")}://{_address}:{Port}/";

        /// <summary>
        /// The encryption method (Ssl/Tls protocol) the connection used last
        /// </summary>
        public string CachedTransport { get; private set; }

        public ConnectionBuilder UseCredentials(string userName, string password)
        {
            UserName = userName;
            Password = password;
            return this;
        }

        public ConnectionBuilder UseSerialNumber(string serialNumber)
        {
            SerialNumber = serialNumber;
            return this;
        }

        public ConnectionBuilder UseFixedTcp(bool fixedTcp)
        {
            FixedTcp = fixedTcp;
            return this;
        }

        public ConnectionBuilder UseHost(string host)
        {
            Host = host;
            return this;
        }

        public ConnectionBuilder UsePort(ushort port)
        {
            Port = port;
            return this;
        }

        public ConnectionBuilder UseUrl(string address)
        {
            _address = address;
            return this;
        }

        public ConnectionBuilder UseSecure(bool? secure)
        {
            Security = Connection.BoolToSecurity(secure);
            return this;
        }

        public void UpdateCachedMethod(string method)
        {
            CachedTransport = method;
        }
    }
}
