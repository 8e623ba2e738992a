/*
 * Holds the fixed sizes, limits, thresholds and display tables that the LorvaDex SDK reads, with
 * no methods that compute or change anything. Most values sit in private static readonly fields
 * that the public read-only properties near the end of the class return. Several counts are also
 * declared as internal const. Those consts are separate declarations, so changing a field does not
 * change its const, and the reverse is also true. The frequency label arrays share one layout:
 * indexes 0 to 9 hold the full-octave bands and indexes 10 to 39 hold the third-octave bands. The
 * lookup tables pair an int or float key with its display text.
 */
using System;
using BrireTo.SDK.LorvaDex.Legacy;
using System.Collections.Generic;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Every member is static and is set once when the type is first used. Static fields are
    /// initialised in the order they are written, so a new field that reads another field must be
    /// declared after it.
    /// </summary>
    public static class SlmConstants
    {
        /// <summary>
        /// The values 0 and 1 are the two selector values that the FullOctave and ThirdOctave
        /// properties return.
        /// </summary>
        static readonly int _fullOctave = 0;
        static readonly int _thirdOctave = 1;
        static readonly int _doseChannels = 2;
        static readonly int _smsOutCount = 3;
        static readonly int _numWeights = 3;
        static readonly int _magnitude4 = 0;
        static readonly int _magnitude5 = 1;  // Index 5 is for Spectrum
        /// <summary>
        /// Each count from here to _numUserFields is returned unchanged by the property of the
        /// matching name further down.
        /// </summary>
        static readonly int _numEventCounters = 5;
        static readonly int _numCalibrators = 5;
        static readonly int _numPreampTypes = 5;
        static readonly int _numLns = 6;
        static readonly int _numCommunityNoise = 8;
        static readonly int _numMarkers = 10;
        static readonly int _numUserFields = 12;
        /// <summary>
        /// These bin counts, 12 and 36, are larger than the 10 entries of FullOctaveFilters and the
        /// 30 entries of ThirdOctaveFilters. Bin positions therefore cannot be read as filter
        /// positions without checking the code that uses them.
        /// </summary>
        static readonly int _fullOctaveBins = 12;
        static readonly int _thirdOctaveBins = 36;
        static readonly int _calTypes = 5;
        static readonly int _calHists = 11;
        static readonly int _calDefs = 5;
        static readonly int _windDirStatsBins = 8;
        static readonly int _profileSize = 120;
        static readonly int _maxStringSize = 255;
        /// <summary>
        /// These power-of-two sizes from 8 to 512 are exposed through the Sz properties. ChunkSize
        /// has the same value as _sz512, but it is declared as a separate field.
        /// </summary>
        static readonly int _sz8 = 8;
        static readonly int _sz16 = 16;
        static readonly int _sz32 = 32;
        static readonly int _sz64 = 64;
        static readonly int _sz128 = 128;
        static readonly int _sz256 = 256;
        static readonly int _sz512 = 512;
        static readonly int _numStatBins = 2000;
        /// <summary>
        /// This is two more than _numStatBins: 2000 + 2 = 2002.
        /// </summary>
        static readonly int _numLnStatBins = 2002;
        /// <summary>
        /// The file-name limits increase in this order: 12 for a plain file, 13 for a settings file
        /// and 16 for a user file.
        /// </summary>
        static readonly int _maxFileLength = 12;
        static readonly int _maxSettingsFileLength = 13;
        static readonly int _maxUserFileLength = 16;
        static readonly int _fileOverallTitleLength = 30;
        static readonly int _maxStructVersion = 350;
        /// <summary>
        /// 6401 is one more than 6400.
        /// </summary>
        static readonly int _maxFftLines = 6401;
        static readonly int _maxDecaysPerPosition = 20;
        static readonly int _numRt60TimeSamples = 1995;
        /// <summary>
        /// Each percentage is stored as a fraction of 1, so _percent05 is 0.05 and _percent100 is
        /// 1.0.
        /// </summary>
        static readonly float _percent05 = 0.05f;
        static readonly float _percent10 = 0.10f;
        static readonly float _percent90 = 0.90f;
        static readonly float _percent95 = 0.95f;
        static readonly float _percent100 = 1.0f;
        /// <summary>
        /// The _permil values are one hundredth of the _percent values of the same name. For
        /// example, _percent05 is 0.05 and _permil05 is 0.0005.
        /// </summary>
        static readonly float _permil05 = 0.0005f;
        static readonly float _permil10 = 0.0010f;
        /// <summary>
        /// Each Raw value is ten times its plain counterpart. For example, 0.005 is ten times
        /// 0.0005, and 0.010 is ten times 0.0010.
        /// </summary>
        static readonly float _permil05Raw = 0.005f;  // percent appendix nomerical correction
        static readonly float _permil10Raw = 0.010f;  // percent appendix nomerical correction
        static readonly float _btLowLimit = 7.0f;
        /// <summary>
        /// The T20 limit of 25 dB is higher than the T30 limit of 21 dB.
        /// </summary>
        static readonly float _T20BkLowLimitdB = 25.0f;
        static readonly float _T30BkLowLimitdB = 21.0f;
        /// <summary>
        /// The good threshold, 0.25, is the smaller of the two, so a value can pass the fair
        /// threshold of 0.40 and still fail the good one.
        /// </summary>
        static readonly float _coFairThreshold = 0.40f;
        static readonly float _coGoodThreshold = 0.25f;
        static readonly int _chunkSize = 512;
        static readonly float _maxCalScale = 130.0f;
        /// <summary>
        /// This value is larger than int.MaxValue, so it has to be held as a uint and not as an
        /// int.
        /// </summary>
        static readonly uint _validPTBSeal = 0xCDEF1234;
        static readonly float _flashSD2MinVersion = 0.0115f;  // Flash capable firmware as of this version for SD#2

        /// <summary>
        /// Each entry pairs two strings. The only entry holds "11" and "11.04.R1".
        /// </summary>
        static readonly List<(string, string)> _agencyFirmware = new List<(string, string)>()
        {
            ("11", "11.04.R1"),
        };

        /// <summary>
        /// The array has 40 entries: ten full-octave labels followed by thirty third-octave labels
        /// from 25 Hz to 20 kHz. Because of this, 31.5 Hz appears at index 0 and again at index 11.
        /// The same index picks out the same band in every Oba array below.
        /// </summary>
        public static readonly string[] ObaFrequency = new string[]
        {
            "31.5 Hz", "63 Hz", "125 Hz", "250 Hz", "500 Hz", "1 kHz", "2 kHz", "4 kHz", "8 kHz", "16 kHz",
            "25 Hz", "31.5 Hz", "40 Hz", "50 Hz", "63 Hz", "80 Hz", "100 Hz", "125 Hz", "160 Hz", "200 Hz",
            "250 Hz", "315 Hz", "400 Hz", "500 Hz", "630 Hz", "800 Hz", "1 kHz", "1.25 kHz", "1.6 kHz",
            "2 kHz", "2.5 kHz", "3.15 kHz", "4 kHz", "5 kHz", "6.3 kHz", "8 kHz", "10 kHz", "12.5 kHz", "16 kHz", "20 kHz",
        };

        /// <summary>
        /// These labels are plain hertz values written without unit or prefix. For example, 1 kHz
        /// is written as "1000".
        /// </summary>
        public static readonly string[] ObaFrequencyHz = new string[]
        {
            "31.5", "63", "125", "250", "500", "1000", "2000", "4000", "8000", "16000",
            "25", "31.5", "40", "50", "63", "80", "100", "125", "160", "200",
            "250", "315", "400", "500", "630", "800", "1000", "1250", "1600",
            "2000", "2500", "3150", "4000", "5000", "6300", "8000", "10000", "12500", "16000", "20000",
        };

        /// <summary>
        /// These labels shorten values of a thousand hertz or more with a k suffix. For example,
        /// 1250 Hz becomes "1.25k".
        /// </summary>
        public static readonly string[] ObaFrequencyAbreviated = new string[]
        {
            "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k",
            "25", "31.5", "40", "50", "63", "80", "100", "125", "160", "200",
            "250", "315", "400", "500", "630", "800", "1k", "1.25k", "1.6k",
            "2k", "2.5k", "3.15k", "4k", "5k", "6.3k", "8k", "10k", "12.5k", "16k", "20k",
        };

        /// <summary>
        /// The content is identical to ObaFrequencyHz, entry for entry, but the two are separate
        /// arrays. An edit to one is not seen in the other.
        /// </summary>
        public static readonly string[] ObaFrequencyCmp = new string[]
        {
            "31.5", "63", "125", "250", "500", "1000", "2000", "4000", "8000", "16000",
            "25", "31.5", "40", "50", "63", "80", "100", "125", "160", "200",
            "250", "315", "400", "500", "630", "800", "1000", "1250", "1600",
            "2000", "2500", "3150", "4000", "5000", "6300", "8000", "10000", "12500", "16000", "20000",
        };

        /// <summary>
        /// Holds only the ten full-octave labels. They match indexes 0 to 9 of
        /// ObaFrequencyAbreviated.
        /// </summary>
        public static readonly string[] ObaFullOctaveNoHz = new string[]
        {
            "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k",
        };

        /// <summary>
        /// Despite its name, this array holds all 40 labels, full-octave ones included. The
        /// third-octave labels therefore start at index 10, not at index 0.
        /// </summary>
        public static readonly string[] ObaThirdOctaveNoHz = new string[]
        {
            "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k",
            "25", "31.5", "40", "50", "63", "80", "100", "125", "160", "200",
            "250", "315", "400", "500", "630", "800", "1k", "1.25k", "1.6k",
            "2k", "2.5k", "3.15k", "4k", "5k", "6.3k", "8k", "10k", "12.5k", "16k", "20k",
        };

        /// <summary>
        /// The numeric values run parallel to the label arrays above. For example, index 27 is
        /// 1250f in this array and "1.25k" in ObaFrequencyAbreviated.
        /// </summary>
        public static readonly float[] ObaFrequencyValues = new float[]
        {
            31.5f, 63f, 125f, 250f, 500f, 1000f, 2000f, 4000f, 8000f, 16000f,
            25f, 31.5f, 40f, 50f, 63f, 80f, 100f, 125f, 160f, 200f,
            250f, 315f, 400f, 500f, 630f, 800f, 1000f, 1250f, 1600f,
            2000f, 2500f, 3150f, 4000f, 5000f, 6300f, 8000f, 10000f, 12500f, 16000f, 20000f,
        };

        /// <summary>
        /// The three letters match the count of 3 held in _numWeights.
        /// </summary>
        public static readonly string[] Weights = new string[]
        {
            "A", "B", "C"
        };

        /// <summary>
        /// The entries are in the same order as DetectorsLong. Only the third entry differs, and it
        /// is shorter here.
        /// </summary>
        public static readonly string[] Detectors = new string[]
        {
            "FAST", "SLOW", "IMPULS"
        };

        public static readonly string[] DetectorsLong = new string[]
        {
            "FAST", "SLOW", "IMPULSE"
        };

        /// <summary>
        /// There are nine entries against the eight bins of _windDirStatsBins, because index 8
        /// repeats index 0.
        /// </summary>
        public static readonly string[] WindDirs = new string[]
        {
            "N", "NE", "E", "SE", "S", "SW", "W", "NW", "N" // NW back to N is not a typo, gives better structure in polar plot in Desktop
        };

        public static readonly string[] WindDirUnits = new string[]
        {
            "Mph", "Kph", "Knot", "Mps"
        };

        public static readonly string[] RICorrections = new string[]
        {
            "None", "RI-10m", "RI-GL", "RI-1n"
        };

        /// <summary>
        /// Each entry holds the centre value, a spaced label and an unspaced label. There are 10
        /// entries, from 31.5 Hz to 16 kHz.
        /// </summary>
        public static readonly FilterFreqInfo_t[] FullOctaveFilters = new FilterFreqInfo_t[]
        {
            new FilterFreqInfo_t(31.5f, "31.5 Hz", "31.5Hz"),
            new FilterFreqInfo_t(63.0f, "63 Hz", "63Hz"),
            new FilterFreqInfo_t(125.0f, "125 Hz", "125Hz"),
            new FilterFreqInfo_t(250.0f, "250 Hz", "250Hz"),
            new FilterFreqInfo_t(500.0f, "500 Hz", "500Hz"),
            new FilterFreqInfo_t(1000.0f, "1 kHz", "1kHz"),
            new FilterFreqInfo_t(2000.0f, "2 kHz", "2kHz"),
            new FilterFreqInfo_t(4000.0f, "4 kHz", "4kHz"),
            new FilterFreqInfo_t(8000.0f, "8 kHz", "8kHz"),
            new FilterFreqInfo_t(16000.0f, "16 kHz", "16kHz")
        };

        /// <summary>
        /// This table holds only the third-octave bands, so its index 0 is 25 Hz. The same band
        /// sits at index 10 of the Oba arrays.
        /// </summary>
        public static readonly FilterFreqInfo_t[] ThirdOctaveFilters = new FilterFreqInfo_t[]
        {
            new FilterFreqInfo_t(25.0f, "25 Hz", "25Hz"),
            new FilterFreqInfo_t(31.5f, "31.5 Hz", "31.5Hz"),
            new FilterFreqInfo_t(40.0f, "40 Hz", "40Hz"),
            new FilterFreqInfo_t(50.0f, "50 Hz", "50Hz"),
            new FilterFreqInfo_t(63.0f, "63 Hz", "63Hz"),
            new FilterFreqInfo_t(80.0f, "80 Hz", "80Hz"),
            new FilterFreqInfo_t(100.0f, "100 Hz", "100Hz"),
            new FilterFreqInfo_t(125.0f, "125 Hz", "125Hz"),
            new FilterFreqInfo_t(160.0f, "160 Hz", "160Hz"),
            new FilterFreqInfo_t(200.0f, "200 Hz", "200Hz"),
            new FilterFreqInfo_t(250.0f, "250 Hz", "250Hz"),
            new FilterFreqInfo_t(315.0f, "315 Hz", "315Hz"),
            new FilterFreqInfo_t(400.0f, "400 Hz", "400Hz"),
            new FilterFreqInfo_t(500.0f, "500 Hz", "500Hz"),
            new FilterFreqInfo_t(630.0f, "630 Hz", "630Hz"),
            new FilterFreqInfo_t(800.0f, "800 Hz", "800Hz"),
            new FilterFreqInfo_t(1000.0f, "1 kHz", "1kHz"),
            new FilterFreqInfo_t(1250.0f, "1.25 kHz", "1.25kHz"),
            new FilterFreqInfo_t(1600.0f, "1.6 kHz", "1.6kHz"),
            new FilterFreqInfo_t(2000.0f, "2 kHz", "2kHz"),
            new FilterFreqInfo_t(2500.0f, "2.5 kHz", "2.5kHz"),
            new FilterFreqInfo_t(3150.0f, "3.15 kHz", "3.15kHz"),
            new FilterFreqInfo_t(4000.0f, "4 kHz", "4kHz"),
            new FilterFreqInfo_t(5000.0f, "5 kHz", "5kHz"),
            new FilterFreqInfo_t(6300.0f, "6.3 kHz", "6.3kHz"),
            new FilterFreqInfo_t(8000.0f, "8 kHz", "8kHz"),
            new FilterFreqInfo_t(10000.0f, "10 kHz", "10kHz"),
            new FilterFreqInfo_t(12500.0f, "12.5 kHz", "12.5kHz"),
            new FilterFreqInfo_t(16000.0f, "16 kHz", "16kHz"),
            new FilterFreqInfo_t(20000.0f, "20 kHz", "20kHz"),
        };

        /// <summary>
        /// The table has 15 entries, and several of them repeat the same int and bool pair. Entries
        /// 0 to 2 reappear as entries 7 to 9.
        /// </summary>
        public static readonly Rt60ColInfo_t[] Rt60Columns = new Rt60ColInfo_t[]
        {
            new Rt60ColInfo_t(0, true),
            new Rt60ColInfo_t(1, true),
            new Rt60ColInfo_t(2, true),
            new Rt60ColInfo_t(3, false),
            new Rt60ColInfo_t(4, false),
            new Rt60ColInfo_t(2, false),
            new Rt60ColInfo_t(2, true),
            new Rt60ColInfo_t(0, true),
            new Rt60ColInfo_t(1, true),
            new Rt60ColInfo_t(2, true),
            new Rt60ColInfo_t(3, false),
            new Rt60ColInfo_t(3, false),
            new Rt60ColInfo_t(3, false),
            new Rt60ColInfo_t(3, false),
            new Rt60ColInfo_t(2, false)
        };

        /// <summary>
        /// This table lists three int pairs. Rt60SumT20 and Rt60SumT30 below copy it and each
        /// replace one pair with -1, -1.
        /// </summary>
        public static readonly Rt60ColOrder_t[] Rt60SumAll = new Rt60ColOrder_t[]
        {
            new Rt60ColOrder_t(0, 1),
            new Rt60ColOrder_t(2, 3),
            new Rt60ColOrder_t(4, 5)
        };

        /// <summary>
        /// This copy differs from Rt60SumAll only at index 1, where the pair 2, 3 is replaced by
        /// -1, -1.
        /// </summary>
        public static readonly Rt60ColOrder_t[] Rt60SumT20 = new Rt60ColOrder_t[]
        {
            new Rt60ColOrder_t(0, 1),
            new Rt60ColOrder_t(-1, -1),
            new Rt60ColOrder_t(4, 5)
        };

        /// <summary>
        /// This copy differs from Rt60SumAll only at index 0, where the pair 0, 1 is replaced by
        /// -1, -1.
        /// </summary>
        public static readonly Rt60ColOrder_t[] Rt60SumT30 = new Rt60ColOrder_t[]
        {
            new Rt60ColOrder_t(-1, -1),
            new Rt60ColOrder_t(2, 3),
            new Rt60ColOrder_t(4, 5)
        };

        /// <summary>
        /// The grades run from 5 with the letter A down to 1 with the letter E. Each entry's third
        /// value equals the second value of the entry before it; for example, B ends at -6.0 where
        /// A begins. The values -99999.9 and 99999.9 close off the two outer grades.
        /// </summary>
        public static readonly IsoGrades_t[] IsoGrades = new IsoGrades_t[]
        {
            new IsoGrades_t(5, -6.0f, -99999.9f, "A"),
            new IsoGrades_t(4, -4.5f, -6.0f, "B"),
            new IsoGrades_t(3, -3.0f, -4.5f, "C"),
            new IsoGrades_t(2, -1.5f, -3.0f, "D"),
            new IsoGrades_t(1, 99999.9f, -1.5f, "E")
        };

        /// <summary>
        /// Each GenericLookup_t pairs an int key with its display text. Keys are not required to be
        /// consecutive.
        /// </summary>
        public static readonly GenericLookup_t[] MaxRunTimeLookup = new GenericLookup_t[]
        {
            new GenericLookup_t(0, "FFT period not limited"),
            new GenericLookup_t(1, "FFT period limited by runtime"),
        };

        /// <summary>
        /// Each GenericLookupFloat_t pairs a float key with its text. The keys are exact float
        /// literals, so an equality match needs the same literal, such as 0.315f.
        /// </summary>
        public static readonly GenericLookupFloat_t[] Rt60PeriodLookup = new GenericLookupFloat_t[]
        {
            new GenericLookupFloat_t(0.1f, "0.1s"),
            new GenericLookupFloat_t(0.2f, "0.2s"),
            new GenericLookupFloat_t(0.315f, "0.315s")
        };

        public static readonly GenericLookupFloat_t[] FftWindowLookup = new GenericLookupFloat_t[]
        {
            new GenericLookupFloat_t(0.063f, "0.063s"),
            new GenericLookupFloat_t(0.1f, "0.100s"),
        };

        public static readonly GenericLookupFloat_t[] FftToneSeekDeltaLookup = new GenericLookupFloat_t[]
        {
            new GenericLookupFloat_t(8.0f, "8.0 dB"),
        };

        /// <summary>
        /// The negative key -10.0 stands for the "Full Range" entry, next to the positive keys 20
        /// and 30 that carry dB labels.
        /// </summary>
        public static readonly GenericLookupFloat_t[] FftRegressionRangeLookup = new GenericLookupFloat_t[]
        {
            new GenericLookupFloat_t(-10.0f, "Full Range"),
            new GenericLookupFloat_t(20.0f, "20.0 dB"),
            new GenericLookupFloat_t(30.0f, "30.0 dB")
        };

        /// <summary>
        /// The keys 1 and 3 both map to 20 kHz, and the rest map in pairs such as 4 and 5.
        /// Searching by label cannot recover a unique key. The keys 2, 8 and 11 have no entry.
        /// </summary>
        public static readonly GenericLookup_t[] FftFreqSpanLookup = new GenericLookup_t[]
        {
            new GenericLookup_t(1, "Freq Span : 0 - 20 kHz"),
            new GenericLookup_t(3, "Freq Span : 0 - 20 kHz"),
            new GenericLookup_t(4, "Freq Span : 0 - 12.8 kHz"),
            new GenericLookup_t(5, "Freq Span : 0 - 12.8 kHz"),
            new GenericLookup_t(6, "Freq Span : 0 - 8 kHz"),
            new GenericLookup_t(7, "Freq Span : 0 - 8 kHz"),
            new GenericLookup_t(9, "Freq Span : 0 - 6.4 kHz"),
            new GenericLookup_t(10, "Freq Span : 0 - 6.4 kHz"),
            new GenericLookup_t(12, "Freq Span : 0 - 3.2 kHz"),
            new GenericLookup_t(13, "Freq Span : 0 - 3.2 kHz"),
            new GenericLookup_t(14, "Freq Span : 0 - 2 kHz"),
            new GenericLookup_t(15, "Freq Span : 0 - 2 kHz"),
            new GenericLookup_t(16, "Freq Span : 0 - 800 Hz"),
            new GenericLookup_t(17, "Freq Span : 0 - 800 Hz"),
            new GenericLookup_t(18, "Freq Span : 0 - 500 Hz"),
            new GenericLookup_t(19, "Freq Span : 0 - 500 Hz"),
            new GenericLookup_t(20, "Freq Span : 0 - 400 Hz"),
            new GenericLookup_t(21, "Freq Span : 0 - 400 Hz"),
            new GenericLookup_t(22, "Freq Span : 0 - 200 Hz"),
            new GenericLookup_t(23, "Freq Span : 0 - 200 Hz"),
            new GenericLookup_t(24, "Freq Span : 0 - 50 Hz"),
            new GenericLookup_t(25, "Freq Span : 0 - 50 Hz")
        };

        /// <summary>
        /// This table holds a single entry, for key 0.
        /// </summary>
        public static readonly GenericLookup_t[] FftLinesLookup = new GenericLookup_t[]
        {
            new GenericLookup_t(0, "800 frequency lines")
        };

        public static readonly GenericLookup_t[] FftRunModeLookup = new GenericLookup_t[]
        {
            new GenericLookup_t(0, "FFT run mode : Time Period"),
            new GenericLookup_t(1, "FFT run mode : Regressive"),
            new GenericLookup_t(2, "FFT run mode : Auto"),
            new GenericLookup_t(3, "FFT run mode : Continuous")
        };

        public static readonly GenericLookup_t[] FftIntegrationMethodLookup = new GenericLookup_t[]
        {
            new GenericLookup_t(0, "FFT integration method : Energy"),
            new GenericLookup_t(1, "FFT integration method : Exponential")
        };

        /// <summary>
        /// The key is one hundred times the number shown in the label. For example, key 25 reads
        /// 0.25, and key 100 reads 1.00.
        /// </summary>
        public static readonly GenericLookup_t[] MinFftCountLookup = new GenericLookup_t[]
        {
            new GenericLookup_t(0, "FFT min averages : 0.00"),
            new GenericLookup_t(25, "FFT min averages : 0.25"),
            new GenericLookup_t(40, "FFT min averages : 0.40"),
            new GenericLookup_t(50, "FFT min averages : 0.50"),
            new GenericLookup_t(75, "FFT min averages : 0.75"),
            new GenericLookup_t(100, "FFT min averages : 1.00"),
        };

        public static readonly GenericLookup_t[] FftTonalityLookup = new GenericLookup_t[]
        {
            new GenericLookup_t(0, "FFT tonality : Off"),
            new GenericLookup_t(1, "FFT tonality : ISO Tonal")
        };

        /// <summary>
        /// The key is the frequency in whole hertz. The label adds a thousands separator from 1000
        /// upward, as in "1,000 Hz".
        /// </summary>
        public static readonly GenericLookup_t[] SourceFrequency = new GenericLookup_t[]
        {
            new GenericLookup_t(22, "22 Hz"),
            new GenericLookup_t(25, "25 Hz"),
            new GenericLookup_t(28, "28 Hz"),
            new GenericLookup_t(31, "31 Hz"),
            new GenericLookup_t(44, "44 Hz"),
            new GenericLookup_t(500, "500 Hz"),
            new GenericLookup_t(502, "502 Hz"),
            new GenericLookup_t(506, "506 Hz"),
            new GenericLookup_t(509, "509 Hz"),
            new GenericLookup_t(1000, "1,000 Hz"),
            new GenericLookup_t(2000, "2,000 Hz")
        };

        /// <summary>
        /// From here on, each property only returns the field of the same name. The values can be
        /// read, but not set, through these members.
        /// </summary>
        public static int FullOctave { get { return _fullOctave; } }
        public static int ThirdOctave { get { return _thirdOctave; } }
        /// <summary>
        /// An internal const is copied into the compiled code at each place that uses it within
        /// this assembly. The property, by contrast, reads the readonly field at run time.
        /// </summary>
        internal const int DoseChannels_ = 2; public static int DoseChannels { get { return _doseChannels; } }
        internal const int SmsOutCount_ = 3; public static int SmsOutCount { get { return _smsOutCount; } }
        /// <summary>
        /// This const and HoursPerDay_ have no matching field or property, so only code in this
        /// assembly can see them.
        /// </summary>
        internal const int NtpServerCount_ = 4;
        internal const int NumWeights_ = 3; public static int NumWeights { get { return _numWeights; } }
        public static int Magnitude4 { get { return _magnitude4; } }
        public static int Magnitude5 { get { return _magnitude5; } }
        internal const int NumEventCounters_ = 5; public static int NumEventCounters { get { return _numEventCounters; } }
        internal const int NumCalibrators_ = 5; public static int NumCalibrators { get { return _numCalibrators; } }
        internal const int NumPreampTypes_ = 5; public static int NumPreampTypes { get { return _numPreampTypes; } }
        internal const int NumLns_ = 6; public static int NumLns { get { return _numLns; } }
        public static int NumCommunityNoise { get { return _numCommunityNoise; } }
        internal const int NumMarkers_ = 10; public static int NumMarkers { get { return _numMarkers; } }
        public static int NumUserFields { get { return _numUserFields; } }
        internal const int FullOctaveBins_ = 12; public static int FullOctaveBins { get { return _fullOctaveBins; } }
        internal const int ThirdOctaveBins_ = 36; public static int ThirdOctaveBins { get { return _thirdOctaveBins; } }
        internal const int CalTypes_ = 5; public static int CalTypes { get { return _calTypes; } }
        internal const int CalHists_ = 11; public static int CalHists { get { return _calHists; } }
        public static int CalDefs { get { return _calDefs; } }
        internal const int WindDirStatsBins_ = 8; public static int WindDirStatsBins { get { return _windDirStatsBins; } }
        internal const int ProfileSize_ = 120; public static int ProfileSize { get { return _profileSize; } }
        internal const int MaxStringSize_ = 255; public static int MaxStringSize { get { return _maxStringSize; } }
        public static int Sz8 { get { return _sz8; } }
        internal const int Sz16_ = 16; public static int Sz16 { get { return _sz16; } }
        public static int Sz32 { get { return _sz32; } }
        public static int Sz64 { get { return _sz64; } }
        public static int Sz128 { get { return _sz128; } }
        public static int Sz256 { get { return _sz256; } }
        public static int Sz512 { get { return _sz512; } }
        internal const int NumStatBins_ = 2000; public static int NumStatBins { get { return _numStatBins; } }
        internal const int NumLnStatBins_ = 2002; public static int NumLnStatBins { get { return _numLnStatBins; } }
        internal const int HoursPerDay_ = 24;
        internal const int MaxFileNameLength_ = 13; public static int MaxFileLength { get { return _maxFileLength; } }
        /// <summary>
        /// Because this const is public, its value of 16 is copied into other assemblies that use
        /// it. A change therefore only reaches those assemblies after they are rebuilt.
        /// </summary>
        public const int MaxUserFileNameLength_ = 16;
        public static int MaxSettingsFileLength { get { return _maxSettingsFileLength; } }
        public static int MaxUserFileLength { get { return _maxUserFileLength; } }
        internal const int FileOverallTitleLength_ = 30; public static int FileOverallTitleLength { get { return _fileOverallTitleLength; } }
        public static int MaxStructVersion { get { return _maxStructVersion; } }
        internal const int MaxFftLines_ = 6401; public static int MaxFftLines { get { return _maxFftLines; } }
        internal const int MaxDecaysPerPosition_ = 100; public static int MaxDecaysPerPosition { get { return _maxDecaysPerPosition; } }
        internal const int NumRt60TimeSamples_ = 1995; public static int NumRt60TimeSamples { get { return _numRt60TimeSamples; } }
        public static float Percent05 { get { return _percent05; } }
        public static float Percent10 { get { return _percent10; } }
        public static float Percent90 { get { return _percent90; } }
        public static float Percent95 { get { return _percent95; } }
        public static float Percent100 { get { return _percent100; } }
        public static float Permil05 { get { return _permil05; } }
        public static float Permil10 { get { return _permil10; } }
        public static float Permil05Raw { get { return _permil05Raw; } }
        public static float Permil10Raw { get { return _permil10Raw; } }
        public static float BtLowLimit { get { return _btLowLimit; } }
        public static float T20BkLowLimitdB { get { return _T20BkLowLimitdB; } }
        public static float T30BkLowLimitdB { get { return _T30BkLowLimitdB; } }
        public static float CoFairThreshold { get { return _coFairThreshold; } }
        public static float CoGoodThreshold { get { return _coGoodThreshold; } }
        /// <summary>
        /// This property returns 512 from _chunkSize, a field separate from _sz512.
        /// </summary>
        public static int ChunkSize { get { return _chunkSize; }}
        public static float MaxCalScale { get { return _maxCalScale; } }
        /// <summary>
        /// The seal is returned as the raw uint pattern, with no conversion.
        /// </summary>
        public static uint ValidPTBSeal { get { return _validPTBSeal; } }
        /// <summary>
        /// The getter hands out the one shared list instance. Any Add or Remove that a caller makes
        /// is seen by every later reader, and the same holds for elements written into the public
        /// arrays above.
        /// </summary>
        public static List<(string,string)> AgencyFirmware { get { return _agencyFirmware; } }
        public static float FlashSD2MinVersion { get { return _flashSD2MinVersion; } }
    }
}
