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

    [Serializable]
    public struct Rt60DataLimits_t
    {
        public int start;
        public int end;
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
