using System;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Container for returning RAW data from a WebService. The result from the REST service is dumped
    /// into the Data member and returned. Consumers can then do what they wish with it.
    /// </summary>
    public partial class RawResponse : QueryResponse
    {
        internal byte[] _responseRaw;
        bool _isDisposed;

        /// <summary>
        /// Return data from the REST service as raw bytes
        /// </summary>
        public byte[] Data { set { _responseRaw = value; } }

        /// <summary>
        /// Implementation of IDisposable
        /// </summary>
        public override bool IsDisposed
        {
            set
            {
                _isDisposed = value;
                base.IsDisposed = value;
            }
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
