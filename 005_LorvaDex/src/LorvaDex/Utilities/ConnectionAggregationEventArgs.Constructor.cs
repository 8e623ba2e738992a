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
        }

        /// <summary>
        /// The connection that changed
        /// </summary>
        public IWelnoVo Connection => _newConnection;
    }
}
