using System;
using System.Linq;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    #region unsorted
    /// <summary>
    /// Options used for TH generation and TcpServ responses.
    /// </summary>
    [Flags]
    public enum THOptions1 : UInt32
    {
        /// <summary>
        /// ID_TH_LEQ
        /// </summary>
        ID_TH_LEQ = 0x00000001,
        /// <summary>
        /// ID_TH_LPEAK
        /// </summary>
        ID_TH_LPEAK = 0x00000002,
        /// <summary>
        /// ID_TH_SPL
        /// </summary>
        ID_TH_SPL = 0x00000004,
        /// <summary>
        /// ID_TH_LMAX
        /// </summary>
        ID_TH_LMAX = 0x00000008,
        /// <summary>
        /// ID_TH_LMIN
        /// </summary>
        ID_TH_LMIN = 0x00000010,
        /// <summary>
        /// ID_TH_LTM5
        /// </summary>
        ID_TH_LTM5 = 0x00000020,
        /// <summary>
        /// ID_TH_LTWA1
        /// </summary>
        ID_TH_LTWA1 = 0x00000040,
        /// <summary>
        /// ID_TH_LTWA2
        /// </summary>
        ID_TH_LTWA2 = 0x00000080,
        /// <summary>
        /// ID_TH_LTWA3
        /// </summary>
        ID_TH_LTWA3 = 0x00000100,
        /// <summary>
        /// ID_TH_LTWA4
        /// </summary>
        ID_TH_LTWA4 = 0x00000200,
        /// <summary>
        /// ID_TH_ALEQ
        /// </summary>
        ID_TH_ALEQ = 0x00000400,
        /// <summary>
        /// ID_TH_APEAK
        /// </summary>
        ID_TH_APEAK = 0x00000800,
        /// <summary>
        /// ID_TH_ASLOWSPL
        /// </summary>
        ID_TH_ASLOWSPL = 0x00001000,
        /// <summary>
        /// ID_TH_ASLOWMAX
        /// </summary>
        ID_TH_ASLOWMAX = 0x00002000,
        /// <summary>
        /// ID_TH_ASLOWMIN
        /// </summary>
        ID_TH_ASLOWMIN = 0x00004000,
        /// <summary>
        /// ID_TH_AFASTSPL
        /// </summary>
        ID_TH_AFASTSPL = 0x00008000,
        /// <summary>
        /// ID_TH_AFASTMAX
        /// </summary>
        ID_TH_AFASTMAX = 0x00010000,
        /// <summary>
        /// ID_TH_AFASTMIN
        /// </summary>
        ID_TH_AFASTMIN = 0x00020000,
        /// <summary>
        /// ID_TH_AIMPLSPL
        /// </summary>
        ID_TH_AIMPLSPL = 0x00040000,
        /// <summary>
        /// ID_TH_AIMPLMAX
        /// </summary>
        ID_TH_AIMPLMAX = 0x00080000,
        /// <summary>
        /// ID_TH_AIMPLMIN
        /// </summary>
        ID_TH_AIMPLMIN = 0x00100000,
        /// <summary>
        /// ID_TH_CLEQ
        /// </summary>
        ID_TH_CLEQ = 0x00200000,
        /// <summary>
        /// ID_TH_CPEAK
        /// </summary>
        ID_TH_CPEAK = 0x00400000,
        /// <summary>
        /// ID_TH_CSLOWSPL
        /// </summary>
        ID_TH_CSLOWSPL = 0x00800000,
        /// <summary>
        /// ID_TH_CSLOWMAX
        /// </summary>
        ID_TH_CSLOWMAX = 0x01000000,
        /// <summary>
        /// ID_TH_CSLOWMIN
        /// </summary>
        ID_TH_CSLOWMIN = 0x02000000,
        /// <summary>
        /// ID_TH_CFASTSPL
        /// </summary>
        ID_TH_CFASTSPL = 0x04000000,
        /// <summary>
        /// ID_TH_CFASTMAX
        /// </summary>
        ID_TH_CFASTMAX = 0x08000000,
        /// <summary>
        /// ID_TH_CFASTMIN
        /// </summary>
        ID_TH_CFASTMIN = 0x10000000,
        /// <summary>
        /// ID_TH_CIMPLSPL
        /// </summary>
        ID_TH_CIMPLSPL = 0x20000000,
        /// <summary>
        /// ID_TH_CIMPLMAX
        /// </summary>
        ID_TH_CIMPLMAX = 0x40000000,
        /// <summary>
        /// ID_TH_CIMPLMIN
        /// </summary>
        ID_TH_CIMPLMIN = 0x80000000,
    }

    /// <summary>
    /// Options used for TH generation and TcpServ responses.
    /// </summary>
    [Flags]
    public enum THOptions2 : UInt32
    {
        /// <summary>
        /// ID_TH_ZLEQ
        /// </summary>
        ID_TH_ZLEQ = 0x00000001,
        /// <summary>
        /// ID_TH_ZPEAK
        /// </summary>
        ID_TH_ZPEAK = 0x00000002,
        /// <summary>
        /// ID_TH_ZSLOWSPL
        /// </summary>
        ID_TH_ZSLOWSPL = 0x00000004,
        /// <summary>
        /// ID_TH_ZSLOWMAX
        /// </summary>
        ID_TH_ZSLOWMAX = 0x00000008,
        /// <summary>
        /// ID_TH_ZSLOWMIN
        /// </summary>
        ID_TH_ZSLOWMIN = 0x00000010,
        /// <summary>
        /// ID_TH_ZFASTSPL
        /// </summary>
        ID_TH_ZFASTSPL = 0x00000020,
        /// <summary>
        /// ID_TH_ZFASTMAX
        /// </summary>
        ID_TH_ZFASTMAX = 0x00000040,
        /// <summary>
        /// ID_TH_ZFASTMIN
        /// </summary>
        ID_TH_ZFASTMIN = 0x00000080,
        /// <summary>
        /// ID_TH_ZIMPLSPL
        /// </summary>
        ID_TH_ZIMPLSPL = 0x00000100,
        /// <summary>
        /// ID_TH_ZIMPLMAX
        /// </summary>
        ID_TH_ZIMPLMAX = 0x00000200,
        /// <summary>
        /// ID_TH_ZIMPLMIN
        /// </summary>
        ID_TH_ZIMPLMIN = 0x00000400,
        /// <summary>
        /// ID_TH_BATTERY
        /// </summary>
        ID_TH_BATTERY = 0x00000800,
        /// <summary>
        /// ID_TH_EXTPOWER
        /// </summary>
        ID_TH_EXTPOWER = 0x00001000,
        /// <summary>
        /// ID_TH_INTTEMP
        /// </summary>
        ID_TH_INTTEMP = 0x00002000,
        /// <summary>
        /// ID_TH_2102TEMPERATURE
        /// </summary>
        ID_TH_2102TEMPERATURE = 0x00004000,
        /// <summary>
        /// ID_TH_2102HUMIDITY
        /// </summary>
        ID_TH_2102HUMIDITY = 0x00008000,
        /// <summary>
        /// ID_TH_WINDSPD
        /// </summary>
        ID_TH_WINDSPD = 0x00010000,
        /// <summary>
        /// ID_TH_GUSTDIR
        /// </summary>
        ID_TH_GUSTDIR = 0x00020000,
        /// <summary>
        /// ID_TH_ADC1AVG
        /// </summary>
        ID_TH_ADC1AVG = 0x00040000,
        /// <summary>
        /// ID_TH_ADC2AVG
        /// </summary>
        ID_TH_ADC2AVG = 0x00080000,
        /// <summary>
        /// ID_TH_CMINUSA
        /// </summary>
        ID_TH_CMINUSA = 0x00100000,
        /// <summary>
        /// ID_TH_OBALEQ_UNUSED
        /// </summary>
        ID_TH_OBALEQ_UNUSED = 0x00200000,
        /// <summary>
        /// ID_TH_OBALMAX_UNUSED
        /// </summary>
        ID_TH_OBALMAX_UNUSED = 0x00400000,
        /// <summary>
        /// ID_TH_OBASPL_UNUSED
        /// </summary>
        ID_TH_OBASPL_UNUSED = 0x00800000,
        /// <summary>
        /// ID_TH_OBASPL11
        /// </summary>
        ID_TH_OBASPL11 = 0x01000000,
        /// <summary>
        /// ID_TH_OBALEQ11
        /// </summary>
        ID_TH_OBALEQ11 = 0x02000000,
        /// <summary>
        /// ID_TH_OBAMAX11
        /// </summary>
        ID_TH_OBAMAX11 = 0x04000000,
        /// <summary>
        /// ID_TH_OBAMIN11
        /// </summary>
        ID_TH_OBAMIN11 = 0x08000000,
        /// <summary>
        /// ID_TH_OBASPL13
        /// </summary>
        ID_TH_OBASPL13 = 0x10000000,
        /// <summary>
        /// ID_TH_OBALEQ13
        /// </summary>
        ID_TH_OBALEQ13 = 0x20000000,
        /// <summary>
        /// ID_TH_OBAMAX13
        /// </summary>
        ID_TH_OBAMAX13 = 0x40000000,
        /// <summary>
        /// ID_TH_OBAMIN13
        /// </summary>
        ID_TH_OBAMIN13 = 0x80000000,
    }

    /// <summary>
    /// Options used for TH generation and TcpServ responses.
    /// </summary>
    [Flags]
    public enum THOptions3 : UInt32
    {
        /// <summary>
        /// ID_TH_GUSTSPEED
        /// </summary>
        ID_TH_GUSTSPEED = 0x00000001,
        /// <summary>
        /// ID_TH_ADC1MAX
        /// </summary>
        ID_TH_ADC1MAX = 0x00000002,
        /// <summary>
        /// ID_TH_ADC1MIN
        /// </summary>
        ID_TH_ADC1MIN = 0x00000004,
        /// <summary>
        /// ID_TH_ADC2MAX
        /// </summary>
        ID_TH_ADC2MAX = 0x00000008,
        /// <summary>
        /// ID_TH_ADC2MIN
        /// </summary>
        ID_TH_ADC2MIN = 0x00000010,
        /// <summary>
        /// ID_TH_ADC3AVG
        /// </summary>
        ID_TH_ADC3AVG = 0x00000020,
        /// <summary>
        /// ID_TH_ADC3MAX
        /// </summary>
        ID_TH_ADC3MAX = 0x00000040,
        /// <summary>
        /// ID_TH_ADC3MIN
        /// </summary>
        ID_TH_ADC3MIN = 0x00000080,
        /// <summary>
        /// ID_TH_AVG_WIN_DIR
        /// </summary>
        ID_TH_AVG_WIN_DIR = 0x00000100,
        /// <summary>
        /// ID_TH_RAIN_MAX_INTENSITY
        /// </summary>
        ID_TH_RAIN_MAX_INTENSITY = 0x00000200,
        /// <summary>
        /// ID_TH_HAIL_MAX_INTENSITY
        /// </summary>
        ID_TH_HAIL_MAX_INTENSITY = 0x00000400,
        /// <summary>
        /// ID_TH_DUR_FRAC
        /// </summary>
        ID_TH_DUR_FRAC = 0x00000800,
        /// <summary>
        /// ID_TH_WSLOWSPL
        /// </summary>
        ID_TH_WSLOWSPL = 0x00001000,
        /// <summary>
        /// ID_TH_WFASTSPL
        /// </summary>
        ID_TH_WFASTSPL = 0x00002000,
        /// <summary>
        /// ID_TH_WIMPLSPL
        /// </summary>
        ID_TH_WIMPLSPL = 0x00004000,
        /// <summary>
        /// ID_TH_WIMPLMINUSLEQ
        /// </summary>
        ID_TH_WIMPLMINUSLEQ = 0x00008000,
        /// <summary>
        /// ID_TH_LN1
        /// </summary>
        ID_TH_LN1 = 0x00010000,
        /// <summary>
        /// ID_TH_LN2
        /// </summary>
        ID_TH_LN2 = 0x00020000,
        /// <summary>
        /// ID_TH_LN3
        /// </summary>
        ID_TH_LN3 = 0x00040000,
        /// <summary>
        /// ID_TH_LN4
        /// </summary>
        ID_TH_LN4 = 0x00080000,
        /// <summary>
        /// ID_TH_LN5
        /// </summary>
        ID_TH_LN5 = 0x00100000,
        /// <summary>
        /// ID_TH_LN6
        /// </summary>
        ID_TH_LN6 = 0x00200000,
        /// <summary>
        /// ID_TH_LN_ENABLES
        /// </summary>
        ID_TH_LN_ENABLES = 0x003f0000,
        /// <summary>
        /// ID_TH_RUNNING_LEQ
        /// </summary>
        ID_TH_RUNNING_LEQ = 0x00400000,
        /// <summary>
        /// ID_TH_RAIN_ACCUMULATION
        /// </summary>
        ID_TH_RAIN_ACCUMULATION = 0x00800000,
        /// <summary>
        /// ID_TH_RAIN_DURATION
        /// </summary>
        ID_TH_RAIN_DURATION = 0x01000000,
        /// <summary>
        /// ID_TH_HAIL_ACCUMULATION
        /// </summary>
        ID_TH_HAIL_ACCUMULATION = 0x02000000,
        /// <summary>
        /// ID_TH_HAIL_DURATION
        /// </summary>
        ID_TH_HAIL_DURATION = 0x04000000,
    }

    ///<summary>
    ///<remarks>
    ///2013-04-11 Modified for XthOctave.
    ///ThirdOctaveSpectralIndex is not being asserted in the legacy ReportHelper2.
    ///ThirdOctaveSpectralIndex is used for calculating and indexing into various
    ///detectors (ThirdOctaveSpectralData_t), which have two key properties: data, which is 
    ///always 44 elements long, and length, which can be set to different sizes given
    ///the XthOctaves stuff.
    ///
    ///In the DLL (which was compiled against the IDs built from acousaubf.dll, but
    ///has been modified for XthOctaves), the detector stuff is indexed by lengths.
    ///In LDIIISupport, I've now replicated this scheme to manage the indexing.
    ///Therefore, this enum should never be asserted in LDIIISupport.
    ///</remarks>
    /// </summary>
    public enum ThirdOctaveSpectralIndex
    {
        /// <summary>
        /// F6_3
        /// </summary>
        F6_3,
        /// <summary>
        /// F8
        /// </summary>
        F8,
        /// <summary>
        /// F10
        /// </summary>
        F10,
        /// <summary>
        /// F12_5
        /// </summary>
        F12_5,
        /// <summary>
        /// F16
        /// </summary>
        F16,
        /// <summary>
        /// F20
        /// </summary>
        F20,
        /// <summary>
        /// F25
        /// </summary>
        F25,
        /// <summary>
        /// F31_5
        /// </summary>
        F31_5,
        /// <summary>
        /// F40
        /// </summary>
        F40,
        /// <summary>
        /// F50
        /// </summary>
        F50,
        /// <summary>
        /// F63
        /// </summary>
        F63,
        /// <summary>
        /// F80
        /// </summary>
        F80,
        /// <summary>
        /// F100
        /// </summary>
        F100,
        /// <summary>
        /// F125
        /// </summary>
        F125,
        /// <summary>
        /// F160
        /// </summary>
        F160,
        /// <summary>
        /// F200
        /// </summary>
        F200,
        /// <summary>
        /// F250
        /// </summary>
        F250,
        /// <summary>
        /// F315
        /// </summary>
        F315,
        /// <summary>
        /// F400
        /// </summary>
        F400,
        /// <summary>
        /// F500
        /// </summary>
        F500,
        /// <summary>
        /// F630
        /// </summary>
        F630,
        /// <summary>
        /// F800
        /// </summary>
        F800,
        /// <summary>
        /// F1000
        /// </summary>
        F1000,
        /// <summary>
        /// F1250
        /// </summary>
        F1250,
        /// <summary>
        /// F1600
        /// </summary>
        F1600,
        /// <summary>
        /// F2000
        /// </summary>
        F2000,
        /// <summary>
        /// F2500
        /// </summary>
        F2500,
        /// <summary>
        /// F3150
        /// </summary>
        F3150,
        /// <summary>
        /// F4000
        /// </summary>
        F4000,
        /// <summary>
        /// F5000
        /// </summary>
        F5000,
        /// <summary>
        /// F6300
        /// </summary>
        F6300,
        /// <summary>
        /// F8000
        /// </summary>
        F8000,
        /// <summary>
        /// F10000
        /// </summary>
        F10000,
        /// <summary>
        /// F12500
        /// </summary>
        F12500,
        /// <summary>
        /// F16000
        /// </summary>
        F16000,
        /// <summary>
        /// F20000
        /// </summary>
        F20000,
    }

    /// <summary>
    /// Flags stored with each time history record.
    /// </summary>
    [Flags]
    public enum TimeHistory : UInt32
    {
        Marker1 = 0x00000001,
        Marker2 = 0x00000002,
        Marker3 = 0x00000004,
        Marker4 = 0x00000008,
        Marker5 = 0x00000010,
        Marker6 = 0x00000020,
        Marker7 = 0x00000040,
        Marker8 = 0x00000080,
        Marker9 = 0x00000100,
        Marker10 = 0x00000200,
        Overload = 0x00000400,
        ObaOverload = 0x00000800,
        Exceeded = 0x00001000,
        T2Ready = 0x00002000,
        Partial = 0x00002000,
        Sr = 0x00004000,
        BackErase = 0x00008000,
        Manual = 0x00010000,
        SessionLog = 0x80000000,
        MarkerMask = 0x000183FF,
    }

    /// <summary>
    /// Time history sampling periods.
    /// </summary>
    public enum TimeHistoryPeriod
    {
        P20ms,
        P50ms,
        P100ms,
        P200ms,
        P500ms,
        P1s,
        P2s,
        P5s,
        P10s,
        P15s,
        P20s,
        P30s,
        P1m,
        P2m,
        P5m,
        P10m,
        P15m,
        P20m,
        P30m,
        P1h,
        P24h,
        P2500us,
        P5ms,
        P10ms,
    }

    /// <summary>
    /// Trigger methods.
    /// </summary>
    public enum TriggerMethod
    {
        Level,
        Dynamic,
    }

    /// <summary>
    /// Trigger sources.
    /// </summary>
    public enum TriggerSource
    {
        Spl1 = 827084883,
        Peak1 = 825248592,
        ALinear = 1279347777,
        AFast = 1178684481,
        ASlow = 1396788289,
        AImpulse = 1229016129,
        APeak = 1346456641,
        CLinear = 1279478849,
        CFast = 1178815553,
        CSlow = 1396919361,
        CImpulse = 1229147201,
        CPeak = 1346587713,
        ZLinear = 1280986177,
        ZFast = 1180322881,
        ZSlow = 1398426689,
        ZImpulse = 1230654529,
        ZPeak = 1348095041,
        RunningLeq = 1363496018,
        ObaFullSpectrum1All = 1093742897,
        ObaFullSpectrum2All = 1093808433,
        ObaFullSpectrum3All = 1093873969,
        ObaFullSpectrum4All = 1093939505,
        ObaFullSpectrum1Any = 1328623921,
        ObaFullSpectrum2Any = 1328689457,
        ObaFullSpectrum3Any = 1328754993,
        ObaFullSpectrum4Any = 1328820529,
        ObaThirdSpectrum1All = 1093743409,
        ObaThirdSpectrum2All = 1093808945,
        ObaThirdSpectrum3All = 1093874481,
        ObaThirdSpectrum4All = 1093940017,
        ObaThirdSpectrum1Any = 1328624433,
        ObaThirdSpectrum2Any = 1328689969,
        ObaThirdSpectrum3Any = 1328755505,
        ObaThirdSpectrum4Any = 1328821041,
    }

    /// <summary>
    /// Unit systems.
    /// </summary>
    public enum UnitConversion
    {
        SI,
        English,
    }

    /// <summary>
    /// Unit types of time history items.
    /// </summary>
    public enum UnitType
    {
        None,
        Wind,
        Temp,
        Humidity,
        Barometer,
        RainAccum,
        RainMaxIntensity,
        RainDuration,
        HailAccum,
        HailMaxIntensity,
        HailDuration,
        Altitude,
        dB,
        Volts,
        Direction,
    }

    /// <summary>
    /// USB modes.
    /// </summary>
    public enum UsbMode
    {
        No,
        Auto,
    }

    /// <summary>
    /// Vector sum conversion options.
    /// </summary>
    public enum VsqConvert
    {
        None,
        VsqAsdB,
    }

    /// <summary>
    /// Weather station options.
    /// </summary>
    public enum WeatherEnable
    {
        None,
        WeatherInt,
        Vaisala,
    }

    /// <summary>
    /// Vibration weightings.
    /// </summary>
    public enum Weighting
    {
        Ws,
        Fa,
        Fb,
        Fc,
        Wh,
        Wm,
        Wb,
        Wc,
        Wd,
        We,
        Wg,
        Wj,
        Wk,
    }

    /// <summary>
    /// Frequency weighting indexes.
    /// </summary>
    public enum WeightingNdx : byte
    {
        A,
        C,
        Z,
        G,
        WEIGHTDBA = A,
        WEIGHTDBC = C,
        WEIGHTDBG = G,
    }

    /// <summary>
    /// Wind direction display formats.
    /// </summary>
    public enum WindDirection
    {
        Compass,
        Degrees,
        Percent,
        Volts,
    }

    /// <summary>
    /// Transducer units.
    /// </summary>
    public enum XducerUnitsList
    {
        Custom = 0,
        Acceleration_g = 0x00010000,
        Acceleration_fts2 = 0x00010001,
        Acceleration_ins2 = 0x00010002,
        Acceleration_ms2 = 0x00010003,
        Acceleration_cms2 = 0x00010004,
        Acceleration_mms2 = 0x00010005,
        Velocity_ft_s = 0x00020000,
        Velocity_in_s = 0x00020001,
        Velocity_m_s = 0x00020002,
        Velocity_cm_s = 0x00020003,
        Velocity_mm_s = 0x00020004,
        Displacement_mil = 0x00030000,
        Displacement_in = 0x00030001,
        Displacement_mm = 0x00030002,
    }
    #endregion
}
