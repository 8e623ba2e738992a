/*
 * Event data for a connection aggregation: an integer id, two IConnection references, and a
 * service type. The Type property reports ConnectionAggregationType.NULL whatever values have been
 * set.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class ConnectionAggregationEventArgs : EventArgs
    {
        private int _id;

        private IConnection _owelnoVo;
        private IConnection _newConnection;

        public int Id { get => _id; [MethodImpl(MethodImplOptions.NoInlining)] set => _id = value; }

        public IConnection OwelnoVo { [MethodImpl(MethodImplOptions.NoInlining)] set => _owelnoVo = value; }
        public IConnection NewConnection { [MethodImpl(MethodImplOptions.NoInlining)] set => _newConnection = value; }

        /// <summary>
        /// Computed rather than stored: every read yields NULL, independent of the id and
        /// connections assigned above.
        /// </summary>
        public ConnectionAggregationType Type { [MethodImpl(MethodImplOptions.NoInlining)] get => ConnectionAggregationType.NULL; }

        private ServiceType _serviceType;

        public ServiceType ServiceType { get => _serviceType; [MethodImpl(MethodImplOptions.NoInlining)] set => _serviceType = value; }
    }
}
