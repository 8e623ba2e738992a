using System;
using System.Globalization;
using System.Linq;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>Writes tone analysis results to an archive as labelled text.</summary>
    public static class AnalyzeDbTone
    {
        /// <summary>
        /// Stores one line part: the label, then the values and separators in order
        /// (numbers in invariant form with two decimals).
        /// </summary>
        public static void SendArchiveString(IArchive ar, string label, params object[] parts)
        {
            var text = label + ": " + string.Concat(parts.Select(p =>
                p is float f ? f.ToString("0.00", CultureInfo.InvariantCulture)
                : p is double d ? d.ToString("0.00", CultureInfo.InvariantCulture)
                : Convert.ToString(p, CultureInfo.InvariantCulture)));
            ar.Write(text);
        }
    }

    /// <summary>US English labels of the tone analysis export.</summary>
    public static class StringsUs
    {
        public const string StrToneNum = "Tone #";
        public const string StrToneFreqL = "Tone Frequency (Hz)";
        public const string StrToneLevelL = "Tone Level (dB)";
        public const string StrCritBandWidth = "Critical Bandwidth (Hz)";
        public const string StrMaskingNoise = "Masking Noise Level (dB)";
        public const string StrHeaderTa = "Audibility (dB)";
        public const string StrToneAdjust = "Tone Adjustment (dB)";
        public const string StrCbwCops = "3 dB Bandwidth (Hz)";
        public const string StrEffBw3dB = "Effective Bandwidth (Hz)";
        public const string StrRegLine = "Regression Line";
        public const string StrRegLineDetails = "Regression Line Start, End, Slope, Intercept";
        public const string StrUncertainty = "Uncertainty (dB)";
    }
}
