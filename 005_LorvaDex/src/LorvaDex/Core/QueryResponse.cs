using BrireTo.SDK.LorvaDex.Interface;
using System;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Wrapper for a query in a web service so there is a consistent design interface sent back to
    /// the callers.
    /// </summary>
    public class QueryResponse : IQueryResponse, IDisposable
    {
        bool _success;
        LDError _error;
        string _errorMsg;
        bool _isDisposed;

        /// <summary>
        /// Indicates whether the service call completed normally
        /// </summary>
        public bool Success { get { return _success; } set { _success = value; } }

        /// <summary>
        /// Error enum indicating what happened
        /// </summary>
        public LDError Error { get { return _error; } set { _error = value; } }

        /// <summary>
        /// Error message detailing what happened
        /// </summary>
        public string ErrorMsg { get { return _errorMsg; } set { _errorMsg = value; } }

        public QueryResponse()
        { }

        /// <summary>
        /// Implementation of IDisposable
        /// </summary>
        public virtual bool IsDisposed { set { _isDisposed = value; } }
        protected virtual void Dispose(bool disposing) {}
        public void Dispose()
        {
            Dispose(true);
        }
    }
}
