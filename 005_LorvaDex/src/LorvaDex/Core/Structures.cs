/*
 * Declares managed counterparts of fixed-size binary records: character buffers of 16, 32, 64 and
 * 256 elements, setting codes, calibration and overall results, and whole data-file layouts. Each
 * file layout is a file header followed by blocks, and each block is a BlockHeaderSpartan_t, a
 * payload and a BlockFooterSpartan_t, laid out sequentially with Pack = 4. The file layouts differ
 * in which blocks they contain and in which version of the settings, overall, OBA and calibration
 * payloads they embed, so reading bytes through the wrong layout puts every later field at the
 * wrong offset. Marshalling follows declaration order and the MarshalAs sizes. Moving, adding or
 * resizing any field therefore shifts everything after it.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    using System;
    using System.Runtime.InteropServices;
    using Legacy;

    /// <summary>
    /// Wraps a run of 16 characters so it can be embedded by value in a marshalled record. A
    /// default instance holds a null array, so an array of 16 elements has to be assigned before
    /// the enclosing struct is marshalled out.
    /// </summary>
    public struct String16_t
    {
        /// <summary>
        /// ByValArray with SizeConst makes the marshaller place the characters inline in the
        /// enclosing record instead of as a pointer, so the native size of the field is fixed.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] value;
    }

    /// <summary>
    /// The same fixed-buffer scheme with 32 elements. It is the type of AdminPass in the
    /// system-settings records.
    /// </summary>
    public struct String32_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] value;
    }

    /// <summary>
    /// The same scheme with 64 elements. It is the type of each of the ten marker labels in the
    /// measurement-settings records.
    /// </summary>
    public struct String64_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] value;
    }

    /// <summary>
    /// The same scheme with 256 elements. It is the type of ModemHost and ModemAPN in
    /// SysSettingsSpartan_t.
    /// </summary>
    public struct String256_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public char[] value;
    }

    /// <summary>
    /// Takes 4 + 2 + 2 + 4 + 4 = 16 bytes with no padding, because the two ushorts together fill
    /// one 4-byte slot before metricEnabledFlags. numRecords is the only signed field.
    /// </summary>
    [Serializable]
    public struct TimeHistoryBlockOverhead_t
    {
        /*Header*/
        public uint blockTimeStamp;
        public ushort startStopFlags;
        public ushort period;
        public uint metricEnabledFlags;
        public System.Int32 numRecords;
    }

    /// <summary>
    /// This switch is int-backed, so every enable field of this type in the settings records
    /// occupies 4 bytes. Only 0 and 1 are named.
    /// </summary>
    public enum PropOnOff_t
    {
        PROP_OFF = 0,
        PROP_ON = 1
    }

    public enum DetectorSelect_t
    {
        DETECT_FAST = 0,
        DETECT_SLOW = 1,
        DETECT_IMPULSE = 2
    }

    /// <summary>
    /// Codes 0 to 3 stand for A, B, C and Z. PeakWeighting_t gives the same letters different
    /// numbers: C is 2 here and 1 there, and Z is 3 here and 2 there. Converting one to the other
    /// by casting the number therefore lands on a different letter.
    /// </summary>
    public enum FreqWeighting_t
    {
        FREQWT_A = 0x00,
        FREQWT_B = 0x01,
        FREQWT_C = 0x02,
        FREQWT_Z = 0x03
    }

    /// <summary>
    /// Each value is the interval length in seconds; for example Fifteen_Min = 15 * 60 = 900, so a
    /// cast to int gives the period directly. The values are not consecutive, so adding 1 does not
    /// step to the next member.
    /// </summary>
    public enum ContModeInterval_t
    {
        One_Sec = 1,
        Ten_Sec = 10,
        Thirty_Sec = 30,
        One_Min = 60,
        Ten_Min = 10 * 60,
        Fifteen_Min = 15 * 60,
        Thirty_Min = 30 * 60,
    }

    /// <summary>
    /// Implicit values run from 0 to 3. MANUAL is 0, so a zero-filled settings record selects it.
    /// </summary>
    public enum TimerMode_t
    {
        TIMER_MODE_MANUAL,
        TIMER_MODE_TIMED_STOP,
        TIMER_MODE_DAILY,
        TIMER_MODE_CONT
    }

    /// <summary>
    /// Only A, C and Z have codes here, and no B code exists.
    /// </summary>
    public enum PeakWeighting_t
    {
        PEAKWT_A = 0x00,
        PEAKWT_C = 0x01,
        PEAKWT_Z = 0x02
    }

    /// <summary>
    /// Holds 48 DetectorTs_t entries inline. Only OverallDataFileSpartan_t embeds this size.
    /// </summary>
    public struct ObaData48Bins_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public DetectorTs_t[] oba;
    }

    /// <summary>
    /// A uint bit mask: OBA is 1 and SoundRec is 2, so both options together read 3.
    /// </summary>
    [Flags]
    public enum SpartanPurchasedOption : uint
    {
        OBA = (1 << 0),
        SoundRec = (1 << 1)
    }

    public enum DosMode_t
    {
        DOS_MODE_STANDARD = 0,
        DOS_MODE_ECHO_RESET
    }

    /// <summary>
    /// Holds 9 DetectorTs_t entries inline. Every numbered file layout from V1 to V7 embeds this
    /// form, not the 48-bin one.
    /// </summary>
    public struct ObaDataSpartan_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public DetectorTs_t[] oba;
    }

    /// <summary>
    /// The fullest file layout. Besides the blocks of the numbered layouts it carries the 48 OBA
    /// bins and the Ln, daily, profile and range blocks. It embeds the full system and measurement
    /// settings and the OverallDataSpartan_t payload that includes pauseCount. Pack = 4 caps the
    /// alignment of each field at 4 bytes, which limits where padding can appear between blocks.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OverallDataFileSpartan_t
    {
        // File Header
        public FileInfoHeaderSpartan_t fileHeader;

        // Variable Data Blocks

        // Device Info
        public BlockHeaderSpartan_t deviceInfoHeader;
        /// <summary>
        /// DeviceInfoSpartan_t appears only here. V2 to V7 use DeviceInfoSpartanV1_t, and V1 has no
        /// device-info block at all.
        /// </summary>
        public DeviceInfoSpartan_t deviceInfo;
        public BlockFooterSpartan_t deviceInfoFooter;

        // System Settings
        public BlockHeaderSpartan_t systemSettingsHeader;
        /// <summary>
        /// The full record, ending in the modem, backlight and correction fields. No numbered
        /// layout embeds it.
        /// </summary>
        public SysSettingsSpartan_t systemSettings;
        public BlockFooterSpartan_t systemSettingsFooter;

        // Measurement Settings
        public BlockHeaderSpartan_t measurementSettingsHeader;
        public MeasSettingsSpartan_t measurementSettings;
        public BlockFooterSpartan_t measurementSettingsFooter;

        // Overall Data
        public BlockHeaderSpartan_t overallDataHeader;
        /// <summary>
        /// This overall payload carries pauseCount. The numbered layouts use
        /// OverallDataSpartanv1_t, which does not.
        /// </summary>
        public OverallDataSpartan_t overallData;
        public BlockFooterSpartan_t overallDataFooter;

        // Oba(48) Data
        public BlockHeaderSpartan_t obaDataHeader;
        public ObaData48Bins_t obaData;
        public BlockFooterSpartan_t obaDataFooter;

        // Exceedance Data
        public BlockHeaderSpartan_t excdDataHeader;
        public ExcdDataSpartan_t excdData;
        public BlockFooterSpartan_t excdDataFooter;

        // Ln Data
        public BlockHeaderSpartan_t lnDataHeader;
        /// <summary>
        /// The Ln, daily, profile and range blocks exist only in this layout.
        /// </summary>
        public LnDataSpartan_t lnData;
        public BlockFooterSpartan_t lnDataFooter;

        // Daily Data
        public BlockHeaderSpartan_t dailyDataHeader;
        public DailyNoise_t dailyData;
        public BlockFooterSpartan_t dailyDataFooter;

        // Profile Data
        public BlockHeaderSpartan_t profileDataHeader;
        /// <summary>
        /// 120 floats (480 bytes) sit inline between the profile header and footer. The managed
        /// array is null until assigned and needs 120 elements for marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
        public float[] profileData;
        public BlockFooterSpartan_t profileDataFooter;

        // Range Data
        public BlockHeaderSpartan_t rangeDataHeader;
        /// <summary>
        /// 65 floats (260 bytes) sit inline, with the same allocation rule as profileData.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
        public float[] rangeData;
        public BlockFooterSpartan_t rangeDataFooter;

        // Pre-Calibration Data
        public BlockHeaderSpartan_t preCalDataHeader;
        /// <summary>
        /// This uses the 20-byte v2 calibration record, as V7 does. V4 to V6 use the 8-byte v1
        /// record.
        /// </summary>
        public PrePostCalSpartan_v2_t preCalData;
        public BlockFooterSpartan_t preCalDataFooter;

        // Post-Calibration Data
        public BlockHeaderSpartan_t postCalDataHeader;
        public PrePostCalSpartan_v2_t postCalData;
        public BlockFooterSpartan_t postCalDataFooter;
    }

    /// <summary>
    /// The smallest layout. It has no device-info block, uses system settings without admin fields
    /// and the V1 measurement settings, holds the overall payload without pauseCount and ends with
    /// the 9-bin OBA block.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OverallDataFileSpartanV1_t
    {
        // File Header
        public FileInfoHeaderSpartan_t fileHeader;

        // Variable Data Blocks

        // System Settings
        public BlockHeaderSpartan_t systemSettingsHeader;
        /// <summary>
        /// V1 to V5 all embed this nine-field settings record. V6 and V7 switch to
        /// SysSettingsSpartanV3_t.
        /// </summary>
        public SysSettingsSpartanNoAdmin_t systemSettings;
        public BlockFooterSpartan_t systemSettingsFooter;

        // Measurement Settings
        public BlockHeaderSpartan_t measurementSettingsHeader;
        /// <summary>
        /// V1 and V2 use this measurement record, and V3 to V7 use MeasSettingsSpartanV2_t.
        /// </summary>
        public MeasSettingsSpartanV1_t measurementSettings;
        public BlockFooterSpartan_t measurementSettingsFooter;

        // Overall Data
        public BlockHeaderSpartan_t overallDataHeader;
        public OverallDataSpartanv1_t overallData;
        public BlockFooterSpartan_t overallDataFooter;

        // Oba(9) Data
        public BlockHeaderSpartan_t obaDataHeader;
        public ObaDataSpartan_t obaData;
        public BlockFooterSpartan_t obaDataFooter;

    } // OverallDataFileSpartanV1;

    /// <summary>
    /// Has the same blocks as V1 with a device-info block inserted before the system settings, so
    /// every later block starts further into the file.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OverallDataFileSpartanV2_t
    {
        // File Header
        public FileInfoHeaderSpartan_t fileHeader;

        // Variable Data Blocks

        // Device Info
        public BlockHeaderSpartan_t deviceInfoHeader;
        /// <summary>
        /// DeviceInfoSpartanV1_t is the device-info type in every numbered layout that has the
        /// block.
        /// </summary>
        public DeviceInfoSpartanV1_t deviceInfo;
        public BlockFooterSpartan_t deviceInfoFooter;

        // System Settings
        public BlockHeaderSpartan_t systemSettingsHeader;
        public SysSettingsSpartanNoAdmin_t systemSettings;
        public BlockFooterSpartan_t systemSettingsFooter;

        // Measurement Settings
        public BlockHeaderSpartan_t measurementSettingsHeader;
        public MeasSettingsSpartanV1_t measurementSettings;
        public BlockFooterSpartan_t measurementSettingsFooter;

        // Overall Data
        public BlockHeaderSpartan_t overallDataHeader;
        public OverallDataSpartanv1_t overallData;
        public BlockFooterSpartan_t overallDataFooter;

        // Oba(9) Data
        public BlockHeaderSpartan_t obaDataHeader;
        public ObaDataSpartan_t obaData;
        public BlockFooterSpartan_t obaDataFooter;

    } // OverallDataFileSpartanV2;

    /// <summary>
    /// Has the same block list as V2 but embeds MeasSettingsSpartanV2_t in place of the V1
    /// measurement settings.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OverallDataFileSpartanV3_t
    {
        // File Header
        public FileInfoHeaderSpartan_t fileHeader;

        // Variable Data Blocks

        // Device Info
        public BlockHeaderSpartan_t deviceInfoHeader;
        public DeviceInfoSpartanV1_t deviceInfo;
        public BlockFooterSpartan_t deviceInfoFooter;

        // System Settings
        public BlockHeaderSpartan_t systemSettingsHeader;
        public SysSettingsSpartanNoAdmin_t systemSettings;
        public BlockFooterSpartan_t systemSettingsFooter;

        // Measurement Settings
        public BlockHeaderSpartan_t measurementSettingsHeader;
        public MeasSettingsSpartanV2_t measurementSettings;
        public BlockFooterSpartan_t measurementSettingsFooter;

        // Overall Data
        public BlockHeaderSpartan_t overallDataHeader;
        public OverallDataSpartanv1_t overallData;
        public BlockFooterSpartan_t overallDataFooter;

        // Oba(9) Data
        public BlockHeaderSpartan_t obaDataHeader;
        public ObaDataSpartan_t obaData;
        public BlockFooterSpartan_t obaDataFooter;

    } // OverallDataFileSpartanV3;

    /// <summary>
    /// Has V3's blocks plus pre- and post-calibration blocks after OBA, each holding the 8-byte v1
    /// calibration record.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OverallDataFileSpartanV4_t
    {
        // File Header
        public FileInfoHeaderSpartan_t fileHeader;

        // Variable Data Blocks

        // Device Info
        public BlockHeaderSpartan_t deviceInfoHeader;
        public DeviceInfoSpartanV1_t deviceInfo;
        public BlockFooterSpartan_t deviceInfoFooter;

        // System Settings
        public BlockHeaderSpartan_t systemSettingsHeader;
        public SysSettingsSpartanNoAdmin_t systemSettings;
        public BlockFooterSpartan_t systemSettingsFooter;

        // Measurement Settings
        public BlockHeaderSpartan_t measurementSettingsHeader;
        public MeasSettingsSpartanV2_t measurementSettings;
        public BlockFooterSpartan_t measurementSettingsFooter;

        // Overall Data
        public BlockHeaderSpartan_t overallDataHeader;
        public OverallDataSpartanv1_t overallData;
        public BlockFooterSpartan_t overallDataFooter;

        // Oba(9) Data
        public BlockHeaderSpartan_t obaDataHeader;
        public ObaDataSpartan_t obaData;
        public BlockFooterSpartan_t obaDataFooter;

        // Pre-Calibration Data
        public BlockHeaderSpartan_t preCalDataHeader;
        /// <summary>
        /// This v1 calibration record is also used by V5 and V6. V7 moves to the 20-byte v2 record.
        /// </summary>
        public PrePostCalSpartan_v1_t preCalData;
        public BlockFooterSpartan_t preCalDataFooter;

        // Post-Calibration Data
        public BlockHeaderSpartan_t postCalDataHeader;
        public PrePostCalSpartan_v1_t postCalData;
        public BlockFooterSpartan_t postCalDataFooter;

    } // OverallDataFileSpartanV4;

    /// <summary>
    /// Is V4 with an exceedance block inserted between OBA and the calibration blocks.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OverallDataFileSpartanV5_t
    {
        // File Header
        public FileInfoHeaderSpartan_t fileHeader;

        // Variable Data Blocks

        // Device Info
        public BlockHeaderSpartan_t deviceInfoHeader;
        public DeviceInfoSpartanV1_t deviceInfo;
        public BlockFooterSpartan_t deviceInfoFooter;

        // System Settings
        public BlockHeaderSpartan_t systemSettingsHeader;
        public SysSettingsSpartanNoAdmin_t systemSettings;
        public BlockFooterSpartan_t systemSettingsFooter;

        // Measurement Settings
        public BlockHeaderSpartan_t measurementSettingsHeader;
        public MeasSettingsSpartanV2_t measurementSettings;
        public BlockFooterSpartan_t measurementSettingsFooter;

        // Overall Data
        public BlockHeaderSpartan_t overallDataHeader;
        public OverallDataSpartanv1_t overallData;
        public BlockFooterSpartan_t overallDataFooter;

        // Oba(9) Data
        public BlockHeaderSpartan_t obaDataHeader;
        public ObaDataSpartan_t obaData;
        public BlockFooterSpartan_t obaDataFooter;

        // Exceedance Data
        public BlockHeaderSpartan_t excdDataHeader;
        /// <summary>
        /// Only V5, V6 and V7 among the numbered layouts carry this exceedance block.
        /// </summary>
        public ExcdDataSpartan_t excdData;
        public BlockFooterSpartan_t excdDataFooter;

        // Pre-Calibration Data
        public BlockHeaderSpartan_t preCalDataHeader;
        public PrePostCalSpartan_v1_t preCalData;
        public BlockFooterSpartan_t preCalDataFooter;

        // Post-Calibration Data
        public BlockHeaderSpartan_t postCalDataHeader;
        public PrePostCalSpartan_v1_t postCalData;
        public BlockFooterSpartan_t postCalDataFooter;

    } // OverallDataFileSpartanV5;

    /// <summary>
    /// Is V5 with SysSettingsSpartanV3_t, whose AdminPass and AdminFlags make the system-settings
    /// block longer by a String32_t plus 4 bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OverallDataFileSpartanV6_t
    {
        // File Header
        public FileInfoHeaderSpartan_t fileHeader;

        // Variable Data Blocks

        // Device Info
        public BlockHeaderSpartan_t deviceInfoHeader;
        public DeviceInfoSpartanV1_t deviceInfo;
        public BlockFooterSpartan_t deviceInfoFooter;

        // System Settings
        public BlockHeaderSpartan_t systemSettingsHeader;
        public SysSettingsSpartanV3_t systemSettings;
        public BlockFooterSpartan_t systemSettingsFooter;

        // Measurement Settings
        public BlockHeaderSpartan_t measurementSettingsHeader;
        public MeasSettingsSpartanV2_t measurementSettings;
        public BlockFooterSpartan_t measurementSettingsFooter;

        // Overall Data
        public BlockHeaderSpartan_t overallDataHeader;
        public OverallDataSpartanv1_t overallData;
        public BlockFooterSpartan_t overallDataFooter;

        // Oba(9) Data
        public BlockHeaderSpartan_t obaDataHeader;
        public ObaDataSpartan_t obaData;
        public BlockFooterSpartan_t obaDataFooter;

        // Exceedance Data
        public BlockHeaderSpartan_t excdDataHeader;
        public ExcdDataSpartan_t excdData;
        public BlockFooterSpartan_t excdDataFooter;

        // Pre-Calibration Data
        public BlockHeaderSpartan_t preCalDataHeader;
        public PrePostCalSpartan_v1_t preCalData;
        public BlockFooterSpartan_t preCalDataFooter;

        // Post-Calibration Data
        public BlockHeaderSpartan_t postCalDataHeader;
        public PrePostCalSpartan_v1_t postCalData;
        public BlockFooterSpartan_t postCalDataFooter;

    } // OverallDataFileSpartanV6;

    /// <summary>
    /// Is V6 with both calibration blocks switched to the v2 record. Compared with
    /// OverallDataFileSpartan_t it has no Ln, daily, profile or range blocks and uses the V1 device
    /// info, the V3 system settings, the v1 overall payload and the 9-bin OBA.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OverallDataFileSpartanV7_t
    {
        // File Header
        public FileInfoHeaderSpartan_t fileHeader;

        // Variable Data Blocks

        // Device Info
        public BlockHeaderSpartan_t deviceInfoHeader;
        public DeviceInfoSpartanV1_t deviceInfo;
        public BlockFooterSpartan_t deviceInfoFooter;

        // System Settings
        public BlockHeaderSpartan_t systemSettingsHeader;
        public SysSettingsSpartanV3_t systemSettings;
        public BlockFooterSpartan_t systemSettingsFooter;

        // Measurement Settings
        public BlockHeaderSpartan_t measurementSettingsHeader;
        public MeasSettingsSpartanV2_t measurementSettings;
        public BlockFooterSpartan_t measurementSettingsFooter;

        // Overall Data
        public BlockHeaderSpartan_t overallDataHeader;
        public OverallDataSpartanv1_t overallData;
        public BlockFooterSpartan_t overallDataFooter;

        // Oba(9) Data
        public BlockHeaderSpartan_t obaDataHeader;
        public ObaDataSpartan_t obaData;
        public BlockFooterSpartan_t obaDataFooter;

        // Exceedance Data
        public BlockHeaderSpartan_t excdDataHeader;
        public ExcdDataSpartan_t excdData;
        public BlockFooterSpartan_t excdDataFooter;

        // Pre-Calibration Data
        public BlockHeaderSpartan_t preCalDataHeader;
        /// <summary>
        /// The v2 record makes each calibration block 12 bytes longer than in V4 to V6.
        /// </summary>
        public PrePostCalSpartan_v2_t preCalData;
        public BlockFooterSpartan_t preCalDataFooter;

        // Post-Calibration Data
        public BlockHeaderSpartan_t postCalDataHeader;
        public PrePostCalSpartan_v2_t postCalData;
        public BlockFooterSpartan_t postCalDataFooter;

    } // OverallDataFileSpartanV7;

    /// <summary>
    /// Takes 8 bytes: a 32-bit date and the sensitivity float.
    /// </summary>
    public struct PrePostCalSpartan_v1_t
    {
        public UInt32 date;
        public float sensitivity;
    }

    /// <summary>
    /// Takes 20 bytes. date and sensitivity keep the v1 order and are followed by meas_level,
    /// cal_level and deviation, so the first 8 bytes match a v1 record.
    /// </summary>
    public struct PrePostCalSpartan_v2_t
    {
        public UInt32 date;
        public float sensitivity;
        public float meas_level;
        public float cal_level;
        public float deviation;
    }

    /// <summary>
    /// Backed by ushort, so each type code takes 2 bytes. Codes run from Run (0) to VoiceNote (5).
    /// </summary>
    public enum SpartanSLogType : ushort
    {
        Run = 0,
        Stop,
        Pause,
        Resume,
        SoundRec,
        VoiceNote,
    }

    /// <summary>
    /// Backed by ushort, with codes from Remote (0) to Event (5).
    /// </summary>
    public enum SpartanSLogCause : ushort
    {
        Remote = 0,
        Local,
        Timer,
        Power,
        Memory,
        Event
    }

    /// <summary>
    /// Three DetectorTs_t results and four Twa_t entries sit inline, followed by eleven 32-bit
    /// fields. The only difference from OverallDataSpartanv1_t is pauseCount after overallCount, so
    /// every field from overallMotionCount on lies 4 bytes later than in the v1 form.
    /// </summary>
    public struct OverallDataSpartan_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public DetectorTs_t[] detectors;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Twa_t[] twa;
        public UInt32 overallFlags;
        public UInt32 startTime;
        public UInt32 stopTime;
        public UInt32 overallCount;
        public UInt32 pauseCount;
        public UInt32 overallMotionCount;
        public UInt32 overallBumpCount;
        public UInt32 overloadCount;
        public UInt32 overloadDuration;
        public UInt32 startBattRunTimeEst;
        public UInt32 stopBattRunTimeEst;
    }

    /// <summary>
    /// Has ten 32-bit fields after the same two inline arrays. Every numbered file layout from V1
    /// to V7 embeds this form.
    /// </summary>
    public struct OverallDataSpartanv1_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public DetectorTs_t[] detectors;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Twa_t[] twa;
        public UInt32 overallFlags;
        public UInt32 startTime;
        public UInt32 stopTime;
        public UInt32 overallCount;
        public UInt32 overallMotionCount;
        public UInt32 overallBumpCount;
        public UInt32 overloadCount;
        public UInt32 overloadDuration;
        public UInt32 startBattRunTimeEst;
        public UInt32 stopBattRunTimeEst;
    }

    // SPARTAN UPDATE(1 of 2) - Spartan  Updates
    public struct SysSettingsSpartanNoAdmin_t
    {
        /// <summary>
        /// These nine fields open SysSettingsSpartanV3_t and SysSettingsSpartan_t in the same order
        /// and with the same types. The later records extend this one at the end rather than
        /// rearrange it.
        /// </summary>
        public String16_t UserDefinedName;
        public DateFormatSpartan_t DateFormat;
        public float NoiseLevel;
        public float dBReference;
        public Language Language;
        public DecimalFormat DecimalChar;
        public DosAutoOff_t AutoOffTime;
        public String16_t BLEAuthKey;
        public float CalLevel;
    }
    /// <summary>
    /// The nine fields of SysSettingsSpartanNoAdmin_t, followed by a 32-character AdminPass and a
    /// 4-byte AdminFlags.
    /// </summary>
    public struct SysSettingsSpartanV3_t
    {
        public String16_t UserDefinedName;
        public DateFormatSpartan_t DateFormat;
        public float NoiseLevel;
        public float dBReference;
        public Language Language;
        public DecimalFormat DecimalChar;
        public DosAutoOff_t AutoOffTime;
        public String16_t BLEAuthKey;
        public float CalLevel;
        public String32_t AdminPass;
        public Int32 AdminFlags;
    }

    /// <summary>
    /// The fields of SysSettingsSpartanV3_t, followed by auto-store, modem, backlight and
    /// correction settings. ModemHost and ModemAPN are 256-character buffers, which makes this
    /// record much longer than V3.
    /// </summary>
    public struct SysSettingsSpartan_t
    {
        public String16_t UserDefinedName;
        public DateFormatSpartan_t DateFormat;
        public float NoiseLevel;
        public float dBReference;
        public Language Language;
        public DecimalFormat DecimalChar;
        public DosAutoOff_t AutoOffTime;
        public String16_t BLEAuthKey;
        public float CalLevel;
        public String32_t AdminPass;
        public Int32 AdminFlags;
        /// <summary>
        /// The two PropOnOff_t switches take 4 bytes each, like every other int-backed enum field
        /// here.
        /// </summary>
        public PropOnOff_t AutoStoreEnable;
        public PropOnOff_t ModemEnable;
        public Int32 ModemPeriod;
        public String256_t ModemHost;
        public Int32 ModemPort;
        public String256_t ModemAPN;
        public Int32 Backlight;
        public Int32 CorrSelect;
    }

    // SPARTAN UPDATE(2 of 2) - Spartan  Updates
    public enum ExchangeRateId_t
    {
        EXCH_RATE_5dB = 0,
        EXCH_RATE_4dB = 1,
        EXCH_RATE_3dB = 2,
        EXCH_RATE_DOD = 3,
        EXCH_RATE_Other = 4
    }

    // SPARTAN UPDATE(3 of 5) - Spartan add Daily Timer Modes
    public struct MeasSettingsSpartanV1_t
    {
        // Frequency and Time Weighting
        public FreqWeighting_t FrequencyWeighting;
        /// <summary>
        /// The measurement record starts with global frequency, time and peak weighting. Four
        /// dosimeter groups, two alarms, time history, OBA, sound recording, averaging, timers,
        /// LDN, Ln, measurement history, two internal bytes and ten markers follow.
        /// </summary>
        public DetectorSelect_t TimeWeighting;
        public PeakWeighting_t PeakWeighting;

        // Dosimeter 1 Settings
        public PropOnOff_t Dos1Enable;
        /// <summary>
        /// Each dosimeter group repeats the same thirteen fields in the same order with only the
        /// number in the names changing. The four groups therefore have equal size and a fixed
        /// stride.
        /// </summary>
        public Int32 Dos1ConfigSelect;
        public DoseMode_t Dos1Mode;
        public String16_t Dos1Title;
        public FreqWeighting_t Dos1FrequencyWeighting;
        public DetectorSelect_t Dos1TimeWeighting;
        public PeakWeighting_t Dos1PeakWeighting;
        public ExchangeRateId_t Dos1ExchangeRate;
        public PropOnOff_t Dos1ThresholdEnable;
        public float Dos1ThresholdLevel;
        public float Dos1CriterionLevel;
        public Int32 Dos1CriterionTime;
        public float Dos1ShiftTime;

        // Dosimeter 2 Settings
        public PropOnOff_t Dos2Enable;
        public Int32 Dos2ConfigSelect;
        public DoseMode_t Dos2Mode;
        public String16_t Dos2Title;
        public FreqWeighting_t Dos2FrequencyWeighting;
        public DetectorSelect_t Dos2TimeWeighting;
        public PeakWeighting_t Dos2PeakWeighting;
        public ExchangeRateId_t Dos2ExchangeRate;
        public PropOnOff_t Dos2ThresholdEnable;
        public float Dos2ThresholdLevel;
        public float Dos2CriterionLevel;
        public Int32 Dos2CriterionTime;
        public float Dos2ShiftTime;

        // Dosimeter 3 Settings
        public PropOnOff_t Dos3Enable;
        public Int32 Dos3ConfigSelect;
        public DoseMode_t Dos3Mode;
        public String16_t Dos3Title;
        public FreqWeighting_t Dos3FrequencyWeighting;
        public DetectorSelect_t Dos3TimeWeighting;
        public PeakWeighting_t Dos3PeakWeighting;
        public ExchangeRateId_t Dos3ExchangeRate;
        public PropOnOff_t Dos3ThresholdEnable;
        public float Dos3ThresholdLevel;
        public float Dos3CriterionLevel;
        public Int32 Dos3CriterionTime;
        public float Dos3ShiftTime;

        // Dosimeter 4 Settings
        public PropOnOff_t Dos4Enable;
        public Int32 Dos4ConfigSelect;
        public DoseMode_t Dos4Mode;
        public String16_t Dos4Title;
        public FreqWeighting_t Dos4FrequencyWeighting;
        public DetectorSelect_t Dos4TimeWeighting;
        public PeakWeighting_t Dos4PeakWeighting;
        public ExchangeRateId_t Dos4ExchangeRate;
        public PropOnOff_t Dos4ThresholdEnable;
        public float Dos4ThresholdLevel;
        public float Dos4CriterionLevel;
        public Int32 Dos4CriterionTime;
        public float Dos4ShiftTime;

        // Alarm 1 Settings
        public PropOnOff_t Alarm1Enable;
        public PropOnOff_t Alarm1LEDIndicator;
        /// <summary>
        /// The alarm source has its own type, DosAlarmSrc_t, and the levels that follow are floats.
        /// </summary>
        public DosAlarmSrc_t Alarm1Source;
        public float Alarm1ActionLevel;
        public float Alarm1LimitLevel;

        // Alarm 2 Settings
        public PropOnOff_t Alarm2Enable;
        public PropOnOff_t Alarm2LEDIndicator;
        public DosAlarmSrc_t Alarm2Source;
        public float Alarm2ActionLevel;
        public float Alarm2_LimitLevel;

        // Time History Settings
        public PropOnOff_t TimeHistoryEnable;
        public Int32 TimeHistoryPeriod;       // Measured in seconds
        public UInt32 TimeHistoryFlags;
     
        // OBA Settings
        public PropOnOff_t OBAEnable;
        public FreqWeighting_t OBAFreqWeight;

        // Event Sound Recording Settings
        public PropOnOff_t EventSoundRecEnable;
        public UInt32 SoundRecTrigSrc;    // uint8_t array[number of enumerations]
        public Single SoundRecTrigLvl;
        public UInt32 SoundRecMinInterval;
        public UInt32 SoundRecEventPeriod;
        public UInt32 SoundRecPreEventPeriod;

        // Parameter Averaging Settings - these are part with differences with the enable
        public float SPL1;
        public float SPL2;
        public float Peak1;
        public float Peak2;
        public float Peak3;

        // Meter Settings
        public PropOnOff_t AutoCalEnable;
        public TimerMode_t TimerMode;
        public UInt32 TimerStartDate;
        public UInt32 TimerStopDate;
        public Int32 Timer1StartTime;
        public Int32 Timer1StopTime;
        /// <summary>
        /// Timer1 has no enable field of its own, while Timer2 and Timer3 each have one before
        /// their start and stop times.
        /// </summary>
        public PropOnOff_t Timer2Enable;
        public Int32 Timer2StartTime;
        public Int32 Timer2StopTime;
        public PropOnOff_t Timer3Enable;
        public Int32 Timer3StartTime;
        public Int32 Timer3StopTime;
        public Int32 TimedStopDuration;
        public PropOnOff_t DailyTimerMerge;
        /// <summary>
        /// Held as the int-backed ContModeInterval_t, whose value is already in seconds; for
        /// example One_Min is 60.
        /// </summary>
        public ContModeInterval_t ContModeInterval;

        // LDN Settings
        public Int32 DayTime;
        public Int32 EveningTime;
        public float EveningPenalty;
        public Int32 NightTime;
        public float NightPenalty;

        // Ln Settings
        public PropOnOff_t LNEnable;
        /// <summary>
        /// Six Ln percentiles are stored as separate floats, followed by the weighting and detector
        /// used for them.
        /// </summary>
        public float LNPerc1;
        public float LNPerc2;
        public float LNPerc3;
        public float LNPerc4;
        public float LNPerc5;
        public float LNPerc6;
        public FreqWeighting_t LNFrequencyWeighting;
        public DetectorSelect_t LNTimeWeighting;

        // Remote Measurement History Settings
        public bool MeasHistEnable;
        /// <summary>
        /// MeasHistEnable above is a bool, which the marshaller writes by default as a 4-byte
        /// value. It therefore takes as much space as this Int32.
        /// </summary>
        public Int32 MeasHistInterval;

        // Internal
        public byte GainEnable;
        /// <summary>
        /// GainEnable and TimeHistOBAEnable are single bytes placed back to back. The int-backed
        /// PropOnOff_t switches elsewhere in the record take 4 bytes each.
        /// </summary>
        public byte TimeHistOBAEnable;

        // Markers
        public String64_t Marker1;
        /// <summary>
        /// Ten 64-character marker buffers close the record. Like any String64_t, each array must
        /// be assigned before marshalling.
        /// </summary>
        public String64_t Marker2;
        public String64_t Marker3;
        public String64_t Marker4;
        public String64_t Marker5;
        public String64_t Marker6;
        public String64_t Marker7;
        public String64_t Marker8;
        public String64_t Marker9;
        public String64_t Marker10;
    } // MeasSettingsSpartanV1_t;

    // SPARTAN UPDATE(4 of 5) - Spartan add Daily Timer Modes
    public struct MeasSettingsSpartanV2_t
    {
        // Frequency and Time Weighting
        public FreqWeighting_t FrequencyWeighting;
        /// <summary>
        /// MeasSettingsSpartanV2_t declares exactly the fields of MeasSettingsSpartanV1_t, in the
        /// same order and with the same types. Because the two are separate types, a change to one
        /// is not carried to the other, and V3 to V7 embed this one.
        /// </summary>
        public DetectorSelect_t TimeWeighting;
        public PeakWeighting_t PeakWeighting;

        // Dosimeter 1 Settings
        public PropOnOff_t Dos1Enable;
        /// <summary>
        /// The dosimeter groups have the same thirteen-field stride as in MeasSettingsSpartanV1_t.
        /// </summary>
        public Int32 Dos1ConfigSelect;
        public DoseMode_t Dos1Mode;
        public String16_t Dos1Title;
        public FreqWeighting_t Dos1FrequencyWeighting;
        public DetectorSelect_t Dos1TimeWeighting;
        public PeakWeighting_t Dos1PeakWeighting;
        public ExchangeRateId_t Dos1ExchangeRate;
        public PropOnOff_t Dos1ThresholdEnable;
        public float Dos1ThresholdLevel;
        public float Dos1CriterionLevel;
        public Int32 Dos1CriterionTime;
        public float Dos1ShiftTime;

        // Dosimeter 2 Settings
        public PropOnOff_t Dos2Enable;
        public Int32 Dos2ConfigSelect;
        public DoseMode_t Dos2Mode;
        public String16_t Dos2Title;
        public FreqWeighting_t Dos2FrequencyWeighting;
        public DetectorSelect_t Dos2TimeWeighting;
        public PeakWeighting_t Dos2PeakWeighting;
        public ExchangeRateId_t Dos2ExchangeRate;
        public PropOnOff_t Dos2ThresholdEnable;
        public float Dos2ThresholdLevel;
        public float Dos2CriterionLevel;
        public Int32 Dos2CriterionTime;
        public float Dos2ShiftTime;

        // Dosimeter 3 Settings
        public PropOnOff_t Dos3Enable;
        public Int32 Dos3ConfigSelect;
        public DoseMode_t Dos3Mode;
        public String16_t Dos3Title;
        public FreqWeighting_t Dos3FrequencyWeighting;
        public DetectorSelect_t Dos3TimeWeighting;
        public PeakWeighting_t Dos3PeakWeighting;
        public ExchangeRateId_t Dos3ExchangeRate;
        public PropOnOff_t Dos3ThresholdEnable;
        public float Dos3ThresholdLevel;
        public float Dos3CriterionLevel;
        public Int32 Dos3CriterionTime;
        public float Dos3ShiftTime;

        // Dosimeter 4 Settings
        public PropOnOff_t Dos4Enable;
        public Int32 Dos4ConfigSelect;
        public DoseMode_t Dos4Mode;
        public String16_t Dos4Title;
        public FreqWeighting_t Dos4FrequencyWeighting;
        public DetectorSelect_t Dos4TimeWeighting;
        public PeakWeighting_t Dos4PeakWeighting;
        public ExchangeRateId_t Dos4ExchangeRate;
        public PropOnOff_t Dos4ThresholdEnable;
        public float Dos4ThresholdLevel;
        public float Dos4CriterionLevel;
        public Int32 Dos4CriterionTime;
        public float Dos4ShiftTime;

        // Alarm 1 Settings
        public PropOnOff_t Alarm1Enable;
        public PropOnOff_t Alarm1LEDIndicator;
        public DosAlarmSrc_t Alarm1Source;
        public float Alarm1ActionLevel;
        public float Alarm1LimitLevel;

        // Alarm 2 Settings
        public PropOnOff_t Alarm2Enable;
        public PropOnOff_t Alarm2LEDIndicator;
        public DosAlarmSrc_t Alarm2Source;
        public float Alarm2ActionLevel;
        public float Alarm2_LimitLevel;

        // Time History Settings
        public PropOnOff_t TimeHistoryEnable;
        public Int32 TimeHistoryPeriod;       // Measured in seconds
        public UInt32 TimeHistoryFlags;

        // OBA Settings
        public PropOnOff_t OBAEnable;
        public FreqWeighting_t OBAFreqWeight;

        // Event Sound Recording Settings
        public PropOnOff_t EventSoundRecEnable;
        public UInt32 SoundRecTrigSrc;    // uint8_t array[number of enumerations]
        public Single SoundRecTrigLvl;
        public UInt32 SoundRecMinInterval;
        public UInt32 SoundRecEventPeriod;
        public UInt32 SoundRecPreEventPeriod;

        // Parameter Averaging Settings - these are part with differences with the enable
        public float SPL1;
        public float SPL2;
        public float Peak1;
        public float Peak2;
        public float Peak3;

        // Meter Settings
        public PropOnOff_t AutoCalEnable;
        public TimerMode_t TimerMode;
        public UInt32 TimerStartDate;
        public UInt32 TimerStopDate;
        public Int32 Timer1StartTime;
        public Int32 Timer1StopTime;
        public PropOnOff_t Timer2Enable;
        public Int32 Timer2StartTime;
        public Int32 Timer2StopTime;
        public PropOnOff_t Timer3Enable;
        public Int32 Timer3StartTime;
        public Int32 Timer3StopTime;
        public Int32 TimedStopDuration;
        public PropOnOff_t DailyTimerMerge;
        /// <summary>
        /// This field's value is already in seconds (see ContModeInterval_t). DayTime, EveningTime
        /// and NightTime follow as plain Int32 values.
        /// </summary>
        public ContModeInterval_t ContModeInterval;

        // LDN Settings
        public Int32 DayTime;
        public Int32 EveningTime;
        public float EveningPenalty;
        public Int32 NightTime;
        public float NightPenalty;

        // Ln Settings
        public PropOnOff_t LNEnable;
        public float LNPerc1;
        public float LNPerc2;
        public float LNPerc3;
        public float LNPerc4;
        public float LNPerc5;
        public float LNPerc6;
        public FreqWeighting_t LNFrequencyWeighting;
        public DetectorSelect_t LNTimeWeighting;

        // Remote Measurement History Settings
        public bool MeasHistEnable;
        /// <summary>
        /// As in V1, the bool before this field marshals as 4 bytes by default.
        /// </summary>
        public Int32 MeasHistInterval;

        // Internal
        public byte GainEnable;
        public byte TimeHistOBAEnable;

        // Markers
        public String64_t Marker1;
        public String64_t Marker2;
        public String64_t Marker3;
        public String64_t Marker4;
        public String64_t Marker5;
        public String64_t Marker6;
        public String64_t Marker7;
        public String64_t Marker8;
        public String64_t Marker9;
        public String64_t Marker10;
    }; // MeasSettingsSpartanV2_t;


    /// <summary>
    /// Declares the same fields, order and types as both versioned measurement records. Only
    /// OverallDataFileSpartan_t embeds it, so a field added here does not appear in V1 to V7 files.
    /// </summary>
    public struct MeasSettingsSpartan_t
    {
        // Frequency and Time Weighting
        public FreqWeighting_t FrequencyWeighting;
        public DetectorSelect_t TimeWeighting;
        public PeakWeighting_t PeakWeighting;

        // Dosimeter 1 Settings
        public PropOnOff_t Dos1Enable;
        /// <summary>
        /// Dosimeter groups 1 to 4 again have thirteen fields each.
        /// </summary>
        public Int32 Dos1ConfigSelect;
        public DoseMode_t Dos1Mode;
        public String16_t Dos1Title;
        public FreqWeighting_t Dos1FrequencyWeighting;
        public DetectorSelect_t Dos1TimeWeighting;
        public PeakWeighting_t Dos1PeakWeighting;
        public ExchangeRateId_t Dos1ExchangeRate;
        public PropOnOff_t Dos1ThresholdEnable;
        public float Dos1ThresholdLevel;
        public float Dos1CriterionLevel;
        public Int32 Dos1CriterionTime;
        public float Dos1ShiftTime;

        // Dosimeter 2 Settings
        public PropOnOff_t Dos2Enable;
        public Int32 Dos2ConfigSelect;
        public DoseMode_t Dos2Mode;
        public String16_t Dos2Title;
        public FreqWeighting_t Dos2FrequencyWeighting;
        public DetectorSelect_t Dos2TimeWeighting;
        public PeakWeighting_t Dos2PeakWeighting;
        public ExchangeRateId_t Dos2ExchangeRate;
        public PropOnOff_t Dos2ThresholdEnable;
        public float Dos2ThresholdLevel;
        public float Dos2CriterionLevel;
        public Int32 Dos2CriterionTime;
        public float Dos2ShiftTime;

        // Dosimeter 3 Settings
        public PropOnOff_t Dos3Enable;
        public Int32 Dos3ConfigSelect;
        public DoseMode_t Dos3Mode;
        public String16_t Dos3Title;
        public FreqWeighting_t Dos3FrequencyWeighting;
        public DetectorSelect_t Dos3TimeWeighting;
        public PeakWeighting_t Dos3PeakWeighting;
        public ExchangeRateId_t Dos3ExchangeRate;
        public PropOnOff_t Dos3ThresholdEnable;
        public float Dos3ThresholdLevel;
        public float Dos3CriterionLevel;
        public Int32 Dos3CriterionTime;
        public float Dos3ShiftTime;

        // Dosimeter 4 Settings
        public PropOnOff_t Dos4Enable;
        public Int32 Dos4ConfigSelect;
        public DoseMode_t Dos4Mode;
        public String16_t Dos4Title;
        public FreqWeighting_t Dos4FrequencyWeighting;
        public DetectorSelect_t Dos4TimeWeighting;
        public PeakWeighting_t Dos4PeakWeighting;
        public ExchangeRateId_t Dos4ExchangeRate;
        public PropOnOff_t Dos4ThresholdEnable;
        public float Dos4ThresholdLevel;
        public float Dos4CriterionLevel;
        public Int32 Dos4CriterionTime;
        public float Dos4ShiftTime;

        // Alarm 1 Settings
        public PropOnOff_t Alarm1Enable;
        public PropOnOff_t Alarm1LEDIndicator;
        public DosAlarmSrc_t Alarm1Source;
        public float Alarm1ActionLevel;
        public float Alarm1LimitLevel;

        // Alarm 2 Settings
        public PropOnOff_t Alarm2Enable;
        public PropOnOff_t Alarm2LEDIndicator;
        public DosAlarmSrc_t Alarm2Source;
        public float Alarm2ActionLevel;
        public float Alarm2_LimitLevel;

        // Time History Settings
        public PropOnOff_t TimeHistoryEnable;
        public Int32 TimeHistoryPeriod;       // Measured in seconds
        /// <summary>
        /// Time-history period and flags keep the same position relative to the dosimeter and alarm
        /// groups as in the versioned records.
        /// </summary>
        public UInt32 TimeHistoryFlags;

        // OBA Settings
        public PropOnOff_t OBAEnable;
        public FreqWeighting_t OBAFreqWeight;

        // Event Sound Recording Settings
        public PropOnOff_t EventSoundRecEnable;
        public UInt32 SoundRecTrigSrc;    // uint8_t array[number of enumerations]
        public Single SoundRecTrigLvl;
        public UInt32 SoundRecMinInterval;
        public UInt32 SoundRecEventPeriod;
        public UInt32 SoundRecPreEventPeriod;

        // Parameter Averaging Settings - these are part with differences with the enable
        public float SPL1;
        public float SPL2;
        public float Peak1;
        public float Peak2;
        public float Peak3;

        // Meter Settings
        public PropOnOff_t AutoCalEnable;
        public TimerMode_t TimerMode;
        public UInt32 TimerStartDate;
        public UInt32 TimerStopDate;
        public Int32 Timer1StartTime;
        public Int32 Timer1StopTime;
        public PropOnOff_t Timer2Enable;
        public Int32 Timer2StartTime;
        public Int32 Timer2StopTime;
        public PropOnOff_t Timer3Enable;
        public Int32 Timer3StartTime;
        public Int32 Timer3StopTime;
        public Int32 TimedStopDuration;
        public PropOnOff_t DailyTimerMerge;
        public ContModeInterval_t ContModeInterval;

        // LDN Settings
        public Int32 DayTime;
        public Int32 EveningTime;
        public float EveningPenalty;
        public Int32 NightTime;
        public float NightPenalty;

        // Ln Settings
        public PropOnOff_t LNEnable;
        public float LNPerc1;
        public float LNPerc2;
        public float LNPerc3;
        public float LNPerc4;
        public float LNPerc5;
        public float LNPerc6;
        public FreqWeighting_t LNFrequencyWeighting;
        public DetectorSelect_t LNTimeWeighting;

        // Remote Measurement History Settings
        public bool MeasHistEnable;
        /// <summary>
        /// Measurement history again pairs a 4-byte marshalled bool with this Int32.
        /// </summary>
        public Int32 MeasHistInterval;

        // Internal
        public byte GainEnable;
        public byte TimeHistOBAEnable;

        // Markers
        public String64_t Marker1;
        public String64_t Marker2;
        public String64_t Marker3;
        public String64_t Marker4;
        public String64_t Marker5;
        public String64_t Marker6;
        public String64_t Marker7;
        public String64_t Marker8;
        public String64_t Marker9;
        /// <summary>
        /// Marker10 ends the record. Any field appended after it would lengthen the
        /// measurement-settings block of OverallDataFileSpartan_t and move the blocks that follow.
        /// </summary>
        public String64_t Marker10;
    }
}
