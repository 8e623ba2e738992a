using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /*===================================
    * Enumerations
    *==================================*/
    /// <seealso cref="XmlDotNetRemoteSHORT"/>
    public enum ControlCode : ushort
    {
        CmdNoOp = 0x0000,
        CmdReset = 0x0001,
        CmdReconfigure = 0x0002,
        CmdEnable = 0x0009,
        CmdDisable = 0x000A,
        CmdRun = 0x0100,
        CmdStop = 0x0101,
        CmdTrigger = 0x0102,
        CmdUnused1 = 0x0103,
        CmdLoadTeds = 0x0104,
        CmdTest = 0x0105,
        CmdDataLatch = 0x0106,
        CmdDataArchiveStore = 0x0107,
        CmdSetupFileStoreOld = 0x0108,
        CmdSetupFileDelete = 0x0109,
        CmdSetupFilenameSet = 0x010A,
        CmdEaOn = 0x010B,                   // engineering acoustics settings on
        CmdEaOff = 0x010C,                  // engineering acoustics settings off
        CmdCalCheckInit = 0x010D,           // initialize cal-check (sound cal)
        CmdCalCheckEnd = 0x010E,             // end cal-check (sound cal)
        CmdCalCheckSetStdLevel = 0x010F,    // cal-check method = slm cal v2.0
        CmdSetupFileRename = 0x0110,
        CmdSetupFileMakeActive = 0x0111,
        CmdSetupFileCreateDefault = 0x0112,
        CmdPrint = 0x0113,                  // print current measurement data
        CmdPause = 0x0114,                  // trigger OBA testing
        CmdDataArchiveOpen = 0x0115,
        CmdDataArchiveClose = 0x0116,
        CmdCalibrate = 0x0117,		// CalInit	CalApply	CalAbort
        CmdCheckCalibration = 0x0118, //CalCheckInit	CalCheckEnd1	CalCheckEnd2	CalCheckAbort
        CmdDataArchiveRename = 0x0119,
        CmdDataArchiveDelete = 0x011A,
        CmdDataArchiveCopy = 0x011B,
        CmdDataArchiveMove = 0x011C,
        CmdDataArchiveCopyAll = 0x011D,
        CmdDataArchiveMoveAll = 0x011E,
        CmdDataArchiveDisposition = 0x011F,
        CmdLoadMeasSettingsFromFile = 0x0120,
        CmdFileAverageCreate = 0x0121,		// Create an average result file from the recorded data
        CmdFileAverageContinue = 0x0122,		// Append to an existing average result file
        CmdSyncTimeToGps = 0x0123,
        CmdDataArchiveListDelete = 0x0124,
        CmdRecordAudio = 0x0125,
        CmdEmailSendTest = 0x0127,
        CmdCloadSendFile = 0x012C,
        CmdCloadSendAllFiles = 0x012D,
        CmdCloadTestConnection = 0x012E,
        CmdStaticIpApply = 0x012F,
        CmdSetupFileSaveAs = 0x0130,
        CmdSetupFileStore = 0x0131,
        CmdEmailClearQueue = 0x0132,
        CmdCloudClearQueue = 0x0133,
        CmdInitialize = 0x0202, // V1.11
        CmdWake = 0x0203, // V1.11
        CmdSleep = 0x0204, // V1.11
        CmdUploadROMFile = 0x0205, // V2.7 -- Send the specified file as a zipped system image
        CmdDeleteROMFile = 0x0206,// V2.7 -- Delete a file from the system image ROM
        CmdUpgradeROM = 0x0207,// V2.7 -- Attempt a firmware upgrade from the system image files on the ROM drive C:/
        CmdReboot831IntEt = 0x0208,// V2.7 -- reboot algorithm 
        CmdUploadSbcDaemonFile = 0x0209, // Send the specified file to the specified path
        CmdDeleteSbcDaemonFile = 0x020a,
        CmdupgradeSbcDaemon = 0x020b,
        CmdMeterShutdown = 0x020c, // SBC entering 'halt' state
        CmdKeepBacklightAlive = 0x020d, // Sent regularly while SLM app's sleep timer has not expired yet -- lets the sbc keep the backlight powered
        CmdKeepAlive = 0x020e, // Sent regularly
        CmdBackErase = 0x02EF, // V2.3
        CmdFftGraphZoom = 0x0320, // V2.5 -- uses ControlParam.FftZoomIn and ControlParam.FftZoomOut
        CmdAudCalMeasSet = 0x032A, // V2.5 -- Id changed to change which audcal measurement the app is current on
        CmdAudCalLockFreq = 0x032B, // V2.5 -- Used to toggle whether the frequency for the current audcal measurement should be moved on approval or disapproval
        CmdCheckFileSystem = 0x03E8,// V2.5.1 -- Used to check the conditions of the monkie and send that data out to the web server
        CmdFormatFileSystem = 0x03E9,// V2.5.1 -- Used to format file system based on what is recommended. See CmdFormatFileSystem in control.h

        CmdWiFiSetAccessPoint = 0x4B0, // V2.9.16
        CmdWiFiSetStation = 0x4B1, // V2.9.16
        CmdWiFiDeleteNetwork = 0x4B2, // V2.9.16
        CmdWiFiAddNetwork = 0x4B3, // V2.9.16
        CmdWiFiRefresh = 0x4B4, // V2.9.16
        CmdWiFiConnectToNetwork = 0x4B5, // V2.9.16

        CmdVcxoStep = 0x807D,
        CmdSetTHMarkers = 0x8070,
        CmdTestModeDisable = 0x807E,// /// uploader/calibration tern off test mode
        CmdTestModeEnable = 0x807F,// /// sbc/831A calibration commands
        CmdSaveCalibration = 0x8080,// /// sbc/831A calibration commands
        CmdTogglePresent = 0x8084,// /// sbc/831A calibration commands
        CmdPrm2103SNWrite = 0x8085,// /// uploader writing to eeprom
        CmdFlashToRam = 0x80A0,// /// uploader
        CmdRamToFlash = 0x81A1,// /// uploader
        CmdInvalidateRam = 0x82A2,// /// uploader
        CmdExitLoader = 0x83A2,// /// uploader
        CmdReboot = 0x83A3,// /// uploader (and sbc)
        CmdEraseFlash = 0x9454,// /// uploader
        CmdRamToFlashStatus = 0x81A2,// /// Uploader and SBC

        CmdFormat = 0x9110,// /// sbc single file format, delete, rename, settings change
        CmdRecall = 0x9111,// /// sbc single file format, delete, rename, settings change
        CmdDelete = 0x9112,// /// sbc single file format, delete, rename, settings change
        CmdRename = 0x9113,// /// sbc single file format, delete, rename, settings change
        CmdLatchSettings = 0x9114,// /// sbc single file format, delete, rename, settings change
        CmdDataArchiveDeleteAll = 0x9115,// /// sbc single file format, delete, rename, settings change
        CmdFormat831BySbc = 0x9116,// /// sbc single file format, delete, rename, settings change
        CmdFlagSettingsChanged = 0x9117,// /// Notifies the applet of settings changes from the dosimeter page
        CmdRestoreDefaultsMode = 0x9118,// /// Notifies the applet of settings changes from factory defaults. Changes the applet state, but does not save it to memory
        CmdRestoreDefaults = 0x9119,// /// Notifies the applet of settings changes from factory defaults.


        CmdKey = 0xAA00,
        CmdLastKey = 0xAAFF,
    }

    public enum ControlParam
    {
        Default = 0,
        RebootNormal = 0, // CmdReboot831IntEt
        RebootRecovery = 121, // CmdReboot831IntEt

        PrintSummary = 0,       // CmdPrint
        PrintScreen = 1,        // CmdPrint
        PrintCalibration = 2,   // CmdPrint
        PrintEnforcement = 3,   // CmdPrint

        CalStart = 1,   // CmdCalibrate
        CalApply = 2,   // CmdCalibrate
        CalAbort = 3,   // CmdCalibrate

        CalCheckStart = 1,  // CmdCheckCalibration
        CalCheckEnd1 = 2,   // CmdCheckCalibration
        CalCheckEnd2 = 3,   // CmdCheckCalibration
        CalCheckAbort = 4,  // CmdCheckCalibration

        StopRecording = 0,
        StartRecording = 1, // CmdDataLatch

        ClearRequest = 0,	// CmdDataArchiveDisposition
        NoRequest = 0,      // CmdDataArchiveDisposition

        RefreshSettings = 1,    // CmdDataArchiveDisposition
        RefreshSetupFiles = 2,  // CmdDataArchiveDisposition
        RefreshDataFiles = 3,   // CmdDataArchiveDisposition
        ResetCurrentData = 4,   // CmdDataArchiveDisposition

        FftZoomIn = 0,	// CmdFftGraphZoom
        FftZoomOut = 1,	// CmdFftGraphZoom

        AudCalNoActiveMeas = -1,	// CmdCalibrate		CmdCheckCalibration
        AudCalFrequencyAccuracy = 0,	// V2.5. STEP 1. CmdCalibrate		CmdCheckCalibration
        AudCalTHD = 1,	// V2.5. STEP 2. CmdCalibrate		CmdCheckCalibration
        AudCalLinearity = 2,	// V2.5. STEP 3. CmdCalibrate		CmdCheckCalibration
        AudCalFlatness = 3,	// V2.5. STEP 4. CmdCalibrate		CmdCheckCalibration
        AudCalFM = 4,	// V2.5. STEP 5. CmdCalibrate		CmdCheckCalibration
        AudCalPulseCal = 5,	// V2.5. STEP 6. CmdCalibrate		CmdCheckCalibration
        AudCalHearingLevel = 6,	// V2.5. STEP 7. CmdCalibrate		CmdCheckCalibration
        AudCalCrossTalk = 7,	// V2.5. STEP 8. CmdCalibrate		CmdCheckCalibration

        VcxoWriteEnable = 100,	// CmdVcxoStep
    }

    [Serializable]
    public unsafe struct DailyNoise_t
    {
        public fixed float HNL[24];
        public float Time;
        public fixed float TimeHr[24];
        public float Lden_Day;
        public float T_Lden_Day;
        public float Lden_Eve;
        public float T_Lden_Eve;
        public float Lden_Night;
        public float T_Lden_Night;
        public float Ldn_Day;
        public float T_Ldn_Day;
        public float Ldn_Night;
        public float T_Ldn_Night;
    }

    public enum DailyStore
    {
        Never = 0,
        OnePerDay,
        TwoPerDay,
        FourPerDay,
        SixPerDay,
        EightPerDay,
        TwelvePerDay,
        TwentyFourPerDay
    }

    /// <summary>
    /// Definitions of the structure contents.
    /// usage field [xxxxxx x1xx xx1x xx11]
    /// </summary>
    /// <remarks>Contains large static arrays and should be marshalled accordingly</remarks>
    public struct DataFileHeader_t
    {
        public int length;				        // of this header, for verification
        public int ver;					        // version no. Must be 1
        public uint IDtag;				        // For verification purposes, e.g. 'OSLM'
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string serialnum;		        // 'demo_only'
        public uint began;				        // datenum_t (UTC)
        public uint ended;				        // datenum_t (UTC)
        public float runtime;			        // seconds

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string name;				        // Filename (without '.ld'), NULL terminated
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string title;			        // A (hopefully) descriptive string, NULL terminated.
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string model;			        // Marketing name for the instrument.
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string version;			        // Instrument firmware version.
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
        public string pad;				        // Even word boundary

        public uint options;			        // Instrument option flags
        public uint numlogs;			        // number of session logs available
        public uint firstlog;			        // offset of 1st session log from top of file
        public uint lastlog;			        // offset of last session log from top of file

        public uint numvoice;			        // number of voice recordings available
        public uint firstvoice;			        // offset of first voice recording
        public uint lastvoice;			        // offset of last voice recording

        public uint nummsmt;			        // number of data log records
        public uint firstmsmt;			        // offset of first data log record
        public uint lastmsmt;			        // offset of last data log record

        public uint numexcd;			        // number of event records
        public uint firstexcd;			        // offset of first data log record
        public uint lastexcd;			        // offset of last data log record

        public uint numtimehist;		        // reserved for future use
        public uint firsttimehist;		        //   "
        public uint lasttimehist;		        //   "

        public uint numaudio;			        // reserved for future use
        public uint firstaudio;			        //   "
        public uint lastaudio;			        //   "

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string longname;			        // Long Filename (without '.ld'), NULL terminated
    }

    public struct DataLimitsEDT_t
    {
        public int peak_point;
        public int ten_db_point;
    }

    /// <summary>
    /// For marshalling raw binary data from the Cearmasv2 executable
    /// </summary>
    [Serializable]
    public struct DataLimitsEdt_t
    {
        public uint peakPoint;   // measurement record of Peak Exchange
        public uint tendBPoint;  //  measurement record of 10dB Exchange
    }

    [Serializable]
    public struct DataLimits_t
    {
        public int startPoint;     // Measurement record of starting value
        public int twentydBPoint;  // measurement record of 20dB exchange
        public int thirtydBPoint;  // measurement record of 30dB exchange
        public int stopPoint;      // measurement record of ending value
    }

    /// <summary>
    /// The string IDs in Cearmasv2.exe are "DATE DDMMYYYY","DATE YYYYMMDD"
    /// </summary>
    public enum DateFormat
    {
        DDMMYYYY = 0,
        YYYYMMDD
    }

    /// <summary>
    /// The string IDs in Cearmasv2.exe are "DECIMAL", "COMMA"
    /// </summary>
    public enum DecimalFormat
    {
        Decimal = 0,
        Comma
    }

    public enum DetectorId : byte
    {
        Fast = 1,
        Slow,
        Impulse
    }

    public enum DetectorNdx : byte
    {
        Impulse = 0,
        Fast,
        Slow
    }

    /// <summary>
    /// Detector data w/ timestamp information
    /// </summary>
    /// <example>
    /// <para>HDLS-2230 (dosimeter) requires time at which the max value was reached for each detector</para>
    /// </example>
    [Serializable]
    public struct DetectorTs_t
    {
        public LevelTs_t peak;	/// measurements using the peak detector. All values are in the range 0..300
        public LevelTs_t impulse;	/// measurements using the impulse detector. All values are in the range 0..300
        public LevelTs_t fast;	/// measurements using the fast detector. All values are in the range 0..300
        public LevelTs_t slow;	/// measurements using the slow detector. All values are in the range 0..300
        public LevelTs_t linear; /// measurements using the linear detector. All values are in the range 0..300
    }

    /// <summary>
    /// All double precision values contained within.
    /// </summary>
    [Serializable]
    public struct Detector_t
    {
        public Level_t peak;	/// measurements using the peak detector. All values are in the range 0..300
        public Level_t impulse;	/// measurements using the impulse detector. All values are in the range 0..300
        public Level_t fast;	/// measurements using the fast detector. All values are in the range 0..300
        public Level_t slow;	/// measurements using the slow detector. All values are in the range 0..300
        public Level_t linear;	/// measurements using the linear detector. All values are in the range 0..300
    }

    /// <summary>
    /// The value for each enumeration is used as an index into an array of string identifiers. See the function
    /// "GetDeviceTypeString()" in Cearmasv2.exe.
    /// </summary>
    public enum DeviceType
    {
        SoundLevelMeter = 0,
        Slm = SoundLevelMeter,

        HumanVibrationMeter = 1,
        Hvm = HumanVibrationMeter,

        Dosimeter = 2,
        Spartan = Dosimeter
    }

    public enum Dose
    {
        Dose1 = 0,
        Dose2 = 1
    }

    [Serializable]
    public struct DoseCriteria_t
    {
        /// A string containing the instrument name (I think) in the binary. This variable is never read or set.
        public string doseName;
        /// true = Integration ignores data levels below threshold. false = Integration is performed on all levels.
        public bool threshEnable;
        /// <summary>
        /// <para>Repurposed "alignment" for use with the new, miniature dosimeter.</para>
        /// <para>0 = 3dB, 1 = 4dB, 2 = 5dB, 3 = 6dB</para>
        /// </summary>
        public byte exchRate;
        /// measurements below this level are ignored for OSHA dose computation.
        public float threshold;
        /// measurements above this level results in Dose_>100% for OSHA dose computation
        public float critLevel;
        /// <summary>
        ///  time (hrs) which exposure equals 100% dose for OSHA dose computation
        /// </summary>
        public float critDuration;
    }

    public enum DoseExchangeRate
    {
        Ex3dB = 0,
        Ex4dB,
        Ex5dB,
        Ex6dB,
    }

    [Serializable]
    public struct EnvPreampData_t
    {
        public float RHMax; // data type of measurement
        public float TempMax;
        public float DewMax;
        public float RHMin;
        public float TempMin;
        public float DewMin;
    }

    [Serializable]
    public struct EnvPreampInfoEx_t
    {
        public float RH;// data type
        public float Temp;
        public float Dew;
        public uint modelnum;
        public uint serialnum;
        public uint flags;
        public uint version;
    }

    [Serializable]
    public struct EnvPreampInfo_t
    {
        public float RH;// data type
        public float Temp;
        public float Dew;
        public uint modelnum;
        public uint serialnum;
        public uint flags;
    }

    [Flags]
    public enum ErrorFlags : uint
    {
        /// <summary>Initially assigned value.</summary>
        None = 0x00000000,

        FlashReadFailure = 0x00000001, // serious problem!
        FlashReadDismissed = 0x00000002,
        FileSystemCorrupt = 0x00000004, // serious problem!

        /// <summary>
        /// A serial number and instrument model do not map to each other.
        /// </summary>
        SerialNumberError = 0x02000000,

        /// <summary>
        /// The Silent Sentinel notification ("No SD Card") was raised.
        /// </summary>
        NoUserSDCard = 0x40000000,

        /// <summary>
        /// The Silent Sentinel notification ("No Sensor Connected) was raised.
        /// </summary>
        NoSensorConnected = 0x80000000,

        /// <summary>Seen in Cearmasv2.exe</summary>
        UpgradeStat3 = 0x04000000,

        /// <summary>Seen in Cearmasv2.exe</summary>
        UpgradeStat2 = 0x08000000,

        /// <summary>Seen in Cearmasv2.exe</summary>
        UpgradeStat1 = 0x10000000,

        /// <summary>
        /// Seen in Cearmasv2.exe, but the actual meaning is unknown. It may indicate whether the instrument
        /// being examined is the one that has been updated.
        /// </summary>
        UpgradeType = 0x20000000,

        /// <summary>
        /// Seen in Cearmasv2.exe, the exposed variable related to these enumerations is "gstErrFlags".
        /// gstErrFlags &amp; UpdateCode_Mask ? "Upgrade Status OK" : "Upgrade Status Failure";
        /// </summary>
        UpdateCode_Mask = 0x1C000000,

        /// <summary>
        /// Assigned a special value in Cearmasv2.exe that indicates that an update was underway.
        /// </summary>
        UpdateCode_UpgStarted = 0x04000000,

        /// <summary>
        /// Assigned a special value in Cearmasv2.exe that indicates that the instrument was updated successfully. 
        /// </summary>
        UpdateCode_UpgSuccess = 0x08000000,

        /// <summary>
        /// Assigned a special value in Cearmasv2.exe that indicates that the meter has been (or may be being) 
        /// downgraded. It's unclear where in Cearmasv2.exe the word "Downgrade" is intended to be used.
        /// </summary>
        UpdateCode_Downgrade = 0x0C000000,

        /// <summary>
        /// Assigned a special value in Cearmasv2.exe that indicates that an update was attempted, but the new 
        /// version to be written to the meter is the same as what is already installed in it.
        /// </summary>
        UpdateCode_SameVersion = 0x10000000,

        /// <summary>
        /// Assigned a special value in Cearmasv2.exe that indicates that a serious error occurred while updating.
        /// </summary>
        UpdateCode_Error = 0x1C000000,
    } // end of enum

    [Serializable]
    public struct EventCounter_t
    {
        /// counted events during this measurement period
        public int count;
        /// <summary>context sensitive total performance time</summary>
        /// <remarks>
        /// Could be time over threshold for events counter or performance time for OBA.
        /// </remarks>
        public float elapsed_time;
        /// <summary>(private) level above threshold to start timer</summary>
        float levelup;
        /// <summary>(private) level below threshold to stop timer</summary>
        float leveldn;
        /// <summary>(private) last threshold crossing was ON to OFF</summary>
        int flag;
        /// <summary>(private) Internal state flag</summary>
        int p_event;
    }

    [Serializable]
    public struct EventCounts_t
    {
        /// measured events during this time period
        /// <remarks>
        /// define Count and Duration for a measurement period counting the number of events and
        /// Total Duration over threshold. Different rates
        /// can be used for Count 1/day, 1/hr, 1/hr10/mins, etc. In Spartan, Duration was
        /// interpreted as possible OBA or total events above threshold.
        /// </remarks>
        public int count;
        /// <summary>time over threshold</summary>
        public float duration;
    }

    /// <summary>
    /// A special detector state analysis used to count events and measure performance time for annoyance situations
    /// </summary>
    [Serializable]
    public struct EventLevelInfo_t
    {
        /// <summary>A weighted leq of a detector</summary>
        public float a_leq;
        /// <summary>Detector maximum value</summary>
        public float a_lmax;
        /// <summary>Detector maximum value no time constant</summary>
        public float a_lpeak;
        /// <summary>C weighted leq of a detector</summary>
        public float c_leq;
        /// <summary>C weighted Fast Positive detector maximum value</summary>
        public float c_lmax;
        /// <summary>C weighted maximum value no time constant</summary>
        public float c_lpeak;
        /// <summary>Z weighted leq of a detector</summary>
        public float z_leq;
        /// <summary>Z weighted Fast Positive detector maximum value</summary>
        public float z_lmax;
        /// <summary>Z weighted maximum value no time constant</summary>
        public float z_lpeak;
    }

    /// <summary>
    /// Event (data) record
    /// <para>note Max in this structure is a actually Pkmax.</para>
    /// </summary>
    /// <remarks>In the MetricsLevelMeter_t C structure, all elements are marked "unused".</remarks>
    [Serializable]
    public struct EventRecord_t
    {
        public uint flag;   /// binary flags that describe the events that occurred during the
                            /// measurement period
        public uint timestamp;  /// datenum_t (UTC). Start of the measurement period
        public float duration;  /// time duration of this measurement period
        public float level;     /// plev Measured level during this measurement period
        public float pkmax; /// maximum impulse detector value measured during this measurement period.
                            /// <remarks>This is not VU. This is Pkmax</remarks>
        public float max;   /// maximum fast detector value measured during this measurement period
        public uint tmax; /// offset (seconds) into this measurement period for the value of
                          /// max was read
        public uint ExTHcount;            /// Total number of Time History samples available in this
        /// event record. 0 when there is no history.
        /// Equals ExTHpretrigger + THrecord + ExTHposttrigger.
        public uint ExTHpretrigger;       /// Index (zero-based) to first time history record in this
        /// event file record. This is an absolute index over the
        /// complete event file, not just this record.
        public uint THrecord;             /// Number of time history samples in this Event File.
        /// This "wraps" as needed.
        public float triglevel;           /// Current trigger level setting
        public uint NumSR;                /// Total number of Spectra records available in this
        /// Event File Record. 0 here means there 
        /// are no Spectra knowns as By-Time 
        /// spectra. useful only for HVM bytime.
        public uint CurrExTHlocation;     /// Index (zero-based) of current TH sample being struck.
        public uint ExTHposttrigger;      /// Index (zero-based) to post-trigger time history record
        /// in this event file record
        public uint timestamp_usec; /// Date and Time of event start in microseconds
        public uint tmax_usec; /// Date and Time of maximum sound level in microseconds
        public EventTriggerInfo_t trigger; /// Trigger detection source info
        public EventLevelInfo_t levels; /// C,A,Z weighted level summary for different detectors.
        public EventWeatherInfo_t weather; /// Derived and Calculated data, settable
    }

    /// <summary>
    /// Each element of the array reflects: 9 OBA values for the previous time history period (measurement
    /// period where time history period &lt; measurement period). Time history period defaults to 1/second.
    /// </summary>
    [Serializable]
    public struct EventTHRecord_t
    {
        public float level; /// level This value represents the weighted level for the previous Time History Period.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36, ArraySubType = UnmanagedType.R4)]
        public float[] oba; /// oba Values for the previous TH Period
        public EventTHWind_t wind;     /// Instanteous wind speed from EPRE sensor, live sensor
    }

    [Serializable]
    public struct EventTHWind_t
    {
        /// Record Wind Speed in m/s scale. Derived from TH Level and TH Lmax Wind. 0 when
        /// there is no data.
        public float max_speed;
        /// Wind Direction from 0.0 to 360.0 degrees. This value is updated independently of OBA
        /// data. 0 when no data is available
        public float direction;
    }

    [Serializable]
    public struct EventTimeHistRec_t
    {
        public float level;	/// level This value represents the weighted level for the previous Time History Period.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36, ArraySubType = UnmanagedType.R4)]
        public float[] oba;	/// Values for the previous TH Period
    }

    public enum EventTimeHistoryPeriod
    {
        P20ms = 0,
        P50ms,
        P100ms,
        P200ms,
        P500ms,
        P1s,
        P2s,
        P5s,
        P10s
    }

    /// <summary>
    /// Describes an event recording trigger condition
    /// </summary>
    /// <remarks>
    /// <para>The Cearmasv2 application doesn't refer to any EventTime constants.</para>
    /// </remarks>
    [Serializable]
    public struct EventTriggerConfig_t
    {
        /// the trigger detector data
        public uint tag;

        /// whether the trigger is enabled or not
        public bool enabled;

        /// Trigger level while this trigger condition is active. In dB SPL
        public float triggerLevel;
    }

    /// <summary>
    /// Brief trigger level information
    /// </summary>
    /// <remarks>
    /// <para>There are complete tables for translating the data sources. For instance prfTWeighted = 0, javelinDB130TWeighted = 0, and more.</para>
    /// </remarks>
    [Serializable]
    public struct EventTriggerInfo_t
    {
        /// the trigger detector data
        public int source_id;
        /// Level of trigger condition (in dB SPL)
        public float level;
    }

    [Serializable]
    public struct EventWeatherInfo_t
    {
        public float lmax_wind_speed;   /// Wind Speed @ max LMAX recorded during file streak
        public float lmax_wind_dir;     /// Wind Direction @ max LMAX recorded during file streak
        public float max_wind_speed;    /// Wind Speed @ max Spiral MAX recorded during file streak
        public float max_wind_dir;      /// Wind Direction @ max Spiral MAX recorded during file streak
    }



    [Serializable]
    public struct Exceedance_t
    {
        public uint flag;               /// see <see cref="EventFlags"/>. binary flags that describe the events that
                                        /// occurred during the measurement period
        public uint timestamp;          /// datenum_t (UTC). Start of the ExTH period.
        public float duration;          /// time duration of this EventTH File.
        public float level;             /// Measured level during this ExTH file.
        public float pkmax;             /// maximum impulse detector value measured during this ExTH period.
                                        /// This is not VU. This is Pkmax
        public float max;               /// maximum fast detector value measured during this measurement period
        public uint tmax;               /// Sample index where MAX (FAST) occurred.
        public uint ExTHcount;          /// Total number of Time History samples available in this
                                        /// event record. 0 when there is no history.
        public uint ExTHpretrigger;     /// Index (zero-based) to first time history record in this
                                        /// event file record. This is an absolute index over the
                                        /// complete event file, not just this record.
        public uint THrecord;           /// Number of time History samples in this Event File.
                                        /// This "wraps" as needed.
        public float triglevel;         /// Current trigger level setting
        public uint NumSR;              /// Total number of Spectra history units available in this
                                        /// Event File Record. 0 here means there are no Spectra knowns as By-Time 
                                        /// spectra. useful only for HVM bytime.
        public uint CurrExTHlocation;   /// Index (zero-based) of current TH sample being struck.
        public uint ExTHposttrigger;    /// Index (zero-based) to post-trigger time history record
                                        /// in this event file record
    }


    public enum ExportFileType
    {
        slmdl = 0,
        ldbin,
        xlsx,
        hvm2,
        hvm1,
        ld7,
        Unknown
    }

    public enum ExposureRef
    {
        R2_8 = 0,
        R2_5,
        R4_0,
        R5_0,
    }

    public enum FftExportSheet
    {
        Summary = 0,
        Tonality,
        Other,
    }

    public enum FftFrequencySpan
    {
        FS20000Hz = 0,
        FS10000Hz,
        FS5000Hz,
        FS2000Hz,
        FS1000Hz,
        FS500Hz,
        FS200Hz,
        FS100Hz
    }

    [Serializable]
    public struct FftInfo_t
    {
        public uint flag;           /// record flags
        public uint startSec;       /// start timestamp seconds
        public uint startMicroSec;  /// start timestamp micro-seconds
        public float duration;      /// period the record covers
        public int count;           /// number of times the record was repeated/summed
        public int overloadCount;   /// skipped
        public float overloadDuration; /// skipped
        public float leq;           ///
        public float lpeak;         ///
        public uint arrSize;        /// Length of the attached data. Should be 401 for this version (2.5)
    };

    public enum FftIntegrationLevel
    {
        None = 0,
        Single,
        Double
    }

    public enum FftLabel
    {
        RecordNum = 0,
        Date,
        Time,
        Duration,
        Overload,
        OverloadDur,
        Count,
        Broadband,
        Frequency
    }

    public enum FftLevel
    {
        Avg = 0,
        Max
    }

    [Serializable]
    public struct FftLevels_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6401, ArraySubType = UnmanagedType.R4)]
        public float[] levelAvg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6401, ArraySubType = UnmanagedType.R4)]
        public float[] levelMax;
    }

    public enum FftLines
    {
        L6400 = 0,
        L3200,
        L1600,
        L800,
        L400
    }

    public enum FftObaRange
    {
        ObaNormalNoGain = 0,
        ObaNormalGain,
        ObaLowNoGain,
        ObaLowGain,
        ObaRangeMax
    }

    /// <summary>
    /// This structure is stored in dBx10 scale. Stored as uint32_t, reversing will require dividing by 10.0.
    /// </summary>
    [Serializable]
    public struct FftRecord_t
    {
        public FftInfo_t stInfo;            /// The info
        public FftLevels_t stLevels;        /// The measured levels
        public FftTriggerInfo_t triggerInfo;/// Capture/stream trigger information; if any
    }

    public enum FftRegressionRange
    {
        R50 = 0,
        R75,
        R100,
        R150,
        R200
    }

    public enum FftRunMode
    {
        ManualStop = 0,
        CountStop,
        TimedStop,
        Continuous,
        SingleBlockTimer,  // Matches LXT version 1 enumeration a the end...
        DailyTimer         // Matches LXT version 1 enumeration a the end...
    }

    public enum FftTonalityStandard
    {
        None = 0,
        Tone1996_2,
        Tone20065
    }

    public enum FftToneSeekDelta
    {
        D1dB = 0,
        D2dB,
        D3dB,
        D4dB
    }

    /// <summary>
    /// Identifies what triggered an FFT measurement to begin storing results.
    /// </summary>
    /// <remarks>
    /// <para> This value is not used when constructing streaming data. While these files contain triggered data
    /// (records due to triggering) as well, it doesn't include this record, and hence the reason a record
    /// was created is lost. </para>
    /// </remarks>
    /// <example>
    /// <para> To ascertain the reason why streaming started use the value the meter writes to the setup file. A 
    /// different page contains code that can extract this (empty?) data, then the enumaration field can be set.
    /// </para>
    /// </example>
    [Serializable]
    public struct FftTriggerInfo_t
    {
        public int triggerSource;
        public float triggerLevel;
    }

    /// <summary>
    /// Values for V2.2 beta
    /// </summary>
    public enum FftWindow
    {
        Hanning = 0,
        FlatTop,
        Rectangle,
        RectangleFE
    }

    /// <summary>
    /// Definition of the structure of all generic data records. A block of this size is always read. Additional data
    /// records follow depending on what the record header flags say the data is.
    /// </summary>
    /// <remarks>
    /// <para>V2.0 is 24 bytes. V2.4, 2.2.4 (not confirmed) are 108 bytes.</para>
    /// <para>Note: Namespace member names "ver" is now in header reader/writer apps as "version".</para>
    /// </remarks>
    public struct FileInfoHeader_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string name; /// [13] name of this file without the '.ld' extension, NULL terminated
        public int tag; /// unique tag for this data file
        public int ver; /// version of this structure
        public int size; /// total size of this data file in large word chunks
        public int crc; /// data integrity check
    }

    public struct Filename_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string name;     /// File name part
        public short ext;       /// File extension part
    }

    [Serializable]
    public struct FilterFreqInfo_t
    {
        public Frequency id;            /// frequency enumeration
        public string str;             /// string that represents the enumeration
        public float filterFreq;        /// Frequency
        public float filterBand;        /// Band Width
        public string label;           /// label without spaces

        public FilterFreqInfo_t(float freq, string str, string label)
        {
            id = default;
            this.str = str;
            filterFreq = freq;
            filterBand = 0;
            this.label = label;
        }
    }

    [Serializable]
    public struct FirwareVersion_t
    {
        /// Major version number
        public int major;

        /// Minor version number
        public int minor;

        /// Build version number
        public int build;

        /// Date string
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string date;

        /// Time string
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string time;

        /// Version string
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string ver;
    }

    public enum FlashType
    {
        /// <summary>Internal storage</summary>
        SD = 0x01,

        /// <summary>External storage</summary>
        SD2 = 0x01 | 0x10,

        /// <summary>System storage</summary>
        MMC = 0x02,

        /// <summary>Optional storage</summary>
        OPT = 0x03,
    }

    /// <summary>
    /// Identifies types for enumerating frequency ranges. Each one gets additional support from the "FilterFreqInfo_t" structure.
    /// </summary>
    public enum Frequency
    {
        Freq_Z = 0,
        Freq_Mid,  // acts as an offset only; never assigned to anything
        Freq_6_3,  // 6.3 kHz high pass filter
        FreqOffset = Freq_6_3,
        Freq_8,
        Freq_10,
        Freq_12_5,
        Freq_16,
        Freq_20,
        /// mL88 added
        Freq_25,
        /// From here on the old code goes from index 9 to 26, adding +1 to its index  
        Freq_31_5,
        Freq_40,
        Freq_50,
        Freq_63,
        Freq_80,
        Freq_100,
        Freq_125,
        Freq_160,
        Freq_200,
        Freq_250,
        Freq_315,
        Freq_400,
        Freq_500,
        Freq_630,
        Freq_800,
        Freq_1000,
        Freq_1250,
        Freq_1600,
        Freq_2000,
        /// mL88 corrected
        Freq_2500,
        Freq_3150,
        Freq_4000,
        Freq_5000,
        Freq_6300,
        Freq_8000,
        Freq_10000,
        Freq_12500,
        Freq_16000,
        Freq_20000,

        Freq_Invalid,
        Max = Freq_Invalid,
    }

    public enum FrequencyLimit
    {
        Lo = Frequency.Freq_50, // mL88 changed from 10 to 11
        Hi = Frequency.Freq_10000
    }

    public enum FullOctaveSpectralIndex
    {
        F8 = 0,
        F16,
        F31_5,
        F63,
        F125,
        F250,
        F500,
        F1000,
        F2000,
        F4000,
        F8000,
        F16000
    }

    public enum Gain
    {
        None = 0,
        TwentydB = 1
    }

    public struct GenericLookupFloat_t
    {
        public int id;
        public string str;
        public float val;

        public GenericLookupFloat_t(float val, string str)
        {
            id = 0;
            this.str = str;
            this.val = val;
        }
    }
    public struct GenericLookup_t
    {
        public int id;
        public string str;
        public int val;

        public GenericLookup_t(int val, string str)
        {
            id = val;
            this.str = str;
            this.val = val;
        }
    }

    public enum GpsMode
    {
        Off = 0,
        On,
        Auto
    }

    [Serializable]
    public struct Gps_t
    {
        public degmin latitude;     /// degrees, minutes
        public degmin longitude;    /// degrees, minutes
        public float altitude;      /// in meters
        public uint time;           /// Time info
        public uint date;           /// Date info
        public ushort flags; /// Bit tests
    }

    public static class H2Index
    {
        private const int LENGTH_OF_FIRST_OBA = 78;
        public const int timeStamp = 0;
        public const int rmsX = 1;
        public const int rmsY = 2;
        public const int rmsZ = 3;
        public const int rmsSum = 4;
        public const int peakX = 5;
        public const int peakY = 6;
        public const int peakZ = 7;
        public const int peakSum = 8;
        public const int vdvX = 9;
        public const int vdvY = 10;
        public const int vdvZ = 11;
        public const int minX = 12;
        public const int minY = 13;
        public const int minZ = 14;
        public const int minSum = 15;
        public const int maxX = 16;
        public const int maxY = 17;
        public const int maxZ = 18;
        public const int maxSum = 19;
        public const int rawX = 20;
        public const int rawY = 21;
        public const int rawZ = 22;
        public const int rawSum = 23;

        public const int firstOba = rawSum + 1;
        public const int secondOba = firstOba + LENGTH_OF_FIRST_OBA;

        public static object Layout;
    }

    /// <summary>
    /// Present in firmware, never used. Probably intended to disable heater in various circumstances...like cal for
    /// instance.
    /// </summary>
    public enum HeaterState
    {
        Off = 0,
        Enabled,
        Timed
    }

    public enum HvmType
    {
        HVM100 = 0,
        HVM200
    }

    public enum HvmUnits
    {
        M_PerSecSq = 0,
        Cm_PerSecSq,
        Ft_PerSecSq,
        Inch_PerSecSq,
        g, dB,
        Microns_PerSecSq
    }

    /// <summary>
    /// I'll be damned if I know where these come from
    /// </summary>
    public enum IDTag
    {
        MLX01 = 0x4C583031, // "LX01"
        MLX02 = 0x4C583032, // "LX02"
        MLXSE = 0x4C585345, // "LXSE"
        M831A = 0x38333141, // "831A"
        M831C = 0x38333143 // "831C"
    }

    /// <summary>
    /// The "Mode" field of the "measmode_t" structure from "lxtlevel.h" was repurposed as a bitfield 
    /// one byte wide. In LXT approx V2.6, this byte is repurposed as this enumeration.
    ///        public byte Mode;            /// 1-byte-wide field for H2 Grades Exposure Wear Duration
    ///    typedef struct {
    ///    ///
    ///    ///   Changed "Mode" to a bit-wide
    ///    ///
    ///    public:
    ///    /// <summary>Time and instrument options</summary>
    ///    uint64_t Int_Seconds : 32; /// unsigned integration time in seconds [0..Max]
    ///    uint64_t PreDelay : 30; /// unsigned predelay in seconds (have not chosen a max and a subtracted fractional bit yet)
    ///    uint64_t Detector : 2; /// 2 bits for enumerated detector settings. See DetectorType.
    ///    /// <summary>weightings</summary>
    ///    uint64_t Filter : 2; /// Enumerated weighting selector
    ///    uint64_t DeviceType : 2; /// Enumerated instrument modes -- v2.9 == 0 = SLM, 1 = Envrironmental, 2 = Human Vib, 3 = Dosimeter
    ///    uint64_t Mode : 8; /// 1-byte-wide: H2 Grades to log data
    ///    /// <summary>miscellaneous</summary>
    ///    uint64_t Xdcr : 2; /// Transducer selector
    ///    uint64_t ZeroEnable : 1; /// One bit wide Zero Point Enable
    ///    uint64_t Padding : 25;
    /// </summary>
    public enum InstrumentMode
    {
        Slm = 0,
        RT60,
        Fft,
        AudCal,
        Octave,
        Nf,
        Rta,
        Metronome,
        Tuner,
        Calibrate,
        Logging,
        Sla = Slm,
        Rt60 = RT60,
        Audiology = AudCal,
        Hvm = 100,
        Dosi = 200,
        Unknown = 10000
    }

    public enum IntMethod
    {
        None = 0,
        Single,
        Double
    }

    /// <summary>
    /// #define Linear					0 // linear time integration
    /// #define Exponential 			1 // exp time integration (perfMath_DoseFromLevelEquation	member)
    /// </summary>
    public enum IntegrationMethod
    {
        /// <summary>linear time integration</summary>
        Linear = 0,
        /// <summary>exp time integration (perfMath_DoseFromLevelEquation	member)</summary>
        Exponential
    }

    public enum IntervalTimeEnum
    {
        Slow = 0,
        A1Sec,
        A2Sec,
        A5Sec,
        A10Sec,
        A20Sec,
        A30Sec,
        A60Sec,
        A2Min,
        A5Min,
        A10Min,
        A20Min,
        A30Min,
        A60Min
    }

    /// <summary>
    /// Version info for a configuration/setup file
    /// </summary>
    public struct IoFileInfo_t
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string name;
        public int size;
        public ulong start_time;
        public uint index;
    }

    [Serializable]
    public struct IsoGrades_t
    {
        public Rt60MeasurementGrade id;
        public string str;
        public int srcMicPos;
        public int srcPos;
        public int micPos;
        public int decays;
        public Frequency loOctave;
        public Frequency hiOctave;
        public Frequency loThird;
        public Frequency hiThird;
        public float upperLimit;
        public float lowerLimit;

        public IsoGrades_t(int grade, float upperLimit, float lowerLimit, string str)
        {
            this = default;
            id = (Rt60MeasurementGrade)grade;
            this.str = str;
            this.upperLimit = upperLimit;
            this.lowerLimit = lowerLimit;
        }
    }

    public enum LDAxis
    {
        X = 0,
        Y,
        Z,
        Sum
    }

    public struct LDBinFileHeader
    {
        public int ld;
        public int bin;
        public int version;
        public int count;
        public int size;
    }

    public enum LDBinHeader
    {
        Ld = 0x4C44,     // ld
        Bin = 0x42494E,  // bin
        Ver = 1          // version
    }

    public enum Language
    {
        English = 0,
        French,
        German,
        Italian,
        Portuguese,
        Spanish,
        Swedish,
        Norwegian,
        PortugueseBr,
    }

    public enum LegacyStructSize
    {
        SystemSettings_t = 3784,
        UserPreferences_t = 6952,
        MeasControls_t = 6788,
        CalHistory_t = 440,
        slm2 = 4224,
        Twa_t = 64,
        LnTable = 8000,
        SessionLog_t = 12,
        EventCounter_t = 120,
        Measurement_t = 4896,
        Exceedance_t = 56,
        Overload_t = 16,
        DailyNoise_t = 236,
        Gps_t = 32,
        Noisefloor_t = 428,
        WeatherData_t = 140,
        CalHistory2_t = 8800,
        CalCheckHistory_t = 1804,
        EnvPreampInfo_t = 24,
        EnvPreampData_t = 24,
        Rt60_AverageT2_t = 1704,
        ByTimeSpectraLevel_t = 288000,
        FftRecord_t = 40
    }

    [Serializable]
    public struct LevelTs_t
    {
        public float level;		/// An accumulated level value. All values are in the range 0..300
        public float dose;
        public float max;
        public float min;
        public uint tmax;
        public uint tmin;

        public float PeakLevel => max;
        public float MaxLevel => max;
        public float MinLevel => min;
        public uint MaxIndex => tmax;
        public uint MinIndex => tmin;
    }

    [Serializable]
    public struct Level_t
    {
        public float level;		/// An accumulated level value. All values are in the range 0..300
        public float dose;
        public float max;
        public float min;
    }

    public enum LockMode
    {
        Unlocked = 0,
        LockedWManualStop,
        LockedWAutoStore,
        FullyLocked,
        dBA_F_Slow
    }

    [StructLayout(LayoutKind.Explicit)]
    [Serializable]
    public struct LoggedData_t
    {
        [FieldOffset(0)]
        public float cal_level;
    }

    /// <summary>
    /// Assigned trigger functions that the color trigger port can have. The enumerated values are validated by
    /// members of the <see cref="SystemSettings_t"/> structure. They indicate if the port is disabled or enabled to
    /// pulse when the application starts captured data, when the event record triggers, or lastly when a dose is exceeded.
    /// </summary>
    public enum LogicIn
    {
        None = 0,
        RunStop,
        Event,
        Alarm
    }

    /// <summary>
    /// Defines the color trigger I/O port characteristics for output.
    /// </summary>
    /// <remarks>
    /// <para> LogicOut.Off -- generally leave port as low-impedance input. </para>
    /// <para> LogicOut.RunState -- Report capture start/stop. </para>
    /// <para> LogicOut.Event -- Signal an event (Settings->Measurement Options->Trigger Record in Cearmas2-V2.8.x.mld) </para>
    /// <para>Here if is stated that there are three levels of triggers. A structure called "EventTriggerConfig_t" 
    /// there are 3 of this configuration. Set flags in each subtype of this type to determine what they triggered. 
    /// If the port was configured as an output, and the metric returns to fall lower than that level, the trigger
    /// port is reset, and can be triggered again. Pins that can be configured as output in their respective table entries:</para>
    /// <table border='1'><tr><th>Model</th><th>3</th><th>4</th><th>10</th></tr>
    /// <tr><td>Spartan</td><td>Input only</td><td>Input, source light 480nm</td><td>Alt function: eASYST</td></tr>
    /// <tr><td>Htg-G2H2MLog2</td><td>Output, sink sound alarm</td><td>Output, source</td><td>Not alt function</td></tr>
    /// </table>
    /// </remarks>
    public enum LogicOut
    {
        Off = 0,
        RunState,
        Event
    }

    /// <summary>
    /// Identifies flags related to an EventRecord. This collection is identical to EventFlags. These may apply directly 
    /// to an MetricsLevelMeter. In file consolidation it is important to perform a bitwise-or of these
    /// two values and evaluate the value rather than just one, else incorrect data may result.
    /// </summary>
    [Flags]
    public enum LxtFlags : uint
    {
        /// <summary>Bit description for binary data</summary>
        None = 0x00000000,
        /// <summary>Bit description for binary data</summary>
        SlmOpen = 0x00000001,
        /// <summary>Bit description for binary data</summary>
        SlmRun = 0x00000002,
        /// <summary>Bit description for binary data</summary>
        SlmValid = 0x00000004,
        /// <summary>Bit description for binary data</summary>
        SlmOverNow = 0x00000008,
        /// <summary>Bit description for binary data</summary>
        SlmOverAll = 0x00000010,
        /// <summary>Bit description for binary data</summary>
        SlmOverBlink = 0x00000020,
        /// <summary>Bit description for binary data</summary>
        SlmObaOverNow = 0x00000040,
        /// <summary>Bit description for binary data</summary>
        SlmObaOverAll = 0x00000080,
        /// <summary>Bit description for binary data</summary>
        SlmObaOverBlink = 0x00000100,
        /// <summary>Bit description for binary data</summary>
        SlmHigh = 0x00000200,
        /// <summary>Bit description for binary data</summary>
        SlmReset = 0x00000400,
        /// <summary>Bit description for binary data</summary>
        SlmPaused = 0x00000800,
        /// <summary>Bit description for binary data</summary>
        SlmRecord = 0x00001000,
        /// <summary>Bit description for binary data</summary>
        SlmPlay = 0x00002000,
        /// <summary>Bit description for binary data</summary>
        SlmSleep = 0x00004000,
        /// <summary>Bit description for binary data</summary>
        SlmTimerEnd = 0x00008000,
        /// <summary>Bit description for binary data</summary>
        SlmStored = 0x00010000,
        /// <summary>Bit description for binary data</summary>
        SlmStarted = 0x00020000,
        /// <summary>Bit description for binary data</summary>
        SlmRevC = 0x00040000,
        /// <summary>Bit description for binary data</summary>
        SlmAppReady = 0x00080000,
        /// <summary>Bit description for binary data</summary>
        SlmBackErase = 0x00100000,
        /// <summary>Bit description for binary data</summary>
        SoundRecording = 0x00200000,
        /// <summary>Bit description for binary data</summary>
        SlmLowRangeOvld = 0x00400000,
        /// <summary>Bit description for binary data</summary>
        SlmRevD = 0x00800000,
        /// <summary>Bit description for binary data</summary>
        SlmFftEnable = 0x01000000,
        /// <summary>Bit description for binary data</summary>
        SlmObaUnderLow = 0x02000000,
        /// <summary>Bit description for binary data</summary>
        SlmUnderLow = 0x04000000,
        /// <summary>Bit description for binary data</summary>
        SlmPreampLowRange = 0x08000000,
        /// <summary>Bit description for binary data</summary>
        SlmPreampType1 = 0x10000000,
        /// <summary>Bit description for binary data</summary>
        SlmPreamp = 0x20000000,
        /// <summary>Bit description for binary data</summary>
        SlmThirdEnable = 0x40000000,
        /// <summary>Bit description for binary data</summary>
        SlmOctaveEnable = 0x80000000,
    }
}
