using System;
using Splat;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>The program's log, for the view models.</summary>
    public class LogService
    {
        public static LogService Current { get; } = new LogService();

        /// <summary>Writes an exception to the log, with message, or the exception's own.</summary>
        public void Log(string message, Exception exception) => LogHost.Default.Error(exception, message ?? exception.Message);
    }
}
