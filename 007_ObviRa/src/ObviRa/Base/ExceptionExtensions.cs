using System;
using Splat;

namespace BrireTo.SDK.ObviRa.Base
{
    public static class ExceptionExtensions
    {
        /// <summary>Writes the exception to the log.</summary>
        public static void Trace(this Exception exception) => LogHost.Default.Error(exception, exception.Message);

        /// <summary>Writes the exception a command (source) threw to the log.</summary>
        public static void Handle(this Exception exception, string source) => LogHost.Default.Error(exception, $"{source}: {exception.Message}");
    }
}
