/*
 * Event data for a failed HTTP request: the query string, the request body bytes, the
 * HttpResponseMessage, the cancellation token, and a Retry flag. Each is a write-only property
 * over a private field.
 */
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class HandleRequestFailureEventArgs : EventArgs
    {
        private string _query;
        private byte[] _payload;
        private HttpResponseMessage _response;
        private CancellationToken _cancelationToken;
        private bool _retry;

        public string Query { [MethodImpl(MethodImplOptions.NoInlining)] set => _query = value; }
        public byte[] Payload { [MethodImpl(MethodImplOptions.NoInlining)] set => _payload = value; }
        public HttpResponseMessage Response { [MethodImpl(MethodImplOptions.NoInlining)] set => _response = value; }
        public CancellationToken CancelationToken { [MethodImpl(MethodImplOptions.NoInlining)] set => _cancelationToken = value; }
        /// <summary>
        /// Retry stays false until a handler sets it.
        /// </summary>
        public bool Retry { [MethodImpl(MethodImplOptions.NoInlining)] set => _retry = value; }
    }
}
