namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Log Level enumerator.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Log Level Off.
        /// </summary>
        Off = 0,

        /// <summary>
        /// Log Level Always.
        /// </summary>
        Always = 1,

        /// <summary>
        /// Log Level Critical.
        /// </summary>
        Critical = 2,

        /// <summary>
        /// Log Level Error.
        /// </summary>
        Error = 3,

        /// <summary>
        /// Log Level Warning.
        /// </summary>
        Warning = 4,

        /// <summary>
        /// Log Level Info.
        /// </summary>
        Info = 5,

        /// <summary>
        /// Log Level DepugLow.
        /// </summary>
        DebugLow = 6,

        /// <summary>
        /// Log Level DepugMedium.
        /// </summary>
        DebugMedium = 7,

        /// <summary>
        /// Log Level DepugHigh.
        /// </summary>
        DebugHigh = 8,

        /// <summary>
        /// Log Level All.
        /// </summary>
        All = 9
    }

    /// <summary>
    /// Log types.
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// log type None.
        /// </summary>
        None = 0,

        /// <summary>
        /// log type GeneralLog.
        /// </summary>
        GeneralLog = 1,

        /// <summary>
        /// log type ConnCommG4.
        /// </summary>
        ConnCommG4 = 2,

        /// <summary>
        /// log type ConnCommServer.
        /// </summary>
        ConnCommServer = 3,

        /// <summary>
        /// log type ConnServInitLog.
        /// </summary>
        ConnServInitLog = 4,

        /// <summary>
        /// log type JobMgr.
        /// </summary>
        JobMgr = 5,

        /// <summary>
        /// log type Monitors.
        /// </summary>
        Monitors = 6,

        /// <summary>
        /// log type Ble.
        /// </summary>
        Ble = 7,

        /// <summary>
        /// log type ResourceLog.
        /// </summary>
        ResourceLog = 8,

        /// <summary>
        /// log type Marinemammals.
        /// </summary>
        Marinemammals = 9,

        /// <summary>
        /// log type LogFile.
        /// </summary>
        LogFile = 10,

        /// <summary>
        /// log type Autodownload.
        /// </summary>
        Autodownload = 11,

        /// <summary>
        /// log type AutomationService.
        /// </summary>
        AutomationService = 12,

        /// <summary>
        /// log type UpgradeLog.
        /// </summary>
        UpgradeLog = 13,

        /// <summary>
        /// log type ConnectionsLog.
        /// </summary>
        ConnectionsLog = 14,

        /// <summary>
        /// log type CommandLineLog.
        /// </summary>
        CommandLineLog = 15,

        /// <summary>
        /// log type FileExportLog.
        /// </summary>
        FileExportLog = 16,

        /// <summary>
        /// log type FileIndexing.
        /// </summary>
        FileIndexing = 17,

        /// <summary>
        /// log type AudioExportLog.
        /// </summary>
        AudioExportLog = 18,

        /// <summary>
        /// log type ConnectionServerIO .
        /// </summary>
        ConnectionServerIO = 19,

        /// <summary>
        /// log type ConnCommAutomationService.
        /// </summary>
        ConnCommAutomationService = 20,

        /// <summary>
        /// log type FinalizeInstall.
        /// </summary>
        FinalizeInstall = 21,

        /// <summary>
        /// log type MeterComm.
        /// </summary>
        MeterComm = 22,
        Exceptions = 23,

        /// <summary>
        /// log type DEBUGONLY: written to the debug output only.
        /// </summary>
        DEBUGONLY = 0x800,
        Connections = ConnectionsLog,
        AudioSegExport = AudioExportLog,
        FileExport = FileExportLog,
        CommandLine = CommandLineLog,
        MarineMammals = Marinemammals,
        LDBLE = Ble,
        Error = 0x100,
        Verbose = 0x200,
        Raw = 0x400,
        DEFAULT = Error,

        /// <summary>
        /// log type Setup: a meter recording its setup.
        /// </summary>
        Setup = 24
    } // End enum LogType
}
