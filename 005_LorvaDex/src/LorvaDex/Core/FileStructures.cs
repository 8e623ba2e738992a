namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>Structure versions of the Spartan data files, as the manifest names them.</summary>
    public static class FileStructures
    {
        public const int V3 = 3;
        public const int ManifestFileV1 = 1;
        public const int DeviceInfoV1 = 1;
        public const int SystemSettingsV3 = 3;
        public const int SystemSettingsV4 = 4;
        public const int MeasSettingsV2 = 2;
        public const int MeasSettingsV3 = 3;
        public const int OverallFileV1 = 1;
        public const int OverallFileV2 = 2;
        public const int ObaFileV1 = 1;
        public const int ObaFileV2 = 2;
        public const int LnFileV2 = 2;
        public const int DailyFileV1 = 1;
        public const int ExcdFileV1 = 1;
        public const int AutoCalFileV1 = 1;
        public const int ProfileFileV2 = 2;
        public const int RangeFileV2 = 2;
        public const int SLogFileV1 = 1;
        public const int TimeHistoryFileV1 = 1;
        public const int NotesFileV1 = 1;
    }

    /// <summary>Limits used when translating Spartan data: the bump check over time history rows.</summary>
    public static class TranslationConstants
    {
        public const int BumpCheckWindowSize = 10;
        public const int BumpCheckRowsToAverage = 4;
        public const int BumpCheckMinDelta = 20;
    }

    /// <summary>Fields of the Spartan G4 option word.</summary>
    public enum SpartanG4OptionsMask
    {
        NoWarningSecs = 0x0000FFFF,
        ExcludeBumpedData = 0x00010000,
    }

    public static partial class SpartanConstants
    {
        /// <summary>
        /// Number of virtual dosimeters</summary>
        internal const int NumVirtDos_ = NumDosTwas_;
    }
}
