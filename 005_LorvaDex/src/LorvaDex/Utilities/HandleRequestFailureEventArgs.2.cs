using System;
using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class HandleRequestFailureEventArgs
    {
        public HandleRequestFailureEventArgs(ErrorCode errorCode, string errorStr, Uri source, bool httpInfo, Exception ex)
        {
            ErrorCode = errorCode;
            ErrorStr = errorStr;
            Source = source;
            HttpInfo = httpInfo;
            Ex = ex;
        }

        public ErrorCode ErrorCode { get; }
        public string ErrorStr { get; }
        public Uri Source { get; }
        public bool HttpInfo { get; }
        public Exception Ex { get; }

        /// <summary>
        /// Set by a handler to stop the request: it then throws Ex
        /// </summary>
        public bool Cancel { get; set; }
    }
}
