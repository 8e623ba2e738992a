using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.LorvaDex.Logging
{
    /// <summary>The app's log entry point: a line written to the general log.</summary>
    public static class Log
    {
        public static void WriteLine(string text)
        {
            LogFileStd.WriteLog(text, LogType.GeneralLog);
        }
    }
}
