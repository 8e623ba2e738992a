using System.Diagnostics;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Writes connection events to the debug output.
    /// </summary>
    public static class DebugLog
    {
        public static void Message(string description, object device, IConnection conn, string detail)
        {
            Debug.WriteLine($"{description}: {device} {conn?.SerialNumber} ({conn?.ConnectionType}) {detail}");
        }
    }
}
