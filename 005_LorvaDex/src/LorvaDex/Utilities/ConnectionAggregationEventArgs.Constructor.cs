using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class ConnectionAggregationEventArgs
    {
        public ConnectionAggregationEventArgs(IConnection conn, IEnumerable<IConnection> connections)
        {
            _id = conn?.Id ?? 0;
            _newConnection = conn;
        }

        /// <summary>
        /// The connection that changed
        /// </summary>
        public IConnection Connection => _newConnection;
    }
}
