using System;
using BrireTo.SDK.LorvaDex.Interface;
namespace BrireTo.SDK.BraviRa.Models
{
    /// <summary>
    /// Endpoint.
    /// </summary>
    public partial class EndpointEntry : IEquatable<EndpointEntry>
    {
        /// <summary>
        /// The host.
        /// </summary>
        private string _host = "";

        /// <summary>
        /// The port.
        /// </summary>
        private ushort _port = 0;

        /// <summary>
        /// The secure.
        /// </summary>
        private bool _secure = false;

        /// <summary>
        /// Gets or sets the host.
        /// </summary>
        /// <value>The host.</value>
        public string Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>The port.</value>
        public ushort Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="BrireTo.SDK.BraviRa.Models.EndpointEntry"/> secure.
        /// </summary>
        /// <value><c>true</c> if secure; otherwise, <c>false</c>.</value>
        public bool Secure
        {
            get { return _secure; }
            set { _secure = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrireTo.SDK.BraviRa.Models.EndpointEntry"/> class.
        /// </summary>
        /// <param name="host">Host.</param>
        /// <param name="port">Port.</param>
        /// <param name="secure">If set to <c>true</c> secure.</param>
        public EndpointEntry(string host, ushort port = 80, bool secure = false)
            => (_host, _port, _secure) = (host, port, secure);

        /// <summary>
        /// Initializes a new instance of the <see cref="T:BrireTo.SDK.BraviRa.Models.EndpointEntry"/> class.
        /// </summary>
        /// <param name="conn">Conn.</param>
        public EndpointEntry(IConnection conn)
            => (_host, _port, _secure) = (conn.Host, conn.Port, conn.IsSecure);
    }
}
