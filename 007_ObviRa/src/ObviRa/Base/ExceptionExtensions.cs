using System;
using Splat;

namespace BrireTo.SDK.ObviRa.Base
{
    public static class ExceptionExtensions
    {
        /// <summary>Writes the exception to the log.</summary>
        public static void Trace(this Exception exception) => LogHost.Default.Error(exception, exception.Message);
    }
}
