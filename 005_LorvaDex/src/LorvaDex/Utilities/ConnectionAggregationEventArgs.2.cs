using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class ConnectionAggregationEventArgs
    {
        public ConnectionAggregationEventArgs(IWelnoVo conn, IEnumerable<IWelnoVo> connections)
        {
            _id = conn?.Id ?? 0;
            _newConnection = conn;
            Connections = connections;
        }

        /// <summary>
        /// The connection that changed
        /// </summary>
        public IWelnoVo Connection => _newConnection;

        /// <summary>
        /// The active connection of each meter, after the change
        /// </summary>
        public IEnumerable<IWelnoVo> Connections { get; }
    }
}
