using System;

using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// Connection event arguments.
    /// </summary>
    public partial class ConnectionEventArgs : EventArgs
    {
        /// <summary>
        /// The connection.
        /// </summary>
        private IConnection _conn = null;

        /// <summary>
        /// The state.
        /// </summary>
        private readonly ConnectionState _state = ConnectionState.Uninitialized;

        /// <summary>
        /// Gets the connection.
        /// </summary>
        /// <value>The connection.</value>
        public IConnection Connection { get => _conn; set => _conn = value; }

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>The state.</value>
        public ConnectionState State { get => _state; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrireTo.SDK.BraviRa.Utilities.ConnectionEventArgs"/> class.
        /// </summary>
        /// <param name="conn">Connection.</param>
        /// <param name="state">State.</param>
        public ConnectionEventArgs(IConnection conn, ConnectionState state)
            => (_conn, _state) = (conn, state);
    }
}
