using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Args for Add or modify Connection event
    /// </summary>
    public struct AddModifyConnParams
    {
        /// <summary>
        /// is a user-supplied string that identifies a connection.
        /// </summary>
        public string nickName;

        /// <summary>
        /// is a meter type.
        /// </summary>
        public MeterType type;

        /// <summary>
        /// is a meter serial number, which uniquely identifies a meter within ConnectionsServer and Sfi.
        /// </summary>
        public string serial;

        /// <summary>
        /// is a host name of a connection currently being modified.
        /// </summary>
        public string oldHost;

        /// <summary>
        /// is a port of a connection currently being modified
        /// </summary>
        public ushort oldPort;

        /// <summary>
        /// is a new host name of a connection for which the AddModidyConnection message is called.
        /// </summary>
        public string newHost;

        /// <summary>
        /// is a new port.
        /// </summary>
        public ushort newPort;

        /// <summary>
        /// Use SSL when communicating with this meter
        /// </summary>
        public bool useSecure;

        /// <summary>
        /// Use the default port instead of the one specified
        /// </summary>
        public bool useDefaultPort;

        /// <summary>
        /// IP Address is known and do not use MDS
        /// </summary>
        public bool fixedSite;

        /// <summary>
        /// The stored password used to authenticate this connection's communication with the meter server.
        /// </summary>
        public string password;
    } // End struct AddModifyConnParams
}
