using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public enum Rt60Method
    {
        Rt60ByBand = 0,
        Rt60ByTime,
        Rt60Impulse,
    }

    public enum Rt60Bandwidth
    {
        BandWidth_1 = 0,
        BandWidth_2,
        BandWidth_3,
        BAND_TEST,
        OCTAVE = BandWidth_2,
        THIRD_OCTAVE = BandWidth_3,
    }

    public enum Rt60NoiseType
    {
        Pink = 0,
        White,
    }

    public enum Rt60SamplePeriod
    {
        Ms5 = 0,
        Ms10,
        Ms20,
    }

    public enum Rt60RunTime
    {
        Sec1 = 0,
        Sec2,
        Sec5,
    }

    public enum Rt60MeasurementGrade
    {
        Survey = 0,
        Engineering,
        Precision,
    }

    /// <summary>RT60 sizes.</summary>
    public static class R60
    {
        public const int RFTSIZE = 512;
        public const int RT_MAX_BIN_OCT = 11;
        public const int RT_MAX_BIN_THRD = 33;
    }

    [Serializable]
    public struct Rt60ColInfo_t
    {
        public int order;
        public bool visible;

        public Rt60ColInfo_t(int order, bool visible)
        {
            this.order = order;
            this.visible = visible;
        }
    }

    [Serializable]
    public struct Rt60ColOrder_t
    {
        public int first;
        public int second;

        public Rt60ColOrder_t(int first, int second)
        {
            this.first = first;
            this.second = second;
        }
    }

    [Serializable]
    public struct Rt60ByTime_t
    {
        public int sumCount;
        public int minCount;
        public int maxCount;
    }

    /// <summary>Where a decay is fitted: the kind of data file (its row of the continuous limit tables),
    /// the index of the -25 or -35 dB point, and whether it is a T20 fit.</summary>
    [Serializable]
    public struct Rt60DataLimits_t
    {
        public int DataFileNumber;
        public int T25OrT35;
        public int t20_files;
        public int NoiseSensitivity;
    }

    [Serializable]
    public struct Rt60CalcLines_t
    {
        public Rt60DataLimits_t t20;
        public Rt60DataLimits_t t30;
        public Rt60DataLimits_t edt;
    }
}

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>Noise (N) slope fit of an RT60 band.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct Rt60N_t
    {
        public float N_fnlslope;
        public float N_level;
    }

    /// <summary>Decay (Y) fit of an RT60 band.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct Rt60Y_t
    {
        public int Y_cnt;
        public float Y_slope;
    }

    /// <summary>The RT60 result of one band.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct Rt60Band_t
    {
        public float t20;
        public float t30;
        public float edt;
        public Rt60N_t N;
        public Rt60Y_t Y;
        public int quality;
    }

    /// <summary>RT60 results of all bands of a measurement.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct Rt60Bands_t
    {
        public Rt60Method rt60Method;
        public ushort nValues;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = R60.RT_MAX_BIN_THRD)]
        public Rt60Band_t[] rt60Band;
    }

    /// <summary>An RT60 measurement: its settings and the results by band (Bbt) and by time (Bbm).</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public class Rt60Record_t
    {
        public Rt60Method method;
        public Rt60Bandwidth rt60SetBandWidth;
        public int rt60TotalPauses;
        public int rt60Result;
        public int rt60_RFT;
        public Rt60Bands_t rt60Bbt;
        public Rt60Bands_t rt60Bbm;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = R60.RT_MAX_BIN_THRD)]
        public Rt60Band_t[] rt60_Bbm;
    }

    /// <summary>Quality grades given to RT60 bands.</summary>
    public static class str
    {
        public const int STR_RT60_QUALITY_POOR = 0;
        public const int STR_RT60_QUALITY_FAIR = 1;
        public const int STR_RT60_QUALITY_GOOD = 2;
    }
}

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>A calculation on measured data that cannot be made.</summary>
    public class MathException : Exception
    {
        public MathException(string message) : base(message)
        {
        }
    }
}

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>RT60 result of one band: its decay time, the decay limits it was fitted over, and its quality.</summary>
    [Serializable]
    public struct Rt60Data_t
    {
        public float Val;
        public float StandardDeviation;
        public float LowerLimit;
        public float UpperLimit;
        public float Linear_25Decay;
        public float Linear_35Decay;
        public float Linear_25;
        public float Linear_35;
        public float Linear_AP;
        public RT60_QI_t QualityIndicator;

        public Rt60Data_t(Rt60Data_t src)
        {
            this = src;
        }
    }
}

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>Quality indicator flags of an RT60 result.</summary>
    [Flags]
    public enum RT60_QI
    {
        OK = 0,
        NOISE = 0x01,
        STATIC = 0x02,
        ZERO_SPREAD = 0x04,
        AS_SPREAD = 0x08,
        NoQI = 0x10,
        N = 0x20,
    }

    /// <summary>How a decay time is fitted.</summary>
    public enum RT60Methods
    {
        T20_EDT_SHOOT = 0,
        T30_EDT_TLOO,
        EDT,
        T10,
    }

    /// <summary>RT60 bands; RT60_1KZ is the 1 kHz band that static is judged against.</summary>
    public enum RT60Types
    {
        RT60_500HZ = 0,
        RT60_1KZ,
        RT60_2KZ,
    }

    /// <summary>Slope of a fitted decay range.</summary>
    public struct Rt60Slope_t { public float slope; }

    /// <summary>T30 fit of a band: its slope from -5 to -25 dB.</summary>
    public struct Rt60QiT30_t { public Rt60Slope_t T25; }

    /// <summary>Overall quality of a band's fits.</summary>
    public struct Rt60QiOverall_t { public Rt60QiT30_t T30; }

    /// <summary>The results of a set of bands.</summary>
    [Serializable]
    public class Rt60Results_t
    {
        public Rt60Data_t[] Data = new Rt60Data_t[R60.RT_MAX_BIN_THRD];
    }

    /// <summary>The sample indices where each kind of data file's decay is continuous from -25 and to -35 dB.</summary>
    public static class CalcContinuousLimits
    {
        public static readonly int[] ContinuousLimits_25 = { 25, 50, 100 };
        public static readonly int[] ContinuousLimits_35 = { 35, 70, 140 };
    }

    /// <summary>The RT60 measurement results kept in a session log, one per source/receiver position and channel.</summary>
    [Serializable]
    public class MeasRt60
    {
        public enum ResultOriginalPosition
        {
            ZERO_ONE_CHANNEL_ONE = 0,
            ONE_ZERO_CHANNEL_ONE,
            ONE_ZERO_CHANNEL_TWO,
            ZERO_ONE_CHANNEL_TWO,
            TWO_ONE_CHANNEL_ONE,
            TWO_ONE_CHANNEL_TWO,
        }

        public MeasureRt60[] Results = new MeasureRt60[6];
    }
}
