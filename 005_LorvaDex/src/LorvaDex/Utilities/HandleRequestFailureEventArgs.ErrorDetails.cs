using System;
using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class HandleRequestFailureEventArgs
    {
        public HandleRequestFailureEventArgs(ErrorCode errorCode, string errorStr, Uri source, bool httpInfo, Exception ex)
        {
            ErrorStr = errorStr;
            Ex = ex;
        }

        public string ErrorStr { get; }
        public Exception Ex { get; }

        /// <summary>
        /// Set by a handler to stop the request: it then throws Ex
        /// </summary>
        public bool Cancel { get; set; }
    }
}
