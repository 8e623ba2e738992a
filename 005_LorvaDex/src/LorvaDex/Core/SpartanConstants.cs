/*
 * Gathers the meter-protocol constants in one static partial class: counts and sizes for stored
 * structures, structure version numbers taken from FileStructures, a NUL-separated file manifest,
 * meter command strings, range-data tag bytes, and three string-to-string tag maps. Most public
 * getters wrap an internal const or a private static readonly field, so code inside the assembly
 * can use the underscored constants while outside callers go through properties. The static
 * readonly fields are set by the type initializer in textual order the first time SpartanConstants
 * is used; one of them reads another through a property, and every dictionary must have unique
 * keys or that initializer fails.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace BrireTo.SDK.LorvaDex.Core
{
    public static partial class SpartanConstants
    {
        /// <summary>
        /// Returns 6, which must equal the number of rows in ManifestString; adding or removing a
        /// manifest row means changing NumManifestEntries_ as well.
        /// </summary>
        public static int NumManifestEntries
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NumManifestEntries_;
            }
        }
        /// <summary>
        /// Returns FileStructures.V3 through _maxStructVersion.
        /// </summary>
        public static int MaxStructVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _maxStructVersion;
            }
        }
        /// <summary>
        /// Returns 16, a length that includes the terminating NUL; an 8.3 name needs at most 8 + 1
        /// + 3 = 12 characters plus the terminator, so 13 bytes, which fits.
        /// </summary>
        public static int MaxDosFilenameLen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MaxDosFilenameLen_;
            }
        }
        public static int NumVirtDos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NumVirtDos_;
            }
        }
        /// <summary>
        /// Returns the constant spelled NumWeigthings_, which is 3.
        /// </summary>
        public static int NumWeightings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NumWeigthings_;
            }
        }
        /// <summary>
        /// Returns 0.01f, the overall update period in seconds.
        /// </summary>
        public static float OverallUpdateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return OverallUpdateTime_;
            }
        }
        /// <summary>
        /// Derived as (int)(1.0 / 0.01f). Because 0.01f widened to double is slightly below 0.01,
        /// the quotient is just above 100, and truncation gives 100.
        /// </summary>
        public static int OverallUpdatesPerSec
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return OverallUpdatesPerSec_;
            }
        }
        public static int NumExcd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NumExcd_;
            }
        }
        /// <summary>
        /// Returns NumObaBands_, which is 9 and matches the band indices Oba32Band_ = 0 through
        /// Oba8000Band_ = 8 and ObaBands_ = 9; ObaBands forwards here as well.
        /// </summary>
        public static int NumOba
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NumObaBands_;
            }
        }
        /// <summary>
        /// Returns 12, which is 11 octave bins plus the LIN bin.
        /// </summary>
        public static int Num821OctaveBins
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Num821OctaveBins_;
            }
        }
        public static int Num821ThirdBins
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Num821ThirdBins_;
            }
        }
        /// <summary>
        /// Returns 48 from NumOba48Bands_, not the nine-band count that NumOba and ObaBands return.
        /// </summary>
        public static int NumObaAllBins
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NumOba48Bands_;
            }
        }
        public static int ProfileGraphPoints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ProfileGraphPoints_;
            }
        }
        public static int RangeDataSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return RangeDataSize_;
            }
        }
        /// <summary>
        /// Returns 90.0f dB, the level at which the criterion duration is defined.
        /// </summary>
        public static float OshaHcCriterionLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return OshaHcCriterionLevel_;
            }
        }
        /// <summary>
        /// Returns the NUL-separated manifest built in _manifestString; the format is described at
        /// that field.
        /// </summary>
        public static string ManifestString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _manifestString;
            }
        }
        public static int ManifestVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _manifestVersion;
            }
        }
        /// <summary>
        /// Returns the same value as OverallDataVersion, which is FileStructures.OverallFileV2.
        /// </summary>
        public static int OverallFileVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _overallFileVersion;
            }
        }
        /// <summary>
        /// Forwards to NumOba rather than to ObaBands_; both give 9, and they must stay equal.
        /// </summary>
        public static int ObaBands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NumOba;
            }
        }
        /// <summary>
        /// Both DeviceInfoVersion and DeviceInfoVersion1 return FileStructures.DeviceInfoV1.
        /// </summary>
        public static int DeviceInfoVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _deviceInfoVersion;
            }
        }
        public static int DeviceInfoVersion1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _deviceInfoVersion1;
            }
        }
        /// <summary>
        /// The suffixed getter returns FileStructures.SystemSettingsV3, while the unsuffixed
        /// SystemSettingsVersion returns SystemSettingsV4.
        /// </summary>
        public static int SystemSettingsVersion3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _systemSettingsVersion3;
            }
        }
        public static int SystemSettingsVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _systemSettingsVersion4;
            }
        }
        /// <summary>
        /// The same pattern applies here: MeasSettingsVersion2 returns MeasSettingsV2, and the
        /// unsuffixed MeasSettingsVersion returns MeasSettingsV3.
        /// </summary>
        public static int MeasSettingsVersion2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _measSettingsVersion2;
            }
        }
        public static int MeasSettingsVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _measSettingsVersion;
            }
        }
        /// <summary>
        /// OverallDataVersionV1 returns OverallFileV1, and OverallDataVersion returns
        /// OverallFileV2; ObaDataVersion1 and ObaDataVersion follow the same V1/V2 split.
        /// </summary>
        public static int OverallDataVersionV1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _overallDataVersionV1;
            }
        }
        public static int OverallDataVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _overallDataVersion;
            }
        }
        public static int ObaDataVersion1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _obaDataVersion1;
            }
        }
        public static int ObaDataVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _obaDataVersion;
            }
        }
        public static int ExcdDataVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _excdDataVersion;
            }
        }
        public static int LnDataVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _lnDataVersion;
            }
        }
        public static int DailyDataVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dailyDataVersion;
            }
        }
        public static int PrePostCalVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _prePostCalVersion;
            }
        }
        public static int ProfileDataVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _profileDataVersion;
            }
        }
        public static int RangeDataVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _rangeDataVersion;
            }
        }
        /// <summary>
        /// One less than TranslationConstants.BumpCheckWindowSize; for instance, a window of 9 rows
        /// would allow 8 samples.
        /// </summary>
        public static int MaxBumpSideSamples
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _maxBumpSideSamples;
            }
        }
        public static int SLogVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _slogVersion;
            }
        }
        public static int THVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _thVersion;
            }
        }
        public static int NotesVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _notesVersion;
            }
        }
        /// <summary>
        /// Returns 40000, which has to equal the "thSaxThreshold" value in
        /// _JavascriptFromMeterTags; change both together.
        /// </summary>
        public static int ThSaxThreshold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return thSaxThreshold_;
            }
        }
        public static int BumpCheckRowsToAverage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _bumpCheckRowsToAverage;
            }
        }
        public static int BumpCheckMinDelta
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _bumpCheckMinDelta;
            }
        }
        /// <summary>
        /// Exposes the JavaScript-to-meter tag map read-only; a key that is not present throws
        /// KeyNotFoundException through the indexer, so TryGetValue is the lookup that tolerates
        /// absent tags.
        /// </summary>
        public static IReadOnlyDictionary<string, string> JavascriptFromMeterTags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _JavascriptFromMeterTags;
            }
        }
        /// <summary>
        /// Not every key of JavascriptFromMeterTags appears here; thSaxThreshold, thSexpOverall,
        /// thPExpOverall, thClipP, thClipN, thClipT and thGain have no command entry.
        /// </summary>
        public static IReadOnlyDictionary<string, string> MeterCommandFromJavascriptTags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _MeterCommandFromJavascriptTags;
            }
        }
        /// <summary>
        /// Holds a single mapping, from intWeighting to MeasWeighting.
        /// </summary>
        public static IReadOnlyDictionary<string, string> TranslatedStringsFromMeterTags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _translatedStringsFromMeterTags;
            }
        }




        /// <summary>
        /// Maximum length (including terminating NULL) of a DOS 8.3 filename</summary>
        internal const int MaxDosFilenameLen_ = 16;

        /// <summary>
        /// Number of entries in the file manifest (until see that too many)</summary>
        internal const int NumManifestEntries_ = 6;
        /// <summary>
        /// Number of time weightings for PK, TWA, LAE, and probably other dose items
        /// </summary>
        internal const int NumWeigthings_ = 3;

        /// <summary>
        /// Number of TWAs actually stored (Csq is derived from Ltm3 and Ltm5)
        /// </summary>
        internal const int NumDosTwas_ = 4;
        /// <summary>
        /// 8 Octave Band Analyzer (OBA) bands
        /// </summary>
        internal const int NumObaBands_ = 9;
        /// <summary>
        /// Number of 821 (band limits per ISO 266) octave bins (11 + LIN)
        /// </summary>
        internal const int Num821OctaveBins_ = 12;
        /// <summary>
        /// Number of 821 (band limits per ISO 266) third-octave bins (33 + LIN)
        /// </summary>
        internal const int Num821ThirdBins_ = 36;
        /// <summary>
        /// Number of OBA bands
        /// </summary>
        internal const int NumOba48Bands_ = 48;
        /// <summary>
        /// Number of cumulative exceedance counts
        /// </summary>
        internal const int NumExcd_ = 6;
        /// <summary>
        /// Number of Ln percentiles</summary>
        internal const int NumLn_ = 6;
        /// <summary>
        /// String storage length (including terminating NULL)</summary>
        internal const int String16Len_ = 16;
        /// <summary>
        /// String storage length (including terminating NULL)</summary>
        internal const int String32Len_ = 32;
        /// <summary>
        /// String storage length (including terminating NULL)</summary>
        internal const int String64Len_ = 64;
        /// <summary>
        /// String storage length (including terminating NULL)</summary>
        internal const int String256Len_ = 256;
        /// <summary>
        /// Number of calibration history entries</summary>
        internal const int NumCalibrationHistory_ = 11;

        /// <summary>
        /// Update the LCD once every 10 milliseconds</summary>
        internal const float OverallUpdateTime_ = 0.01f; // 10 msec

        /// <summary>
        /// Number of overall updates per second</summary>
        internal const int OverallUpdatesPerSec_ 
            = (int)(1.0 / OverallUpdateTime_);

        /// <summary>
        /// OBA index for 32Hz band</summary>
        internal const int Oba32Band_ = 0;
        /// <summary>
        /// OBA index for 63Hz band</summary>
        internal const int Oba63Band_ = 1;
        /// <summary>
        /// OBA index for 125Hz band</summary>
        internal const int Oba125Band_ = 2;
        /// <summary>
        /// OBA index for 250Hz band</summary>
        internal const int Oba250Band_ = 3;
        /// <summary>
        /// OBA index for 500Hz band</summary>
        internal const int Oba500Band_ = 4;
        /// <summary>
        /// OBA index for 1K band</summary>
        internal const int Oba1000Band_ = 5;
        /// <summary>
        /// OBA index for 2K band</summary>
        internal const int Oba2000Band_ = 6;
        /// <summary>
        /// OBA index for 4K band</summary>
        internal const int Oba4000Band_ = 7;
        /// <summary>
        /// OBA index for 8K band</summary>
        internal const int Oba8000Band_ = 8;
        /// <summary>
        /// Number of OBA bands</summary>
        internal const int ObaBands_ = Oba8000Band_ + 1;

        /// <summary>
        /// CSV tag when invalid saxDuration looked up</summary>
        /// <remarks>
        /// Hardcoded because has to match tag on Newport-side</remarks>
        internal const int thSaxThreshold_ = 40000;

        /// <summary>
        /// Number of points in the profile graph</summary>
        internal const int ProfileGraphPoints_ = 120;

        /// <summary>
        /// Size of range data serialized</summary>
        internal const int RangeDataSize_ = 65;

        /// <summary>
        /// OSHA HC dosimetry criterion level (dB) at which the criterion duration
        /// (OSHA Tc) is defined: 90 dB.</summary>
        internal const float OshaHcCriterionLevel_ = 90.0f;






        /// <summary>
        /// Each version field copies a FileStructures value once, when the type is initialized; the
        /// getters above return these copies.
        /// </summary>
        private static readonly int _maxStructVersion = FileStructures.V3;
        private static readonly int _manifestVersion = FileStructures.ManifestFileV1;
        private static readonly int _deviceInfoVersion = FileStructures.DeviceInfoV1;
        private static readonly int _deviceInfoVersion1 = FileStructures.DeviceInfoV1;
        private static readonly int _systemSettingsVersion3 = FileStructures.SystemSettingsV3;
        private static readonly int _systemSettingsVersion4 = FileStructures.SystemSettingsV4;
        private static readonly int _measSettingsVersion2 = FileStructures.MeasSettingsV2;
        private static readonly int _measSettingsVersion = FileStructures.MeasSettingsV3;
        private static readonly int _overallDataVersionV1 = FileStructures.OverallFileV1;
        private static readonly int _overallDataVersion = FileStructures.OverallFileV2;
        private static readonly int _obaDataVersion1 = FileStructures.ObaFileV1;
        private static readonly int _obaDataVersion = FileStructures.ObaFileV2;
        private static readonly int _lnDataVersion = FileStructures.LnFileV2;
        private static readonly int _dailyDataVersion = FileStructures.DailyFileV1;
        private static readonly int _excdDataVersion = FileStructures.ExcdFileV1;
        private static readonly int _prePostCalVersion = FileStructures.AutoCalFileV1;
        private static readonly int _profileDataVersion = FileStructures.ProfileFileV2;
        private static readonly int _rangeDataVersion = FileStructures.RangeFileV2;
        /// <summary>
        /// This reads the OverallDataVersion property, which returns _overallDataVersion, set
        /// earlier in this file. Static initializers run in textual order, so moving this line
        /// above that field would store 0 instead.
        /// </summary>
        private static readonly int _overallFileVersion = OverallDataVersion;
        private static readonly int _slogVersion = FileStructures.SLogFileV1;
        private static readonly int _thVersion = FileStructures.TimeHistoryFileV1;
        private static readonly int _notesVersion = FileStructures.NotesFileV1;
        /// <summary>
        /// Six rows of five NUL-terminated fields each: a file name, an eight-character field, two
        /// "0.0" fields and a structure name such as ManifestFileV1. Because every field ends in
        /// '\0', splitting on '\0' gives 30 fields followed by one empty string.
        /// </summary>
        private static readonly string _manifestString =
            "Status.csv\0" +     "40000000\0" + "0.0\0" + "0.0\0" + "ManifestFileV1\0" +
            "Overall.csv\0" +    "40000005\0" + "0.0\0" + "0.0\0" + "OverallFileV2\0" +
            "Oba.csv\0" +        "40000004\0" + "0.0\0" + "0.0\0" + "ObaFileV2\0" +
            "dat.ldbin\0" +      "ffffffff\0" + "0.0\0" + "0.0\0" + "AllStatesFileV6\0" +
            "Threshold.csv\0" +  "40000001\0" + "0.0\0" + "0.0\0" + "ThresholdFilesV2\0" +
            "Log.csv\0" +        "40000000\0" + "0.0\0" + "0.0\0" + "NotesFileV1\0";
        /// <summary>
        /// Evaluated once at type initialization; a later change to TranslationConstants that is
        /// not a const is not picked up.
        /// </summary>
        private static readonly int _maxBumpSideSamples =
          TranslationConstants.BumpCheckWindowSize - 1;
        private static readonly int _bumpCheckRowsToAverage = 
          TranslationConstants.BumpCheckRowsToAverage;
        private static readonly int _bumpCheckMinDelta = TranslationConstants.BumpCheckMinDelta;

        #region Meter Command Strings

        /// <summary>
        /// These are public const strings, so their values are compiled into any assembly that
        /// references them; changing one requires rebuilding those callers.
        /// </summary>
        public const string AllX21SettingsCommand = "S1:180?!NVjb";
        public const string AllSettingsCommand = "S1:111?!NVjb";

        /// <summary>
        /// GetNotes and AddNote share the S124 prefix and differ only in the final '?' or '='.
        /// </summary>
        public const string GetNotes = "S124?";
        public const string AddNote = "S124=";

        public const string GetMinStatus = "G";
        public const string GetAboutInfo = "G8";
        public const string GetLiveData = "G9";

        public const string GetFileList = "D2";

        public const string GetModeCommand = "R12";

        /// <summary>
        /// RunCommand, StopCommand and PauseCommand are bare codes, while the power, lock, unlock
        /// and reboot commands carry a '*' suffix; send them exactly as written.
        /// </summary>
        public const string RunCommand = "M1";
        public const string StopCommand = "M2";
        public const string PauseCommand = "M3";
        public const string ManualCalibrate = "M4";
        public const string PowerOff = "M5*130";
        public const string LockScreen = "M6*131";
        public const string UnlockScreen = "M7*132";
        public const string RebootMeter = "M8*133";
        public const string FormatRestore = "S120=RESET";
        public const string MassStorageMode = "S119=";

        public const string DeleteFile = "D8,";
        public const string DeleteAllFiles = "D9*125";

        public const string EnterDfuCommand = "S133=";

        public const string CalibrationDelta = "R90";
        public const string CalibrationLevel = "R91";
        public const string CalibrationHistory = "R92";

        // these two combined into so only one call to meter
        public const string CalHistoryNumberAndStored = "R93:94!NVj";
        /// <summary>
        /// These separate R93 and R94 queries remain available alongside the combined form above.
        /// </summary>
        public const string NumberStoredCalibrationRecords = "R93!NVj";
        public const string LastCalHistoryNumber = "R94!NVj";
        public const string AcceptCalibration = "S121=";
        public const string AcceptCalibrationWarning = "S123=";

        public const string SetEpochTime = "S13=";

        #endregion

        #region Range Data Info Tags

        /// <summary>
        /// Each range info tag needs its own byte value; 1 to 4 are used.
        /// </summary>
        public const byte RangeOverloadInfoTag = 1;
        public const byte RangeBbNoiseFloorInfoTag = 2;
        public const byte RangeBbUnderrangeInfoTag = 3;
        public const byte RangeObaUnderrangeInfoTag = 4;

        public const float NoiseFloorOffset = 6.94f;

        #endregion

        /// <summary>
        /// Values are decimal strings rather than ints. A duplicate key in this initializer throws
        /// ArgumentException during type initialization, which would make every later use of
        /// SpartanConstants fail with TypeInitializationException.
        /// </summary>
        private static readonly Dictionary<string, string> _JavascriptFromMeterTags
            = new Dictionary<string, string>()
        {
            // new tags are one greater than the previous value so that WakingBlade new tag
            // numbers match up exactly
            { "thSaxThreshold", "40000" }, // not in csv files or meter
            { "sysAudioOutModePtr", "40038" }, // not in csv files or meter
            { "thRawData", "40001" },
            { "thLeq", "40002" },
            { "thLceq", "40003" },
            { "thLsmax", "40004" },
            { "thLfmax", "40005" },
            { "thLcpk", "40006" },
            { "thLzpk", "40007" },
            { "thDosimetry", "40008" },
            { "thDose", "40009" },
            { "thTwa3", "40010" },
            { "thTwa5", "40011" },
            { "thOverrange", "40012" },
            { "thUnderrange", "40013" },
            { "thExposureProjected", "40014" },
            { "thOvldStatus", "40015" },
            { "thLeqOverall", "40016" },
            { "thLceqOverall", "40017" },
            { "thLsmaxOverall", "40018" },
            { "thLfmaxOverall", "40019" },
            { "thLcpkOverall", "40020" },
            { "thLzpkOverall", "40021" },
            { "thTwa3Overall", "40022" },
            { "thTwa5Overall", "40023" },
            { "thDoseOverall", "40024" },
            { "thSexpOverall", "40025" },
            { "thPExpOverall", "40026" },
            { "thNDetOverall", "40027" },
            { "thExcdOverall", "40028" },
            { "thRMSExcursion", "40029" },
            { "thRMSMotion", "40030" },
            { "thXDC", "40031" },
            { "thLn", "40032" },
            { "thClipP", "40033" },
            { "thClipN", "40034" },
            { "thClipT", "40035" },
            { "thGain", "40036" },
            { "thXKurtosis", "40037" }
        };

        /// <summary>
        /// thDosimetry and thExposureProjected both map to MeasND, so inverting this map would not
        /// give one JavaScript tag per command.
        /// </summary>
        private static readonly Dictionary<string, string> _MeterCommandFromJavascriptTags
            = new Dictionary<string, string>()
        {
            { "sysAudioOutModePtr", "AudioOutput" },
            { "thRawData", "MeasLastInputLevel" },
            { "thLeq", "MeasLeq" },
            { "thLceq", "MeasLceq" },
            { "thLsmax", "MeasSmax" },
            { "thLfmax", "MeasFmax" },
            { "thLcpk", "MeasCPeak" },
            { "thLzpk", "MeasZPeak" },
            { "thDosimetry", "MeasND" },
            { "thTwa3", "MeasTWA3" },
            { "thTwa5", "MeasTWA5" },
            { "thDose", "MeasDose" },
            { "thOverrange", "MeasNOVL" },
            { "thUnderrange", "MeasNUNL" },
            { "thExposureProjected", "MeasND" },
            { "thOvldStatus", "MeasOvldStatus" },
            { "thLeqOverall", "MeasLeqOverall" },
            { "thLceqOverall", "MeasLceqOverall" },
            { "thLsmaxOverall", "MeasSmaxOverall" },
            { "thLfmaxOverall", "MeasFmaxOverall" },
            { "thLcpkOverall", "MeasCpeakOverall" },
            { "thLzpkOverall", "MeasZpeakOverall" },
            { "thTwa3Overall", "MeasTWA3Overall" },
            { "thTwa5Overall", "MeasTWA5Overall" },
            { "thDoseOverall", "MeasDoseOverall" },
            { "thNDetOverall", "MeasNDOverall" },
            { "thExcdOverall", "MeasNEXCDAll" },
            { "thRMSExcursion", "MeasRMSExcursion" },
            { "thRMSMotion", "MeasRMSMotion" },
            { "thXDC", "MeasXdc" },
            { "thXKurtosis", "MeasXkurtosis" },
            { "thLn", "MeasLn" }
        };

        /// <summary>
        /// Uses the same initializer form, so a duplicate key here would also break type
        /// initialization.
        /// </summary>
        private static readonly Dictionary<string, string> _translatedStringsFromMeterTags
            = new Dictionary<string, string>()
        {
            { "intWeighting", "MeasWeighting" },
        };

        public const int CustomConfigValue = 5;
    }
}
