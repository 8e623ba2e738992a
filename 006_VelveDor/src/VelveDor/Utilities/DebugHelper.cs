using System;
using System.Diagnostics;

namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>Debug output whose text is only built when a debugger listens.</summary>
    public static class DebugHelper
    {
        /// <summary>Without the stack trace.</summary>
        public const bool NoSp = false;

        /// <summary>Writes the message (and the stack trace when withStack) to the debug output.</summary>
        public static void DoFancyDebug(Func<string> message, bool withStack)
        {
            if (!Debugger.IsAttached)
                return;
            Debug.WriteLine(message());
            if (withStack)
                Debug.WriteLine(Environment.StackTrace);
        }
    }
}
