using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>Overall results of an SLM record.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SlmResults_t
    {
        public float LAeq;
        public float LCeq;
        public float LAIeq;
        public float LAE;
        public float SEA;
        public float EA;
        public float EA8;
        public float EA40;
        public float LAFTM5;
        public float LDnNight;
        public float T_LdnDay;
        public float T_LdnNight;
        public float LdenNight;
        public float T_LdenDay;
        public float T_LdenEve;
        public float T_LdenNight;
    }

    /// <summary>The RMS and peak detector series of an SLM record.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SlmResultData_t
    {
        public LevelTs_t RmsSeries;
        public LevelTs_t PeakSeries;
    }

    /// <summary>Overload counts of an SLM record.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct MeterKeyResults_t
    {
        public int OverloadCount;
        public float OverloadDuration;
        public int OBACount;
        public float OBADuration;
    }

    /// <summary>Counts of the exceedances of the SPL and peak trigger levels.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct StartExceedances_t
    {
        public float SPLTrig1Lvl; public int SPLTrig1Count; public float SPLTrig1Duration;
        public float SPLTrig2Lvl; public int SPLTrig2Count; public float SPLTrig2Duration;
        public float Peak1Lvl; public int Peak1Count; public float Peak1Duration;
        public float Peak2Lvl; public int Peak2Count; public float Peak2Duration;
        public float Peak3Lvl; public int Peak3Count; public float Peak3Duration;
    }

    /// <summary>A meter time stamp: seconds since 1970 (UTC).</summary>
    public class LdTimestamp
    {
        private readonly uint _unixTime;

        public LdTimestamp(uint unixTime)
        {
            _unixTime = unixTime;
        }

        public uint GetUnixTime() => _unixTime;

        public bool IsLaterThan(LdTimestamp other) => _unixTime > other._unixTime;
    }

    /// <summary>A microphone calibration kept in the session log.</summary>
    [Serializable]
    public class MicCalibration
    {
        public float Level;
        public float Scale;
        public float Frequency;
    }

    /// <summary>Level and scale constants of the microphone calibrations stored in CalData2_t.</summary>
    public static class CalibrationConstants
    {
        /// <summary>Stored level of 94.0 dB; each step above is a hundredth of a dB.</summary>
        public const int Mic1CalBase = 940;
        public const float Mic1CalIncrement = 0.01f;
        public const float Mic1CalScaleDefault = 1.0f;
        /// <summary>Older meters stored the microphone sensitivity in tenths.</summary>
        public const float FUDGE = 0.1f;
    }

    /// <summary>Values of one chart line setting, per line.</summary>
    public class LnValues<T>
    {
        private readonly T[] _values;

        public LnValues(int count)
        {
            _values = new T[count];
        }

        public T this[int index] => _values[index];

        public void Set(int index, T value) => _values[index] = value;
    }

    /// <summary>Chart settings shared by every line kind: the calibration file values.</summary>
    public class LnCalibration
    {
        protected static LnValues<T>[] Line<T>() => new[] { new LnValues<T>(SlmLnInfo_t.MaxLines) };

        public int CanEditParams;
        public LnValues<float>[] Voltage = Line<float>();
        public LnValues<float>[] ObaLowRangeLevel = Line<float>();
        public LnValues<float>[] Gain = Line<float>();
        public LnValues<int>[] NdcChk = Line<int>();
        public LnValues<int>[] CalibrationToggle = Line<int>();
    }

    /// <summary>The user calibration of a line.</summary>
    public class LnUserCalibration : LnCalibration
    {
        public LnValues<int>[] Chk = Line<int>();
        public LnValues<int>[] Clr = Line<int>();
        public LnValues<float>[] Calibration = Line<float>();
        public LnValues<float>[] Sensitivity = Line<float>();
        public LnValues<float>[] Range = Line<float>();
    }

    /// <summary>Settings of the lines of a bar or line graph.</summary>
    public class LnBar : LnUserCalibration
    {
        public int ExhaustiveDbDoseStdNotation;
        public LnValues<float>[] Doubling = Line<float>();
        public LnValues<float>[] SplThreshold = Line<float>();
        public LnValues<int>[] SplPercent = Line<int>();
        public LnValues<int>[] SplPenalty = Line<int>();
        public LnValues<float>[] Db = Line<float>();
        public LnValues<float>[] Hour = Line<float>();
        public LnValues<float>[] Min = Line<float>();
        public LnValues<float>[] Sec = Line<float>();
        public LnValues<string>[] Description = Line<string>();
        public LnValues<float>[] Ndc = Line<float>();
        public LnValues<int>[] ExhaustiveDbDoseStd = Line<int>();
        public LnValues<int>[] OshaHca = Line<int>();
    }

    /// <summary>Settings of the lines of a noise dose graph.</summary>
    public class LnNdc : LnUserCalibration
    {
        public LnValues<float>[] Criteria = Line<float>();
        public LnValues<float>[] Threshold = Line<float>();
        public LnValues<int>[] TimeWeight = Line<int>();
        public LnValues<float>[] Exchange = Line<float>();
        public LnValues<float>[] PDose = Line<float>();
        public LnValues<float>[] PTime = Line<float>();
        public LnValues<float>[] B2LevelOffset = Line<float>();
        public LnValues<float>[] XLimRangeMax = Line<float>();
    }

    /// <summary>Settings of the lines of a spectrogram.</summary>
    public class LnSpectrogram : LnCalibration
    {
        public LnValues<float>[] Criteria = Line<float>();
        public LnValues<float>[] MaxDb = Line<float>();
        public LnValues<float>[] MinDb = Line<float>();
    }

    /// <summary>General chart settings, per line.</summary>
    public class LnGenDataStruct
    {
        public int[] Chk = new int[SlmLnInfo_t.MaxLines];
        public int[] Clr = new int[SlmLnInfo_t.MaxLines];
        public float[] LineDataSelection = new float[SlmLnInfo_t.MaxLines];
        public string[] Type = new string[SlmLnInfo_t.MaxLines];
        public int iSpdIndex;
        public int SoundPowerMeasurementInBarGraphOrNot;
        public float MinX, MaxX, MinY, MaxY;
        public int AutoX, AutoY;
    }

    /// <summary>The Ln percentiles of a record, and the chart settings stored with them.</summary>
    [Serializable]
    public class SlmLnInfo_t
    {
        public const int MaxLines = 10;

        public float[] LnPercent = new float[0];
        public float[] LnValues = new float[0];

        public int NumLn = MaxLines;
        public int WriteNow, ChartType, AutoFit, ShowCircle, ContinuousLine, BarLineTimeInterval, DataType;
        public int NoiseDoseCriteriaFormat, IsLevelOffsetPresent, NoiseDoseCriteriaTimeNoChange, BarLineResolution;
        public int SpectraSelectedIndex, BarLineLnVisible, SpectrograpghLnVisible;
        public float LevelOffset, AfterBarGraphYAxisSmallestValue, AfterBarGraphYAxisGreatestValue;
        public float BarGraphYAxisSetupToChangeSmallestValue, BarGraphYAxisSetupToChangeGreatestValue;
        public float BarGraphPdfMax, BarGraphPdfMin;
        public LnGenDataStruct[] GenData = new LnGenDataStruct[1];
        public LnBar[] BarGraphLn = new LnBar[1];
        public LnBar[] BarLn = { new LnBar() };
        public LnNdc[] NdcLn = new LnNdc[1];
        public LnSpectrogram[] SpectrogramLn = new LnSpectrogram[1];
    }
}

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>One series of an event's time history: its points per frequency and the values added.</summary>
    [Serializable]
    public class EventTHSeries
    {
        public float psf;
        public float[] th_add = new float[0];
    }

    /// <summary>An RT60 measurement point: the position it was corrected to and its result.</summary>
    [Serializable]
    public class MeasurePoint
    {
        public int CorrectePosition;
        public MeasureRt60 Rt60;
    }

    /// <summary>The time history of one event.</summary>
    public class EventTHData
    {
        public EventTHMeasure EventTimeHistoryMeasure = new EventTHMeasure();
    }

    public class EventTHMeasure
    {
        public EventTHValue Myvalue;
    }

    public struct EventTHValue
    {
        public float Leq;
    }
}
