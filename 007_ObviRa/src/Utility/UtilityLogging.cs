using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.Utility
{
    /// <summary>
    /// Debug lines of the SDK's utilities, written to the general log.
    /// </summary>
    public static class UtilityLogging
    {
        public static void DBG_LPCWSTR(string text)
        {
            LogFileStd.WriteLog(text, LogType.GeneralLog, LogLevel.DebugLow);
        }
    }
}
