/*
 * Declares plain value types that mirror a meter's binary records: time history entries,
 * time-weighted averages, user preferences, weather statistics and sound level measurement blocks.
 * No methods live here. When bytes are marshaled in or out, they take the shape of these structs,
 * so field order, field types and each MarshalAs size together fix the byte layout.
 * UserPreferences_t and the slm types build larger records out of the small set_* wrappers and
 * detector structs, so a size change in a wrapper moves every field after it.
 */
using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    #region unsorted
    /// <summary>
    /// A single time history record.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Explicit)]
    public struct TimeHistory_t
    {
        /// <summary>
        /// Explicit offsets make this a 16-byte record. Offsets 8 and 12 each hold one 4-byte value
        /// that can be read two ways.
        /// </summary>
        [FieldOffset(0)]
        public UInt32 flag;
        [FieldOffset(4)]
        public UInt32 timestamp;
        /// <summary>
        /// action and duration share bytes 8–11, so writing one overwrites the other. Reading
        /// duration after setting action reinterprets the same bits as a float; it does not convert
        /// the number.
        /// </summary>
        [FieldOffset(8)]
        public UInt32 action;
        [FieldOffset(8)]
        public float duration;
        /// <summary>
        /// record and level share bytes 12–15 in the same way. For example, record = 1065353216
        /// (0x3F800000) reads back as level 1.0f.
        /// </summary>
        [FieldOffset(12)]
        public Int32 record;
        [FieldOffset(12)]
        public float level;
    }

    /// <summary>
    /// Time weighted average data.
    /// </summary>
    [Serializable]
    public struct Twa_t
    {
        /// <summary>
        /// With the default sequential layout these fall at offsets 0, 4, 8 and 12. The two UInt64
        /// fields then align to 16 and 24, giving a 32-byte struct.
        /// </summary>
        public float level;
        public float time;
        /// <summary>
        /// Callers cannot set this private field, but it still occupies bytes 8–11. Removing it
        /// would shift count and both UInt64 fields.
        /// </summary>
        private int p_twa;
        public int count;
        public UInt64 dosefract;
        public UInt64 dose;
    }

    /// <summary>
    /// User preference settings of a meter.
    /// </summary>
    [Serializable]
    public struct UserPreferences_t
    {
        /// <summary>
        /// Every member is a set_* wrapper, so each setting carries its own teds and flags beside
        /// its value. The declaration order is the marshaled order, so inserting or reordering
        /// fields changes where every later setting is read.
        /// </summary>
        public set_Enum LockCal;
        public set_Enum LockTask;
        public set_Enum LockMode;
        public set_UnsignedInt LockCombination;
        public set_Enum DateFormat;
        public set_Enum AutoSyncDateTime;
        public set_Enum DecimalFormat;
        public set_Enum AutoStoreMode;
        public set_Enum ResetPrompt;
        public set_Enum Language;
        public set_Enum PowerAutoSleep;
        public set_Enum PowerAutoOff;
        public set_Enum BackLight;
        public set_Enum BackLightTimer;
        public set_Enum BatteryType;
        public set_Enum Outputs;
        public set_Int DisplayContrast;
        public set_Enum VoiceCompression;
        public set_Enum OverwriteOldestFiles;
        public set_Enum TaktMetricEnable;
        public set_Enum CompressDataFiles;
        public set_Enum USBStorage;
        /// <summary>
        /// Each full octave spectrum reserves 12 floats and each third octave spectrum reserves 36,
        /// as set_FloatArray11 and set_FloatArray13 declare below.
        /// </summary>
        public set_FloatArray11 FullOctaveReferenceSpectra1;
        public set_FloatArray11 FullOctaveReferenceSpectra2;
        public set_FloatArray11 FullOctaveReferenceSpectra3;
        public set_FloatArray11 FullOctaveReferenceSpectra4;
        public set_FloatArray13 ThirdOctaveReferenceSpectra1;
        public set_FloatArray13 ThirdOctaveReferenceSpectra2;
        public set_FloatArray13 ThirdOctaveReferenceSpectra3;
        public set_FloatArray13 ThirdOctaveReferenceSpectra4;
        public set_Int StartupTab;
        public set_UnsignedInt DisplayOptions1;
        public set_UnsignedInt DisplayOptions2;
        public set_UnsignedInt DisplayOptions3;
        public set_UnsignedInt DisplayOptions4;
        public set_UnsignedInt DisplayOptions5;
        public set_UnsignedInt DisplayOptions6;
        public set_UnsignedInt DisplayOptions7;
        public set_UnsignedInt DisplayOptions8;
        public set_Int GraphBottom;
        public set_Int GraphHeight;
        public set_Int OBAGraphBottom;
        public set_Int OBAGraphHeight;
        public set_Int AnyLevelItem1;
        public set_Int AnyLevelItem2;
        /// <summary>
        /// Each set_String embeds a 255-character buffer. With the default ANSI charset and int
        /// alignment, it adds 264 bytes to this struct.
        /// </summary>
        public set_String ModemPhoneNumber;
        public set_String ModemPassword;
        public set_Int ModemMonitorNumber;
        public set_String ModemInitializationString;
        public set_Enum ModemOnOff;
        public set_Int ModemDialOutSetting;
        public set_Enum WirelessModemOnOff;
        public set_String EdgeApn;
        public set_String EdgeApnUsername;
        public set_String EdgeApnPassword;
        public set_String EdgePassword;
        public set_Int EdgeMonitorNumber;
        public set_Enum UnitsSystem;
        public set_Enum GPSMode;
        public set_Enum RICorrection;
        public set_Enum USBPORTOnOff;
        public set_Int TimezoneCorrectionHours;
        public set_Int TimezoneCorrectionMinutes;
        public set_Int LogicIn;
        public set_Int LogicOut;
        public set_String FullOctaveReferenceSpectra1Name;
        public set_String FullOctaveReferenceSpectra2Name;
        public set_String FullOctaveReferenceSpectra3Name;
        public set_String FullOctaveReferenceSpectra4Name;
        public set_String ThirdOctaveReferenceSpectra1Name;
        public set_String ThirdOctaveReferenceSpectra2Name;
        public set_String ThirdOctaveReferenceSpectra3Name;
        public set_String ThirdOctaveReferenceSpectra4Name;
        public set_Enum RS232OnOff;
        public set_Int BaudRateSetting;
        public set_Int FlowControl;
        public set_Float ExtShutoffVolts;
        public set_Int AnyLevelItem3;
        public set_Int AnyLevelItem4;
        /// <summary>
        /// SizeConst 3 lays out three set_Enum values inline, 36 bytes in all. The native record
        /// has room for exactly three entries.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public set_Enum[] SMSOutType;
        /// <summary>
        /// Three inline set_String slots of 264 bytes each, so this array alone spans 792 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public set_String[] SMSOutNumber;
        public set_UnsignedInt OptionsMask;
        public set_Enum BluetoothOnOff;
        public set_Enum FFT_CursorType;
        public set_Int FFT_NumHarmonics;
        public set_Int FFT_GraphBottom;
        public set_Int FFT_GraphHeight;
        public set_Enum IntEtWatchdog;
        public set_Enum PRM2103Heater;
        public set_String NetworkPassword;
        public set_UnsignedInt DisplayBrightness;
        public set_Enum BatteryChargeOnOff;
        public set_String TimeZone;
        public set_Enum DisplayColorScheme;
        /// <summary>
        /// Four inline set_String slots, one per server entry, 1056 bytes together.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public set_String[] NtpServers;
        public set_Enum SftpServiceType;
        public set_String SftpHost;
        public set_String SftpPath;
        public set_String SftpUserName;
        public set_String SftpPwdEncrypted;
        public set_Enum SftpPushControl;
        public set_Enum SftpMoveCopy;
        public set_Enum SftpEmailControl;
        public set_UnsignedInt EmailAlertControl;
        public set_Enum FftHorizontalUnits;
        public set_Enum FftYAxisScale;
        public set_Enum Rv50LowPowerEnable;
        public set_UnsignedInt Rv50EnaTime;
        public set_UnsignedInt Rv50EnaDuration;
        public set_UnsignedInt Rv50EnaAlertTimeout;
        public set_UnsignedInt SchedulingEnable;
        public set_Enum FftUserXducerUnits;
        /// <summary>
        /// This private trailing int adds four bytes at the end of the marshaled record. Nothing in
        /// this file reads or writes it.
        /// </summary>
        private int PADDING;
    }

    /// <summary>
    /// Weather station data.
    /// </summary>
    [Serializable]
    public struct WeatherData_t
    {
        public float WindSpeedAvg;
        public float WindSpeedMax;
        public float WindSpeedMin;
        /// <summary>
        /// Eight UInt32 entries stored inline right after the three wind speed floats, occupying
        /// offsets 12 through 43.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U4)]
        public UInt32[] WindDirStats;
        public float WindDirMax;
        public float ADC1Avg;
        public float ADC1Max;
        public float ADC1Min;
        public float ADC2Avg;
        public float ADC2Max;
        public float ADC2Min;
        public float ADC3Avg;
        public float ADC3Max;
        public float ADC3Min;
        public float RainTotal;
        public float RainMaxRate;
        public float RainDuration;
        /// <summary>
        /// The private accumulator and count pairs keep their positions between the rain fields and
        /// the hail fields, though callers cannot read them. Deleting any of them would shift
        /// HailTotal and every field after it.
        /// </summary>
        private UInt32 WindAccm;
        private UInt32 WindCount;
        private float ADC1Accm;
        private UInt32 ADC1Count;
        private float ADC2Accm;
        private UInt32 ADC2Count;
        private float ADC3Accm;
        private UInt32 ADC3Count;
        public float HailTotal;
        public float HailMaxRate;
        public float HailDuration;
    }

    /// <summary>
    /// Degrees and minutes.
    /// </summary>
    [Serializable]
    public struct degmin
    {
        /// <summary>
        /// A value split into whole degrees and fractional minutes, for example deg = 40 and min =
        /// 30.5.
        /// </summary>
        public int deg;
        public float min;
    }

    /// <summary>
    /// Byte string setting.
    /// </summary>
    [Serializable]
    public struct set_ByteString
    {
        /// <summary>
        /// 256 inline bytes, followed by teds at offset 256 and flags at 260, for 264 bytes in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] data;
        public int teds;
        public int flags;
    }

    /// <summary>
    /// Enumerated setting.
    /// </summary>
    [Serializable]
    public struct set_Enum
    {
        /// <summary>
        /// This is the shared set_* pattern: data holds the value, then teds and flags follow. With
        /// three ints, the wrapper is 12 bytes.
        /// </summary>
        public int data;
        public int teds;
        public int flags;
    }

    /// <summary>
    /// Enumerated float setting.
    /// </summary>
    [Serializable]
    public struct set_EnumFloats
    {
        /// <summary>
        /// Same 12-byte layout as set_Enum; data is an int here as well.
        /// </summary>
        public int data;
        public int teds;
        public int flags;
    }

    /// <summary>
    /// Enumerated integer setting.
    /// </summary>
    [Serializable]
    public struct set_EnumInts
    {
        /// <summary>
        /// Also identical to set_Enum: three ints and 12 bytes.
        /// </summary>
        public int data;
        public int teds;
        public int flags;
    }

    /// <summary>
    /// Float setting.
    /// </summary>
    [Serializable]
    public struct set_Float
    {
        /// <summary>
        /// Only data's type differs from set_Int. A float still fills four bytes, so teds stays at
        /// offset 4 and the wrapper stays 12 bytes.
        /// </summary>
        public float data;
        public int teds;
        public int flags;
    }

    /// <summary>
    /// Full octave float array setting.
    /// </summary>
    [Serializable]
    public struct set_FloatArray11
    {
        /// <summary>
        /// Reserves 12 floats (48 bytes) inline, so teds sits at offset 48 and the wrapper is 56
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.R4)]
        public float[] data;
        public int teds;
        public int flags;
    }

    /// <summary>
    /// Third octave float array setting.
    /// </summary>
    [Serializable]
    public struct set_FloatArray13
    {
        /// <summary>
        /// Reserves 36 floats (144 bytes) inline, so teds sits at offset 144 and the wrapper is 152
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36, ArraySubType = UnmanagedType.R4)]
        public float[] data;
        public int teds;
        public int flags;
    }

    /// <summary>
    /// IP address setting.
    /// </summary>
    [Serializable]
    public struct set_IPAddr
    {
        /// <summary>
        /// Four inline bytes, so teds follows directly at offset 4.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] data;
        public int teds;
        public int flags;
    }

    /// <summary>
    /// Integer setting.
    /// </summary>
    [Serializable]
    public struct set_Int
    {
        public int data;
        public int teds;
        public int flags;
    }

    /// <summary>
    /// String setting.
    /// </summary>
    [Serializable]
    public struct set_String
    {
        /// <summary>
        /// ByValTStr embeds a fixed 255-character buffer. When marshaled out, a longer string is
        /// cut to 254 characters plus a terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string data;
        public int teds;
        public int flags;
    }

    /// <summary>
    /// Ln table setting.
    /// </summary>
    [Serializable]
    public struct set_TableFloatsLNS
    {
        /// <summary>
        /// Six inline floats (24 bytes) come before teds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.R4)]
        public float[] data;
        public int teds;
        public int flags;
    }

    /// <summary>
    /// Unsigned integer setting.
    /// </summary>
    [Serializable]
    public struct set_UnsignedInt
    {
        /// <summary>
        /// data is a UInt32 here; this is the only set_* wrapper whose value is unsigned.
        /// </summary>
        public UInt32 data;
        public int teds;
        public int flags;
    }

    /// <summary>
    /// Sound level meter measurement data.
    /// </summary>
    [Serializable]
    public struct slm
    {
        public UInt32 flags;
        public float runtime;
        public float pausetime;
        public UInt32 count;
        public UInt32 starttime;
        public UInt32 endtime;
        /// <summary>
        /// Three DetectorTs_t blocks, in a, c, z order, come before all band detectors.
        /// </summary>
        public DetectorTs_t a;
        public DetectorTs_t c;
        public DetectorTs_t z;
        /// <summary>
        /// octave3 through octave14 are twelve Detector_t fields, matching the SizeConst 12 of
        /// slm2's octave array.
        /// </summary>
        public Detector_t octave3;
        public Detector_t octave4;
        public Detector_t octave5;
        public Detector_t octave6;
        public Detector_t octave7;
        public Detector_t octave8;
        public Detector_t octave9;
        public Detector_t octave10;
        public Detector_t octave11;
        public Detector_t octave12;
        public Detector_t octave13;
        public Detector_t octave14;
        /// <summary>
        /// third8 through third43 are thirty-six fields, matching slm2's third array of 36. Both
        /// types therefore list the same detectors in the same order.
        /// </summary>
        public Detector_t third8;
        public Detector_t third9;
        public Detector_t third10;
        public Detector_t third11;
        public Detector_t third12;
        public Detector_t third13;
        public Detector_t third14;
        public Detector_t third15;
        public Detector_t third16;
        public Detector_t third17;
        public Detector_t third18;
        public Detector_t third19;
        public Detector_t third20;
        public Detector_t third21;
        public Detector_t third22;
        public Detector_t third23;
        public Detector_t third24;
        public Detector_t third25;
        public Detector_t third26;
        public Detector_t third27;
        public Detector_t third28;
        public Detector_t third29;
        public Detector_t third30;
        public Detector_t third31;
        public Detector_t third32;
        public Detector_t third33;
        public Detector_t third34;
        public Detector_t third35;
        public Detector_t third36;
        public Detector_t third37;
        public Detector_t third38;
        public Detector_t third39;
        public Detector_t third40;
        public Detector_t third41;
        public Detector_t third42;
        public Detector_t third43;
    }

    /// <summary>
    /// Sound level meter measurement data with band arrays.
    /// </summary>
    public struct slm2
    {
        public UInt32 flags;
        public float runtime;
        public float pausetime;
        public UInt32 count;
        public UInt32 starttime;
        public UInt32 endtime;
        public DetectorTs_t a;
        public DetectorTs_t c;
        public DetectorTs_t z;
        /// <summary>
        /// A ByValArray of structs lays its 12 Detector_t elements inline, in the place where slm
        /// keeps octave3 through octave14.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Detector_t[] octave;
        /// <summary>
        /// 36 inline elements that mirror slm's third8 through third43, placed after the octave
        /// block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
        public Detector_t[] third;
    }

    /// <remarks>
    /// <para>
    /// I think this structure is obsolete.
    /// I'm guessing that it was going to be used to tailor the max data fetch
    /// for different index sizes, but I'm pretty sure we're not doing this.
    /// As-is, in light of the size issues, this particular structure has been removed
    /// from thOptionInfo.
    /// I'm leaving the code in place for now -- ultimately, I think I should delete
    /// this structure all-together.
    /// </para>
    /// </remarks>
    [StructLayout(LayoutKind.Sequential)]
    public struct stTHItemInfo_t
    {
        public int ndx;
        public THOptionId id;
        public THOptionType type;
        public UnitType unitType;
        /// <summary>
        /// Without MarshalAs, a string field in a sequential struct marshals as a pointer to a
        /// native string, not as an inline buffer.
        /// </summary>
        public string label;
        public int order;
    }

    /// <remarks>
    /// Option ID values are initialized after it is determined whether the
    /// device is Spartan or LXT..
    /// </remarks>
    [StructLayout( LayoutKind.Sequential )]
    public struct stTHOptionInfo_t
    {
        public THOptionId id;
        public THOptionFlag flag;
        public UInt32 option;
        public THOptionType type;
        public UnitType unitType;
        /// <summary>
        /// Like stTHItemInfo_t.label, this marshals as a pointer rather than as an inline buffer,
        /// unlike set_String.data.
        /// </summary>
        public string label;
        public Int32 Cnt;
        public Int32 order;
    }
    #endregion
}
