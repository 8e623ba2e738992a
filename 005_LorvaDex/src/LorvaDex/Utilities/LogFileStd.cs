/*
 * A static logger that appends lines to one file per log type and per UTC day, in the directory of
 * the configured path, and can echo every line to the console. Each public Write method wraps its
 * text in a lambda with a timestamp and hands it, with a LogType, to BaseWriteLog. That lambda,
 * and any message function the caller supplies, runs only when an output is configured. Writes of
 * one type are serialized by a lock object created on first use. Setting FilePath deletes
 * Exceptions and LDBLE files created 30 or more days earlier.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Extension;
using BrireTo.SDK.LorvaDex.Interface;


#region Logging
namespace BrireTo.SDK.LorvaDex.Utilities
{
    public static class LogFileStd
    {
        /// <summary>
        /// Fetched once at type initialization and exposed through Options.
        /// </summary>
        static IPersistenceManager _options = PersistenceManagerProvider.SettingsOnly;

        public static IPersistenceManager Options => _options;

        #region Preferences
        /// <summary>
        /// Two-digit year, 24-hour clock and milliseconds.
        /// </summary>
        const string LOG_DATE_TIME_STAMP_FORMAT = "yy-MM-dd HH:mm:ss.fff";

        /// <summary>
        /// Holds lock objects per log type. It is a plain Dictionary, so it is read and changed
        /// only under the shared lock in BaseWriteLog.
        /// </summary>
        static Dictionary<LogType, object> _mutexes = null;
        #endregion

        #region Local Fields

        /// <summary>
        /// Computed once, giving "[pid:1234]" for process 1234, and put in front of every line to
        /// tag it with this process's id.
        /// </summary>
        static string _procPrefix = "[pid:" + Process.GetCurrentProcess().Id.ToString() + "]";

        #endregion Local Fields

        #region Settings
        // Default the log level to critical.
        static bool _writeAllLoggingToConsole = false;
        public static bool WriteAllLoggingToConsole { set => _writeAllLoggingToConsole = value; }
        static LogLevel _logLevel = LogLevel.Critical;

        /// <summary>
        /// This will be the session level over ride.
        /// </summary>
        public static LogLevel LoggingLevel { set => _logLevel = value; }

        #endregion

        /// <summary>
        /// Things to do on static construct.
        /// </summary>
        static LogFileStd()
        {
            PurgeOldLogs();
        }

        /// <summary>
        /// Logging may be set to record for a long time, if that is the case rather then use a fresh instance
        /// on every log operation. We will "Purge" the log files as needed. This is one option, but can be improved.
        /// </summary>
        private static void PurgeOldLogs()
        {
            // Does nothing until a path is set, and nothing while that path's directory is
            // missing.
            if (_logFilePath != null && new FileInfo(_logFilePath).Directory.Exists)
            {
                DirectoryInfo d = new FileInfo(_logFilePath).Directory;
                // The patterns match the names BaseWriteLog writes: type, then dash, then date. At
                // the 30-day cutoff, a file created 31 days ago is deleted and one created 29 days
                // ago is kept. Other log types are not purged here.
                new[] { LogType.Exceptions, LogType.LDBLE }.SelectMany(lT => d.GetFiles($"{lT}-*.log"))
                    .Where(fI => fI.CreationTimeUtc <= DateTime.UtcNow.AddDays(-30)).ForEach(fi => fi.Delete());
            }
        }

        static string _logFilePath;
        /// <summary>
        /// Setting a path purges at once. A null path turns file output off, leaving console output
        /// only when that is enabled.
        /// </summary>
        public static string FilePath { set { _logFilePath = value; PurgeOldLogs(); } }

        /// <summary>
        /// Write Log
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="type"></param>
        public static void WriteLog(string entry, LogType type = LogType.GeneralLog, LogLevel logLevel = LogLevel.Critical)
        {
            // Stamped in UTC, with the level in brackets such as [Critical] and GeneralLog as the
            // default type. The level is written into the line but never compared against
            // anything.
            BaseWriteLog(type, () => string.Format("{0:" + LOG_DATE_TIME_STAMP_FORMAT + "}, [{1}] -  {2}", DateTime.UtcNow, logLevel.ToString(), entry));
        }

        /// <summary>
        /// entry is invoked only inside BaseWriteLog, after the check for a configured output, so
        /// building a costly message costs nothing when logging is off.
        /// </summary>
        public static void WriteLog(Func<string> entry, LogType type = LogType.GeneralLog, LogLevel logLevel = LogLevel.Critical)
        {

            BaseWriteLog(type, () => string.Format("{0:" + LOG_DATE_TIME_STAMP_FORMAT + "}, [{1}] -  {2}", DateTime.UtcNow, logLevel.ToString(), entry()));
        }


        /// <summary>
        /// WriteExceptionLog
        /// </summary>
        /// <param name="entry"></param>
        public static void WriteLog(string entry, string excMsg)
        {
            // Goes to the Exceptions log in local time, with excMsg on the next line after CR LF
            // and a space.
            BaseWriteLog(LogType.Exceptions, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry}\r\n {excMsg}");
        }

        public static void WriteLog(Func<string> entry, string excMsg)
        {
            BaseWriteLog(LogType.Exceptions, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry()}\r\n {excMsg}");
        }

        public static void WriteLog(string entry)
        {
            // WriteLog("text") binds here and not to the overload with defaults, because C#
            // prefers a candidate that leaves no optional parameter to default. Such calls
            // therefore go to the Exceptions log.
            BaseWriteLog(LogType.Exceptions, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry}");
        }

        public static void WriteLog(Func<string> entry)
        {
            BaseWriteLog(LogType.Exceptions, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry()}");
        }

        /// <summary>
        /// Write Upgrade Log
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="serNum"></param>
        public static void WriteUpgradeLog(string entry, string serNum = "")
        {
            // Stamped in local time; with the default empty serial number the line shows a bare
            // SN:.
            BaseWriteLog(LogType.UpgradeLog, () => string.Format("{0:" + LOG_DATE_TIME_STAMP_FORMAT + "},  SN:{1}  - {2}", DateTime.Now, serNum, entry));
        }

        /// <summary>
        /// WriteConnectionsLog
        /// </summary>
        /// <param name="entry"></param>
        public static void WriteConnectionsLog(string entry)
        {
            // This writer and the remaining typed writers share one layout in local time and
            // differ only in the target LogType.
            BaseWriteLog(LogType.Connections, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry}");
        }

        /// <summary>
        /// WriteConnectionsLog
        /// </summary>
        /// <param name="entry"></param>
        public static void WriteConnectionsLog(Func<string> entry)
        {
            BaseWriteLog(LogType.Connections, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry()}");
        }

        /// <summary>
        /// Write audio export Log
        /// </summary>
        /// <param name="entry"></param>
        public static void WriteAudioExportLog(string entry)
        {
            BaseWriteLog(LogType.AudioSegExport, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry}");
        }

        /// <summary>
        /// Write audio export Log
        /// </summary>
        /// <param name="entry"></param>
        public static void WriteAudioExportLog(Func<string> entry)
        {
            BaseWriteLog(LogType.AudioSegExport, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry()}");
        }

        /// <summary>
        /// WriteFileExportLog
        /// </summary>
        /// <param name="entry"></param>
        public static void WriteFileExportLog(string entry)
        {
            BaseWriteLog(LogType.FileExport, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry}");
        }

        /// <summary>
        /// WriteFileExportLog
        /// </summary>
        /// <param name="entry"></param>
        public static void WriteFileExportLog(Func<string> entry)
        {
            BaseWriteLog(LogType.FileExport, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry()}");
        }

        public static void WriteCommandLineLog(string entry)
        {
            BaseWriteLog(LogType.CommandLine, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry}");
        }

        public static void WriteCommandLineLog(Func<string> entry)
        {
            BaseWriteLog(LogType.CommandLine, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry()}");
        }

        /// <summary>
        /// WriteMarineMammalsLog
        /// </summary>
        /// <param name="entry"></param>
        public static void WriteMarineMammalsLog(string entry)
        {
            BaseWriteLog(LogType.MarineMammals, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry}");
        }

        /// <summary>
        /// WriteMarineMammalsLog
        /// </summary>
        /// <param name="entry"></param>
        public static void WriteMarineMammalsLog(Func<string> entry)
        {
            BaseWriteLog(LogType.MarineMammals, () => $"{DateTime.Now.ToString(LOG_DATE_TIME_STAMP_FORMAT)},  - {entry()}");
        }

        private static void BaseWriteLog(LogType logType, Func<string> entry)
        {
            // With neither a file nor console output configured, this returns before entry runs.
            if (_logFilePath == null && !_writeAllLoggingToConsole)
                return;

            object gate;
            // Serializes creation of the map and its gates, so two threads never make different
            // gates for one type.
            lock (LOG_DATE_TIME_STAMP_FORMAT)
            {
                if (_mutexes == null)
                    _mutexes = new Dictionary<LogType, object>();
                if (!_mutexes.TryGetValue(logType, out gate))
                    _mutexes[logType] = gate = new object();
            }

            // Built outside every lock, so message work does not block other writers.
            var line = _procPrefix + " " + entry();
            if (_writeAllLoggingToConsole)
                Console.WriteLine(line);
            // Console-only mode stops here.
            if (_logFilePath == null)
                return;

            // one file per log type and day, beside the configured log file
            var dir = new FileInfo(_logFilePath).Directory;
            // Writers of the same type in this process take turns. Different types use separate
            // gates and separate files, so they proceed in parallel.
            lock (gate)
            {
                // A no-op if the directory exists; it recreates the directory if it was removed
                // after the path was set.
                dir.Create();
                // The file name uses the UTC date, as in Connections-yyyy-MM-dd.log, so files roll
                // over at UTC midnight even where lines carry local time. Each call opens, appends
                // to and closes the file.
                File.AppendAllText(Path.Combine(dir.FullName, $"{logType}-{DateTime.UtcNow:yyyy-MM-dd}.log"), line + Environment.NewLine);
            }
        }
    }
}
#endregion
