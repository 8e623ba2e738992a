/*
 * Block tags for Spartan archives. Each tag carries a DisplayString attribute whose Name holds its
 * display text. The comment after each tag names the type of its block data. The values are
 * implicit and run from 0 for DeviceSettings to 22 for RangeData. The two seed members have
 * explicit values far outside that range, so they collide with no tag.
 */
using System.Collections.Generic;

using System.Resources;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Identifies the data blocks stored in Spartan archives.
    /// </summary>
    public enum BlockTagSpartan
    {
        /// <summary>
        /// The first attribute argument is empty in every case; the Name property carries the text
        /// shown.
        /// </summary>
        [DisplayString("", Name = "Device Settings")]
        DeviceSettings,     // LegacySetttings_t
        [DisplayString("", Name = "System Settings")]
        SystemSettings,     // SystemSettings_t
        [DisplayString("", Name = "Meas Settings")]
        MeasSettings,       // MeasurementSettings_t

        [DisplayString("", Name = "Calibration Settings")]
        CalHistory,         // CalibrationHistorySpartan_t

        /// <summary>
        /// Name values mix readable text with identifier-style strings such as those beginning
        /// GIDS_.
        /// </summary>
        [DisplayString("", Name = "GIDS_OVERALL_DATA")]
        Overall,            // OverallType_t
        [DisplayString("", Name = "LN Table")]
        LnTable,            // LevelTs_t
        [DisplayString("", Name = "GIDS_OBA")]
        OBA,                // Oba_t
        [DisplayString("", Name = "GIDS_TIME_HISTORY")]
        TimeHist,           // LevelTs_t

        [DisplayString("", Name = "GIDS_SOUND_RECORDS")]
        SoundRecords,       // SoundRecordListSpartan_t

        [DisplayString("", Name = "GIDS_SESSION_LOG")]
        SessionLog,         // List<EventSpartan_t>

        [DisplayString("", Name = "GIDS_NOTES")]
        Notes,              // List<string>
        // Meter block tags
        [DisplayString("", Name = "File Contents")]
        Manifest,           // List<int>
        [DisplayString("", Name = "Device Info")]
        DeviceInfo,

        [DisplayString("", Name = "GIDS_PRE_CALIBRATION")]
        PreCal,             // CalibrationSpartan_t
        [DisplayString("", Name = "GIDS_POST_CALIBRATION")]
        PostCal,             // CalibrationSpartan_t

        [DisplayString("", Name = "GIDS_EXCEEDANCES")]
        Excd,             // OfflineExceedancesSpartan_t

        [DisplayString("", Name = "LN")]
        Ln,             // LnSpartan_t
        [DisplayString("", Name = "DailyLevels")]
        Daily,             // LevelTs_t
        [DisplayString("", Name = "MeasHistData")]
        MeasHistData,             // LevelTs_t
        [DisplayString("", Name = "MeasHistAnyData")]
        MeasHistAnyData,             // LevelTs_t
        [DisplayString("", Name = "ProfileData")]
        ProfileData,             // ProfileDefinition_t
        [DisplayString("", Name = "UISettings")]
        UISettings, // UISettings
        [DisplayString("", Name = "RangeData")]
        RangeData, // SlmRangeData_t

        /// <summary>
        /// LastMeterBlockTag takes 23, one past RangeData, so it equals the number of real tags,
        /// and MaxTags aliases it. Inserting a tag anywhere above it changes the numbers of all
        /// later tags and this count.
        /// </summary>
        LastMeterBlockTag, // placeholder for the last actual tag
        MaxTags = LastMeterBlockTag,
        StartTagSeed = 730000000,
        EndTagSeed = -730000000
    }
}
