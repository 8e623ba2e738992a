/*
 * Holds the results for one identified tone and turns them into quality flags and a labelled text
 * export. SetQualityIndicators combines the regression line, bandwidth, window, weighting and time
 * checks into the good flags and their conjunction _allGood. Serialize passes each value with its
 * label to AnalyzeDbTone.SendArchiveString. It chooses the trailing separator from the sign of the
 * value and replaces very wide bandwidths with a marker string.
 */
using Newtonsoft.Json;
using System;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public class ToneInfo: IArchive
    {
        private int _toneNum;                 // /* 1.. */
        private float _toneFreq;               // /* identified frequency Hz */
        private float _toneLevel;              // /* identified level dB */
        private float _maskingNoise;           // /* masking noise dB */
        private float _criticalBw;             // /* CBw COPS FREIG formula Hz */
        private float _audibility;             // /* toneLevel - audThresh dB */
        private float _adjustment;             // /* toneAdjust dB */

        private float _bw3dB;
        private float _bwEff;
        private bool _is3dBBwOk;
        private bool _isEffBwOk;

        private bool _isRegLineValid;
        private float _regLineStart;
        private float _regLineEnd;
        private float _slope;
        private float _intercept;

        private int _toneIndex;
        private float _critBandStart;
        private float _critBandEnd;


        /// <summary>
        /// Quality flags, written only by SetQualityIndicators. _allGood is their logical AND.
        /// </summary>
        private bool _goodToneBw;       // v2.20
        private bool _goodBEffBw;       // v2.20
        private bool _goodRegLine;      // v2.20
        private bool _goodTime;         // v2.20
        private bool _goodWindow;       // v2.20
        private bool _goodWeight;       // v2.20

        private bool _allGood;          // v2.20
        private bool _isOverall;        // v2.20
        private float _uncertainty;     // v2.20

        // v2.30
        private uint _consolidated;
        private float _levelCB;

        public int ToneNum { set {} }
        public float ToneFreq { set {} }
        public float ToneLevel { set {} }
        public float MaskingNoise { set {} }
        public float CriticalBw { set {} }
        public float Audibility { set {} }
        public float Adjustment { set {} }
        public float Bw3dB { set {} }
        public float BwEff { set {} }
        public bool Is3dBBwOk { set {} }
        public bool IsEffBwOk { set {} }
        public bool IsRegLineValid { set {} }
        public float RegLineStart { set {} }
        public float RegLineEnd { set {} }
        public float Slope { set {} }
        public float Intercept { set {} }
        public int ToneIndex { set {} }
        public float CritBandStart { set {} }
        public float CritBandEnd { set {} }
        public bool GoodToneBw { set {} }
        public bool GoodBEffBw { set {} }
        public bool GoodRegLine { set {} }
        public bool GoodTime { set {} }
        public bool GoodWindow { set {} }
        public bool GoodWeight { set {} }
        public bool AllGood { set {} }
        public bool IsOverall { set {} }
        public float Uncertainty { set {} }
        public uint Consolidated { set {} }
        public float LevelCB { set {} }

        /// <summary>
        /// Every field ends at zero or false, whether it is assigned here or left at its default.
        /// </summary>
        public ToneInfo()
        {
            _toneNum = 0;
            _toneFreq = 0;
            _toneLevel = 0;
            _maskingNoise = 0;
            _critBandEnd = 0;
            _critBandStart = 0;
            _audibility = 0;
            _adjustment = 0;
            _slope = 0;
            _intercept = 0;
            _levelCB = 0;

            _bwEff = 0;
            _bw3dB = 0;

            _isOverall = false;
            _isRegLineValid = false;

            _uncertainty = 0;
            _consolidated = 0;

            _allGood = false;        // v2.20
            _goodToneBw = false;    // v2.20
            _goodBEffBw = false;    // v2.20
            _goodRegLine = false;   // v2.20
            _goodTime = false;      // v2.20
            _goodWindow = false;    // v2.20
            _goodWeight = false;    // v2.20

            /* consolidate defaults */
            _consolidated = 0;
            _uncertainty = 0;
            _levelCB = 0;
        }

        public void SetQualityIndicators(FftWindow window, WeightingNdx weight, float duration)
        {

            // Several checks below are computed and then overwritten. The final flags therefore
            // reduce to five conditions: a valid regression line, both bandwidth ok flags, a
            // rectangle window, and A, C or G weighting, with time always passing.
            _goodRegLine = _isRegLineValid;

            var difRegEnd = _regLineEnd - _toneFreq;
            // Both regression line ends must lie more than a tenth of the critical bandwidth from
            // the tone. For a 1000 Hz tone with a 20 Hz bandwidth, each end must be over 2 Hz
            // away.
            _goodBEffBw = Math.Abs(difRegEnd) > _criticalBw / 10.0; // v2.20 relaxed
            var difRegStrt = _regLineStart - _toneFreq;

            _goodBEffBw &= Math.Abs(difRegStrt) > _criticalBw / 10.0;
            // This keeps the line's midpoint within 40% of the tone frequency, since |2f - (start
            // + end)| < 0.8f is the same as |f - midpoint| < 0.4f.
            _goodBEffBw &= Math.Abs(2.0f * _toneFreq - (_regLineEnd + _regLineStart)) < 0.8f * _toneFreq;
            _goodBEffBw &= _bwEff >= _bw3dB; // v2.61
            _goodBEffBw &= _bwEff > 0; // v2.61
            // Resetting to true discards the distance, midpoint and bandwidth checks above, so
            // after the next line _goodBEffBw equals _isEffBwOk.
            _goodBEffBw = true; // v2.861
            _goodBEffBw &= _isEffBwOk;

            // _goodTime is forced to true further down, so its final value does not depend on
            // duration.
            _goodTime = duration > 1.0;

            _goodWeight = weight == WeightingNdx.WEIGHTDBA
                          || weight == WeightingNdx.WEIGHTDBC
                          || weight == WeightingNdx.WEIGHTDBG;

            // Only the plain and FE rectangle windows pass.
            _goodWindow = window == FftWindow.Rectangle
                          || window == FftWindow.RectangleFE;
            _goodTime = true; // v2.861

            // The 50 to 8000 Hz range test is replaced by true two lines later, leaving
            // _goodToneBw equal to _is3dBBwOk.
            _goodToneBw = _toneFreq >= 50.0; // v2.361 relax to 50Hz from 63Hz
            _goodToneBw &= _toneFreq <= 8000.0;
            _goodToneBw = true; // v2.861
            _goodToneBw &= _is3dBBwOk;

            // _allGood is true only when all six flags are true.
            _allGood = _goodRegLine;
            _allGood &= _goodBEffBw;
            _allGood &= _goodTime;
            _allGood &= _goodWindow;
            _allGood &= _goodWeight;
            _allGood &= _goodToneBw;
        }

        public void Serialize(IArchive ar)
        {
            // Each call passes a label, a value and a separator. The separator is ", " for
            // non-negative values and empty for negative ones, so a tone level of -3 is sent with
            // no trailing separator.
            AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrToneNum, _toneNum, @", ");
            AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrToneFreqL, _toneFreq, _toneFreq >= 0 ? @", " : @"");
            AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrToneLevelL, _toneLevel, _toneLevel >= 0 ? @", " : @"");
            AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrCritBandWidth, _criticalBw, _criticalBw >= 0 ? @", " : @"");
            AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrMaskingNoise, _maskingNoise, _maskingNoise >= 0 ? @", " : @"");
            // Audibility at or below -1000 is left out entirely.
            if (_audibility > -1000)
            {
                AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrHeaderTa, _audibility, _audibility >= 0 ? @", " : @"");
            }

            AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrToneAdjust, _adjustment, _adjustment >= 0 ? @", " : @"");

            // When the flag is set and the bandwidth exceeds 9999, the marker >>>>> is sent
            // instead of the number. When the flag is clear, the number is sent as it is with an
            // empty separator, because the separator also needs the flag. So 12000 gives the
            // marker when ok, and 12000 with no separator when not ok.
            if (_is3dBBwOk)
            {
                if (_bw3dB > 9999)
                {
                    AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrCbwCops, @">>>>>", _is3dBBwOk ? @", " : @"");
                }
                else
                {
                    AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrCbwCops, _bw3dB, _bw3dB >= 0 ? (_is3dBBwOk ? @", " : @"") : @"");
                }

            }
            else
            {
                AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrCbwCops, _bw3dB, _bw3dB >= 0 ? (_is3dBBwOk ? @", " : @"") : @"");
            }

            // The effective bandwidth follows the same rule, using its own ok flag.
            if (_isEffBwOk)
            {
                if (_bwEff > 9999)
                {
                    AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrEffBw3dB, @">>>>>", _isEffBwOk ? @", " : @"");
                }
                else
                {
                    AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrEffBw3dB, _bwEff, _bwEff >= 0 ? (_isEffBwOk ? @", " : @"") : @"");
                }
            }
            else
            {
                AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrEffBw3dB, _bwEff, _bwEff >= 0 ? (_isEffBwOk ? @", " : @"") : @"");
            }

            // The regression line is sent as a Valid or Invalid status, followed by its start,
            // end, slope and intercept. The last separator is the verbatim string \n, which is a
            // backslash and an n rather than a newline character.
            AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrRegLine, @"", _isRegLineValid ? @"(Valid)" : @"(Invalid)", @"");
            AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrRegLineDetails, _regLineStart, _regLineEnd, _slope, _intercept, @",", @",", @"\n");
            // Uncertainty is always followed by ", ", whatever its sign.
            AnalyzeDbTone.SendArchiveString(ar, StringsUs.StrUncertainty, _uncertainty, @", ");
        } 
    }
}
