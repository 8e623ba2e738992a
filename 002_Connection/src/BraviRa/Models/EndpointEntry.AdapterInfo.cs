namespace BrireTo.SDK.BraviRa.Models
{
    public partial class EndpointEntry
    {
        /// <summary>
        /// The port a swept address is probed on (the meters' HTTP port)
        /// </summary>
        public static ushort DefaultPort { get; set; } = 80;

        /// <summary>
        /// The adapter the address was swept from
        /// </summary>
        public string adapterName;
        public int interfaceId;
        public string ipAddrStr;
        public long mac;
        public bool valid = true;
        public bool staticIP;

        /// <summary>
        /// An address of an adapter's subnet
        /// </summary>
        public EndpointEntry(string adapterName, int interfaceId, string ipAddress)
            : this(ipAddress, DefaultPort)
        {
            this.adapterName = adapterName;
            this.interfaceId = interfaceId;
            ipAddrStr = ipAddress;
        }

        public bool Equals(EndpointEntry other) => other != null && _host == other._host && _port == other._port && _secure == other._secure;

        public override bool Equals(object obj) => Equals(obj as EndpointEntry);

        public override int GetHashCode() => (_host, _port, _secure).GetHashCode();
    }
}
