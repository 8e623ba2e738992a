/*
 * Holds one legacy sound level meter measurement and the calculations run on it. Most public
 * properties have a private getter and pass straight through to a field of _measProps or to a
 * private field, so callers fill the record by setting values that only this class reads back. The
 * calibration helpers use session-log calibration entries when they exist and otherwise read fixed
 * slots in the first row of _calData. UpdateChartInfo copies chart settings from a JObject into
 * LnInfo. The RT60 methods compute decay times and quality flags into SessionLog.MeasRt60, and
 * EventLeqTable flattens event time histories into P1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.MetaData;
using BrireTo.SDK.LorvaDex.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Formatting = Newtonsoft.Json.Formatting;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public partial class SlmRecord : IArchive, ILDRecord, ISlmRecord, IDisposable
    {
        /// <summary>
        /// Sample period for the RT60 code. Rt60CalcData takes its reciprocal as the sample
        /// frequency and returns at once when it is zero or negative. rt60_calc_slopes passes it to
        /// rt60_calc_decay_times as the period in the decay-time formulas. Because it is readonly,
        /// only an initializer or a constructor can give it a value.
        /// </summary>
        private readonly float InvertSampleRate;
        /// <summary>
        /// Backing list for Intervals. The setter stores whatever list it receives, including null,
        /// with no other effect.
        /// </summary>
        private IList<IntervalInfo> _intervals;
        /// <summary>
        /// Backing list for Events. Its setter sets NumEvents and NumOverloads to the list's count,
        /// and EventLeqTable indexes the list from 0 to NumEvents - 1. Resizing the list after it
        /// is assigned leaves those counts stale.
        /// </summary>
        private IList<EventInfo> _events;

        /// <summary>
        /// Most properties from here on pair a public setter with a private getter: outside code
        /// can write them, but only methods of this class can read them back. InitModifiedSlmRecord
        /// copies the version and struct-size values across from another record.
        /// </summary>
        public int MeasPropsVersion { private get; set; }
        public int MeasPropsStructSize { private get; set; }
        /// <summary>
        /// This auto-property has its own storage, separate from the _measProps field that the
        /// forwarding properties further down read and write, so setting it does not change
        /// _measProps. The same holds for UserProperties against _userProps, SysProperties against
        /// _sysProps and SystemMetrics against _systemMetrics.
        /// </summary>
        public MeasControls_t MeasProperties { private get; set; }
        public int UserPropsVersion { private get; set; }
        public int UserPropsStructSize { private get; set; }
        public UserPreferences_t UserProperties { private get; set; }
        public int SysPropsVersion { private get; set; }
        public int SysPropsStructSize { private get; set; }
        public SystemSettings_t SysProperties { private get; set; }
        public SystemMetrics_t SystemMetrics { private get; set; }
        public string DataFileName { private get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string FwVersion { private get; set; }
        public string User { get; set; }
        public string Location { private get; set; }
        public string JobDescription { private get; set; }
        public string Note { private get; set; }
        public string FilePath { get; set; }
        /// <summary>
        /// FileSize, Metric1Type, Metric1Level and LastModifiedTime can be read by callers, but
        /// only code inside this class can set them.
        /// </summary>
        public long FileSize { get; private set; }
        public string Metric1Type { get; private set; }
        public float Metric1Level { get; private set; }
        /// <summary>
        /// Explicit ILDRecord members are reached only through an ILDRecord reference. They are
        /// separate from this class's public long StartTime and float RunTime properties, which
        /// store their values elsewhere.
        /// </summary>
        uint ILDRecord.StartTime { get; }
        uint ILDRecord.RunTime { get; }
        /// <summary>
        /// Set only by the Events setter, to the count of the list passed in. EventLeqTable uses it
        /// as the number of events to walk.
        /// </summary>
        public int NumEvents { get; private set; }
        public int NumOverloads { get; private set; }
        public int UserRow { private get; set; }
        public int LocationRow { private get; set; }
        public int JobDescriptionRow { private get; set; }
        public int NoteRow { private get; set; }
        public long LastModifiedTime { get; private set; }
        public string LdbinFileName { private get; set; }

        /// <summary>
        /// Measurement-control structure behind most of the forwarding properties below. Each of
        /// those properties reads or writes one field of it, so assigning a property changes this
        /// value directly. InitModifiedSlmRecord copies it whole from another record.
        /// </summary>
        private MeasControls_t _measProps;
        private UserPreferences_t _userProps;
        private SystemSettings_t _sysProps;
        /// <summary>
        /// Per-record data blocks, each exposed through a property of matching name further down.
        /// InitModifiedSlmRecord copies most of them from a source record by plain assignment.
        /// </summary>
        private CalHistory_t _oldCalData;
        private DailyNoise_t _dailyNoise;
        private Overload_t _overLoads;
        private Gps_t _gpsData;
        private SpectraInfo_t _fullOctaveSpectra;
        private SpectraInfo_t _thirdOctaveSpectra;
        private SlmLnInfo_t _lnInfo;
        private DoseCriteria_t[] _dose;
        /// <summary>
        /// Calibration table indexed [row][slot]; InitCalHistoryData allocates 2 rows of
        /// MaxMicInfoIndex entries. GetPreCalData reads slot 5 of row 0 and GetPostCalData reads
        /// slots 2 and 3 of row 0, so those slots must exist before either fallback path runs.
        /// </summary>
        private CalData2_t[][] _calData;
        private CalHistory2_t _calHistory;
        /// <summary>
        /// Calibration-check entries. GetPostCalData scans them through the CalCheckHistory
        /// property, reading NumReads and the Data array.
        /// </summary>
        private CalCheckHistory_t _calCheckHistory;
        private WeatherData_t _weather;
        private EnvPreampInfo_t _envPreampInfo;
        private EnvPreampData_t _envPreampData;
        /// <summary>
        /// Supplies per-event time history data; EventLeqTable asks it for one entry per event
        /// index.
        /// </summary>
        private TimeHistoryManager _thManager;
        /// <summary>
        /// The calibration getters and the RT60 methods use this object without a null check, so it
        /// must be set before they run.
        /// </summary>
        private SessionLog _sessionLog;
        private MeasureFft _fft;
        private IList<MeasureFft> _fftHistory;
        /// <summary>
        /// Partition that EventLeqTable fills with EventData1 and EventData2, reached through the
        /// record passed to it.
        /// </summary>
        private Partition _p1;
        private slm2 _anyData;
        private SystemMetrics_t _systemMetrics;

        private IList<EventTriggerConfig_t> _eventTriggers;

        private PTBInfo_t _ptbInfo;
        private TimeHistoryOptions _timeHistoryOptions;
        /// <summary>
        /// FirmwareRev, FwVersion and FWVersion are three independent stores. InitModifiedSlmRecord
        /// copies only the float FWVersion.
        /// </summary>
        public string FirmwareRev { private get; set; }
        public string OverallTitle { private get; set; }
        public string PreampName { private get; set; }
        public string SetupName { private get; set; }
        public string[] MarkerNames { private get; set; }
        public RmsWeightId FrequencyWeighting { private get; set; }
        public PeakWeightId PeakWeighting { private get; set; }
        public DetectorId Detector { private get; set; }
        public WeightingNdx RmsWeightIndex { private get; set; }
        public WeightingNdx PeakWeightIndex { private get; set; }
        public DetectorNdx DetectorIndex { private get; set; }
        public WeightingNdx ObaWeightIndex { private get; set; }
        public uint PurOptions { private get; set; }
        public int SerialNum { private get; set; }
        public int CurDose { private get; set; }
        public int NumberMeasurements { private get; set; }
        public int CalibrationLevelTenthsDB { private get; set; }
        public TimeHistoryPeriod SamplePeriod { private get; set; }
        public IntegrationMethod Integration { private get; set; }
        public ObaBandwidth ObaBandWidth { private get; set; }
        public int ObaMaxSpectra { private get; set; }
        public int Language { private get; set; }
        public int DecimalFormat { private get; set; }
        public int DateFormat { private get; set; }
        public int TaktMetricEnable { private get; set; }
        public RandomCorrection RICorrection { private get; set; }
        public int AudioCompression { private get; set; }
        public float FWVersion { private get; set; }
        public float[] LnValues { private get; set; }
        public float SplTrig1 { private get; set; }
        public float SplTrig2 { private get; set; }
        public float PeakTrig1 { private get; set; }
        public float PeakTrig2 { private get; set; }
        public float PeakTrig3 { private get; set; }
        public float Trig1Duration { private get; set; }
        public float Trig2Duration { private get; set; }
        public float Peak1Duration { private get; set; }
        public float Peak2Duration { private get; set; }
        public float Peak3Duration { private get; set; }
        public int Trig1Count { private get; set; }
        public int Trig2Count { private get; set; }
        public int Peak1Count { private get; set; }
        public int Peak2Count { private get; set; }
        public int Peak3Count { private get; set; }
        public int SlmGain { private get; set; }
        public float RunTime { private get; set; }
        public float PauseTime { private get; set; }

        /// <summary>
        /// Leq and the properties after it store nothing themselves; each getter and setter goes
        /// straight to one field of _measProps. Max, Peak and Min also carry a DisplayString
        /// attribute that holds a name different from the property name.
        /// </summary>
        [DisplayableMetric]
        public float Leq
        {
            private get => _measProps.lp_rms;
            set => _measProps.lp_rms = value;
        }

        [DisplayString("Lmax")]
        [DisplayableMetric]
        public float Max
        {
            // Only element 0 of lp_max is read or written. lp_max must therefore be a non-null
            // array with at least one element, or both accessors throw.
            private get => _measProps.lp_max[0];
            set => _measProps.lp_max[0] = value;
        }

        [DisplayString("Lpeak")]
        [DisplayableMetric]
        public float Peak
        {
            private get => _measProps.lp_peak;
            set => _measProps.lp_peak = value;
        }

        [DisplayString("Lmin")]
        [DisplayableMetric]
        public float Min
        {
            // As with Max, only element 0 of lp_min is used, and the array must already exist.
            private get => _measProps.lp_min[0];
            set => _measProps.lp_min[0] = value;
        }

        [DisplayableMetric]
        public float LCeq
        {
            private get => _measProps.lp_c_equiv;
            set => _measProps.lp_c_equiv = value;
        }

        [DisplayableMetric]
        public float LAeq
        {
            private get => _measProps.lp_a_equiv;
            set => _measProps.lp_a_equiv = value;
        }

        public float SEA
        {
            private get => _measProps.sea;
            set => _measProps.sea = value;
        }

        public float LTm5
        {
            private get => _measProps.lp_tm5;
            set => _measProps.lp_tm5 = value;
        }

        public float LwIeq
        {
            private get => _measProps.lw_impl_equiv;
            set => _measProps.lw_impl_equiv = value;
        }

        public float Lweq
        {
            private get => _measProps.lw_equiv;
            set => _measProps.lw_equiv = value;
        }

        public float CminusA
        {
            private get => _measProps.c_minus_a;
            set => _measProps.c_minus_a = value;
        }

        public float Wimplminusleq
        {
            private get => _measProps.wimpl_minus_leq;
            set => _measProps.wimpl_minus_leq = value;
        }

        public float NFOverload
        {
            private get => _measProps.nf_overload_pct;
            set => _measProps.nf_overload_pct = value;
        }

        public float EveningPenalty
        {
            private get => _measProps.evening_penalty;
            set => _measProps.evening_penalty = value;
        }

        public float NightPenalty
        {
            private get => _measProps.night_penalty;
            set => _measProps.night_penalty = value;
        }

        public bool MeasSnapShotEnable
        {
            // Stored as a byte. The setter writes 1 or 0, and the getter is true only for exactly
            // 1, so a stored 2 reads back as false.
            private get => _measProps.meas_snapshot_enable == 1;
            set => _measProps.meas_snapshot_enable = value ? (byte)1 : (byte)0;
        }

        public bool EnableExceedAudioSnapshot
        {
            // Uses the same byte mapping as MeasSnapShotEnable: true only when the stored value is
            // exactly 1.
            private get => _measProps.excd_snapshot_enable == 1;
            set => _measProps.excd_snapshot_enable = value ? (byte)1 : (byte)0;
        }

        public uint MeasSnapShotPeriod
        {
            private get => _measProps.meas_snapshot_period;
            set => _measProps.meas_snapshot_period = value;
        }

        public uint MeasurementPeriod
        {
            // Goes through the nested meas_time_1_hour value to its total_seconds field.
            // InitModifiedSlmRecord writes this same field again after copying _measProps.
            private get => _measProps.meas_time_1_hour.total_seconds;
            set => _measProps.meas_time_1_hour.total_seconds = value;
        }

        public uint DayTime
        {
            // DayTime, EveningTime and NightTime each forward to total_seconds of their own nested
            // time value.
            private get => _measProps.day_time.total_seconds;
            set => _measProps.day_time.total_seconds = value;
        }

        public uint EveningTime
        {
            private get => _measProps.evening_time.total_seconds;
            set => _measProps.evening_time.total_seconds = value;
        }

        public uint NightTime
        {
            private get => _measProps.night_time.total_seconds;
            set => _measProps.night_time.total_seconds = value;
        }

        public uint ExcSnapShotPeriod
        {
            private get => _measProps.excd_snapshot_period;
            set => _measProps.excd_snapshot_period = value;
        }

        public uint SnapShotPreTrig
        {
            private get => _measProps.snapshot_pre_trigger_time;
            set => _measProps.snapshot_pre_trigger_time = value;
        }

        public UnitConversion UnitsSystem
        {
            private get => _measProps.enUnitSystem;
            set => _measProps.enUnitSystem = value;
        }

        public int GPSControl
        {
            private get => _measProps.gps_control;
            set => _measProps.gps_control = value;
        }

        public uint ExcdTHCount
        {
            private get => _measProps.excd_th_count;
            set => _measProps.excd_th_count = value;
        }

        public uint ExcdTHPreCount
        {
            private get => _measProps.excd_th_preCount;
            set => _measProps.excd_th_preCount = value;
        }

        public int ExcdTHSpectra
        {
            private get => _measProps.excd_th_spectra;
            set => _measProps.excd_th_spectra = value;
        }

        public TimeHistoryPeriod ExcdTHPeriod
        {
            // The stored field is an int, so the value is cast both ways. An int that is not a
            // defined TimeHistoryPeriod member still round-trips unchanged.
            private get => (TimeHistoryPeriod)_measProps.excd_th_period;
            set => _measProps.excd_th_period = (int)value;
        }

        public PreampType NFPreampType
        {
            private get => _measProps.nf_preamp_type;
            set => _measProps.nf_preamp_type = value;
        }

        public int NFWeighting
        {
            private get => _measProps.nf_weighting;
            set => _measProps.nf_weighting = value;
        }

        public int MeasSpectralLn
        {
            private get => _measProps.spectral_ln;
            set => _measProps.spectral_ln = value;
        }

        public int NumOBA
        {
            private get => _measProps.oba_count;
            set => _measProps.oba_count = value;
        }

        public int[,] SpectralLns
        {
            // Returns and stores the array reference itself, so changes made through the returned
            // array show up in _measProps.
            private get => _measProps.spectral_lns;
            set => _measProps.spectral_lns = value;
        }

        public long StartTime
        {
            // GetTime and SetTime on meas_start_time do the conversion between the long value and
            // the stored start time. EndTime, PeakMaxTime, MaxTime and MinTime follow the same
            // pattern with their own fields.
            private get => _measProps.meas_start_time.GetTime();
            set => _measProps.meas_start_time.SetTime(value);
        }

        public long EndTime
        {
            private get => _measProps.meas_stop_time.GetTime();
            set => _measProps.meas_stop_time.SetTime(value);
        }

        public long PeakMaxTime
        {
            private get => _measProps.peak_max_time.GetTime();
            set => _measProps.peak_max_time.SetTime(value);
        }

        public long MaxTime
        {
            private get => _measProps.max_spl_time.GetTime();
            set => _measProps.max_spl_time.SetTime(value);
        }

        public long MinTime
        {
            private get => _measProps.min_spl_time.GetTime();
            set => _measProps.min_spl_time.SetTime(value);
        }

        public int FirstStatisticsRow
        {
            private get => _measProps.first_stat_row;
            set => _measProps.first_stat_row = value;
        }

        /// <summary>
        /// From here the wrapper properties store into private fields rather than into _measProps.
        /// InitModifiedSlmRecord copies those fields, and the calculation methods read them
        /// directly.
        /// </summary>
        public CalHistory_t OldCalData
        {
            private get => _oldCalData;
            set => _oldCalData = value;
        }

        public DailyNoise_t DailyNoise
        {
            private get => _dailyNoise;
            set => _dailyNoise = value;
        }

        public Overload_t OverLoads
        {
            private get => _overLoads;
            set => _overLoads = value;
        }

        public Gps_t GPSData
        {
            private get => _gpsData;
            set => _gpsData = value;
        }

        public SpectraInfo_t FullOctaveSpectra
        {
            private get => _fullOctaveSpectra;
            set => _fullOctaveSpectra = value;
        }

        public SpectraInfo_t ThirdOctaveSpectra
        {
            private get => _thirdOctaveSpectra;
            set => _thirdOctaveSpectra = value;
        }

        public SlmLnInfo_t LnInfo
        {
            // Returns the _lnInfo object itself. UpdateChartInfo writes its members through this
            // getter, so _lnInfo must be set before chart settings are applied.
            private get => _lnInfo;
            set => _lnInfo = value;
        }

        public TimeHistoryManager THMngr
        {
            // Unlike most properties here, the getter is public. It hands out the same
            // TimeHistoryManager that EventLeqTable queries for per-event data.
            get => _thManager;
            set => _thManager = value;
        }

        public SessionLog SessionLog
        {
            // The calibration getters and the RT60 methods reach the session log through this
            // property or through the _sessionLog field directly; both refer to the same object.
            private get => _sessionLog;
            set => _sessionLog = value;
        }

        public IList<IntervalInfo> Intervals
        {
            private get => _intervals;
            set
            {
                _intervals = value;
            }
        }

        public IList<EventInfo> Events
        {
            private get => _events;
            set
            {
                // value.Count is read before the field is replaced, so a null list throws here and
                // leaves _events and both counters as they were. NumEvents and NumOverloads both
                // take the same count.
                NumEvents = value.Count;
                NumOverloads = value.Count;
                _events = value;
            }
        }

        public IList<EventTriggerConfig_t> EventTriggers
        {
            private get => _eventTriggers;
            set => _eventTriggers = value;
        }

        public PTBInfo_t PTBInfo
        {
            private get => _ptbInfo;
            set => _ptbInfo = value;
        }

        public DoseCriteria_t[] Dose
        {
            private get => _dose;
            set => _dose = value;
        }

        public float[] TWA
        {
            private get => _measProps.TWA;
            // TWA and the array properties below hand out and store the array reference, not a
            // copy.
            set => _measProps.TWA = value;
        }

        public float[] NFUnderRangeLimitsRms
        {
            private get => _measProps.nf_under_range_limits_rms;
            set => _measProps.nf_under_range_limits_rms = value;
        }

        public float[] NFUnderRangeLimitsPeak
        {
            private get => _measProps.nf_under_range_limits_peak;
            set => _measProps.nf_under_range_limits_peak = value;
        }

        public float[] NFUnderNoiseFloor
        {
            private get => _measProps.nf_under_noise_floor;
            set => _measProps.nf_under_noise_floor = value;
        }

        public float[] UnderRangeLimitsOctave
        {
            private get => _measProps.underRange;
            set => _measProps.underRange = value;
        }

        public float[] UnderRangeLimitsThirdOctave
        {
            private get => _measProps.underRangeThirdOctave;
            set => _measProps.underRangeThirdOctave = value;
        }

        public float[] NoiseFloorOctave
        {
            private get => _measProps.noise_floor;
            set => _measProps.noise_floor = value;
        }

        public float[] NoiseFloorThirdOctave
        {
            private get => _measProps.noise_floor_third_octave;
            set => _measProps.noise_floor_third_octave = value;
        }

        public float[] FullOctaveReferenceSpectra1
        {
            // Each of the four FullOctaveReferenceSpectra properties addresses one fixed slot, 0
            // to 3, of reference_spectra_full_octave, so that array needs at least four entries.
            // The third-octave spectra and all the name properties below do the same with their
            // own arrays.
            private get => _measProps.reference_spectra_full_octave[0];
            set => _measProps.reference_spectra_full_octave[0] = value;
        }

        public float[] FullOctaveReferenceSpectra2
        {
            private get => _measProps.reference_spectra_full_octave[1];
            set => _measProps.reference_spectra_full_octave[1] = value;
        }

        public float[] FullOctaveReferenceSpectra3
        {
            private get => _measProps.reference_spectra_full_octave[2];
            set => _measProps.reference_spectra_full_octave[2] = value;
        }

        public float[] FullOctaveReferenceSpectra4
        {
            private get => _measProps.reference_spectra_full_octave[3];
            set => _measProps.reference_spectra_full_octave[3] = value;
        }

        public float[] ThirdOctaveReferenceSpectra1
        {
            private get => _measProps.reference_spectra_third_octave[0];
            set => _measProps.reference_spectra_third_octave[0] = value;
        }

        public float[] ThirdOctaveReferenceSpectra2
        {
            private get => _measProps.reference_spectra_third_octave[1];
            set => _measProps.reference_spectra_third_octave[1] = value;
        }

        public float[] ThirdOctaveReferenceSpectra3
        {
            private get => _measProps.reference_spectra_third_octave[2];
            set => _measProps.reference_spectra_third_octave[2] = value;
        }

        public float[] ThirdOctaveReferenceSpectra4
        {
            private get => _measProps.reference_spectra_third_octave[3];
            set => _measProps.reference_spectra_third_octave[3] = value;
        }

        public string FullOctaveReferenceSpectra1Name
        {
            private get => _measProps.reference_spectra_names_full_octave[0];
            set => _measProps.reference_spectra_names_full_octave[0] = value;
        }

        public string FullOctaveReferenceSpectra2Name
        {
            private get => _measProps.reference_spectra_names_full_octave[1];
            set => _measProps.reference_spectra_names_full_octave[1] = value;
        }

        public string FullOctaveReferenceSpectra3Name
        {
            private get => _measProps.reference_spectra_names_full_octave[2];
            set => _measProps.reference_spectra_names_full_octave[2] = value;
        }

        public string FullOctaveReferenceSpectra4Name
        {
            private get => _measProps.reference_spectra_names_full_octave[3];
            set => _measProps.reference_spectra_names_full_octave[3] = value;
        }

        public string ThirdOctaveReferenceSpectra1Name
        {
            private get => _measProps.reference_spectra_names_third_octave[0];
            set => _measProps.reference_spectra_names_third_octave[0] = value;
        }

        public string ThirdOctaveReferenceSpectra2Name
        {
            private get => _measProps.reference_spectra_names_third_octave[1];
            set => _measProps.reference_spectra_names_third_octave[1] = value;
        }

        public string ThirdOctaveReferenceSpectra3Name
        {
            private get => _measProps.reference_spectra_names_third_octave[2];
            set => _measProps.reference_spectra_names_third_octave[2] = value;
        }

        public string ThirdOctaveReferenceSpectra4Name
        {
            private get => _measProps.reference_spectra_names_third_octave[3];
            set => _measProps.reference_spectra_names_third_octave[3] = value;
        }

        public CalHistory2_t CalHistory
        {
            private get => _calHistory;
            set => _calHistory = value;
        }

        public CalCheckHistory_t CalCheckHistory
        {
            private get => _calCheckHistory;
            set => _calCheckHistory = value;
        }

        public CalData2_t[][] CalData
        {
            // The setter replaces the whole jagged array. The calibration getters then read slots
            // [0][2], [0][3] and [0][5] of whatever was assigned, so a replacement must have at
            // least six entries in row 0.
            private get => _calData;
            set => _calData = value;
        }

        public WeatherData_t Weather
        {
            private get => _weather;
            set => _weather = value;
        }

        public EnvPreampInfo_t EnvPreampInfo
        {
            private get => _envPreampInfo;
            set => _envPreampInfo = value;
        }

        public EnvPreampData_t EnvPreampData
        {
            private get => _envPreampData;
            set => _envPreampData = value;
        }

        public WeatherEnable WeatherOption
        {
            private get => _measProps.weather_enable;
            set => _measProps.weather_enable = value;
        }

        public WindDirection WindDirection
        {
            private get => _measProps.wind_direction;
            set => _measProps.wind_direction = value;
        }

        public int WindPause
        {
            private get => _measProps.wind_pause_enable;
            set => _measProps.wind_pause_enable = value;
        }

        public float WindScale
        {
            private get => _measProps.wind_scale_multiple;
            set => _measProps.wind_scale_multiple = value;
        }

        public float WindThreshold
        {
            private get => _measProps.wind_threshold;
            set => _measProps.wind_threshold = value;
        }

        public float WindExcdLevel
        {
            private get => _measProps.wind_excd_level;
            set => _measProps.wind_excd_level = value;
        }

        public float WindHysteresis
        {
            private get => _measProps.wind_hysteresis;
            set => _measProps.wind_hysteresis = value;
        }

        public float ADC1Scale
        {
            private get => _measProps.adc1_converted_range;
            set => _measProps.adc1_converted_range = value;
        }

        public float ADC1Offset
        {
            private get => _measProps.adc1_converted_offset;
            set => _measProps.adc1_converted_offset = value;
        }

        public float ADC2Scale
        {
            private get => _measProps.adc2_converted_range;
            set => _measProps.adc2_converted_range = value;
        }

        public float ADC2Offset
        {
            private get => _measProps.adc2_converted_offset;
            set => _measProps.adc2_converted_offset = value;
        }

        public string WindUnits
        {
            private get => _measProps.wind_units;
            set => _measProps.wind_units = value;
        }

        public string ADC1Units
        {
            private get => _measProps.adc1_units;
            set => _measProps.adc1_units = value;
        }

        public string ADC1Description
        {
            private get => _measProps.adc1_description;
            set => _measProps.adc1_description = value;
        }

        public string ADC2Units
        {
            private get => _measProps.adc2_units;
            set => _measProps.adc2_units = value;
        }

        public string ADC2Description
        {
            private get => _measProps.adc2_description;
            set => _measProps.adc2_description = value;
        }

        public InstrumentMode Mode
        {
            private get => _measProps.Mode;
            set => _measProps.Mode = value;
        }

        public int ExitTime
        {
            private get => _measProps.exittime;
            set => _measProps.exittime = value;
        }

        public Frequency LoBand
        {
            private get => _measProps.lo_band;
            set => _measProps.lo_band = value;
        }

        public Frequency HiBand
        {
            private get => _measProps.hi_band;
            set => _measProps.hi_band = value;
        }

        public Rt60NoiseType Rt60NoiseType
        {
            private get => _measProps.sriNoiseType;
            set => _measProps.sriNoiseType = value;
        }

        public float Rt60Attenuation
        {
            private get => _measProps.sriPinkAtten;
            set => _measProps.sriPinkAtten = value;
        }

        public Rt60Method Rt60TriggerMethod
        {
            private get => _measProps.rt60trigger_method;
            set => _measProps.rt60trigger_method = value;
        }

        public Frequency Rt60TriggerSource
        {
            private get => _measProps.trigger_source;
            set => _measProps.trigger_source = value;
        }

        public float Rt60TriggerLevel
        {
            private get => _measProps.trigger_level;
            set => _measProps.trigger_level = value;
        }

        public Rt60Bandwidth Rt60Bandwidth
        {
            private get => _measProps.rt60bandwidth;
            set => _measProps.rt60bandwidth = value;
        }

        public int Rt60BuildTime
        {
            private get => _measProps.build_time;
            set => _measProps.build_time = value;
        }

        public Rt60RunTime Rt60RunTime
        {
            private get => _measProps.run_time;
            set => _measProps.run_time = value;
        }

        public int Rt60RunCount
        {
            private get => _measProps.run_count;
            set => _measProps.run_count = value;
        }

        public Rt60SamplePeriod Rt60SamplePeriod
        {
            private get => _measProps.sample_period;
            set => _measProps.sample_period = value;
        }

        public int Rt60SaveAverage
        {
            private get => _measProps.save_averages;
            set => _measProps.save_averages = value;
        }

        public int Rt60SaveAll
        {
            private get => _measProps.save_averages_and_every_run;
            set => _measProps.save_averages_and_every_run = value;
        }

        public Rt60NoiseType RtaNoiseType
        {
            private get => _measProps.rta_noise_type;
            set => _measProps.rta_noise_type = value;
        }

        public float RtaAttenuation
        {
            private get => _measProps.rta_attenuation;
            set => _measProps.rta_attenuation = value;
        }

        public Rt60Bandwidth RtaBandwidth
        {
            private get => _measProps.rta_bandwidth;
            set => _measProps.rta_bandwidth = value;
        }

        public int RtaL1Range
        {
            private get => _measProps.L1;
            set => _measProps.L1 = value;
        }

        public int RtaL2Range
        {
            private get => _measProps.L2;
            set => _measProps.L2 = value;
        }

        public int RtaB2Range
        {
            private get => _measProps.B2;
            set => _measProps.B2 = value;
        }

        public Partition P1
        {
            private get => _p1;
            set => _p1 = value;
        }

        public FftWindow FftWindow
        {
            private get => _measProps.fft_window;
            set => _measProps.fft_window = value;
        }

        public FftFrequencySpan FftFreqSpan
        {
            private get => _measProps.fft_freq_span;
            set => _measProps.fft_freq_span = value;
        }

        public FftLines FftLines
        {
            private get => _measProps.fft_lines;
            set => _measProps.fft_lines = value;
        }

        public FftRunMode FftRunMode
        {
            private get => _measProps.fft_run_mode;
            set => _measProps.fft_run_mode = value;
        }

        public MeasureFft FftOverall
        {
            private get => _fft;
            set => _fft = value;
        }

        public IList<MeasureFft> FftHistory
        {
            private get => _fftHistory;
            set => _fftHistory = value;
        }

        public uint RunTimer
        {
            private get => _measProps.run_timer;
            set => _measProps.run_timer = value;
        }

        public int MeasHistEnabled
        {
            private get => _measProps.meas_hist_enabled;
            set => _measProps.meas_hist_enabled = value;
        }

        public uint MeasCounts
        {
            private get => _measProps.meas_counts;
            set => _measProps.meas_counts = value;
        }

        public ObaRange ObaRange
        {
            private get => _measProps.oba_range;
            set => _measProps.oba_range = value;
        }

        public HeaterState VaisalaHeaterState
        {
            private get => _measProps.heater_state;
            set => _measProps.heater_state = value;
        }

        public uint VaisalaHeaterEnaTime
        {
            private get => _measProps.heater_ena_time;
            set => _measProps.heater_ena_time = value;
        }

        public uint VaisalaHeaterDisTime
        {
            private get => _measProps.heater_dis_time;
            set => _measProps.heater_dis_time = value;
        }

        public FftToneSeekDelta ToneSeekDelta
        {
            private get => _measProps.FFT_toneSeekDelta;
            set => _measProps.FFT_toneSeekDelta = value;
        }

        public FftRegressionRange RegressionRange
        {
            private get => _measProps.FFT_regressionStd;
            set => _measProps.FFT_regressionStd = value;
        }

        public MeterType MeterType
        {
            private get => _measProps.meter_type;
            set => _measProps.meter_type = value;
        }

        public bool TimeHistoryTruncated
        {
            // Stored as an int 1 or 0; any other stored value reads back as false.
            // EventTimeHistoryTruncated uses the same mapping.
            private get => _measProps.TimeHistoryTruncated == 1;
            set => _measProps.TimeHistoryTruncated = value ? 1 : 0;
        }

        public bool EventTimeHistoryTruncated
        {
            private get => _measProps.EventTimeHistoryTruncated == 1;
            set => _measProps.EventTimeHistoryTruncated = value ? 1 : 0;
        }

        /// <summary>
        /// The members from here to GainCalibration are public fields, not properties. They do not
        /// forward into _measProps and hold their values independently of it.
        /// </summary>
        public FftTonalityStandard FftTonality;

        public int MeasAlertTriggerSource;
        public float MeasAlertTriggerLevel;

        public bool XducerEnable;
        public int XducerUnits;
        public string XducerUnitsCustom;
        public float XducerSensitivity;

        public float VoltageCalibration;
        public float RangeCalibration;
        public float ObaLowRangeCalibration;
        public float GainCalibration;
        /// <summary>
        /// Shared by all instances. For each instrument mode it maps a metric name to a function
        /// that reads that metric from any ILDRecord. Sla and Octave read the same four values
        /// under different names; for example, Lmax and LZmax both read Max. Nf maps two names onto
        /// Peak and Leq. Every other listed mode has an empty map, so a lookup there finds no
        /// metric, and indexing with a mode that is not listed throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<InstrumentMode, Dictionary<string, Func<ILDRecord, float>>> MetricLookup { get; } = new Dictionary<InstrumentMode, Dictionary<string, Func<ILDRecord, float>>>
        {
            {InstrumentMode.Sla, new Dictionary<string, Func<ILDRecord, float>>
                {
                    {"LZpeak", rec => rec.Peak},
                    {"Lmax", rec => rec.Max},
                    {"Leq", rec => rec.Leq},
                    {"SEA", rec => rec.SEA}
                }
            },
            {InstrumentMode.Octave, new Dictionary<string, Func<ILDRecord, float>>
                {
                    {"LZpeak", rec => rec.Peak},
                    {"LZmax", rec => rec.Max},
                    {"LZeq", rec => rec.Leq},
                    {"SEA", rec => rec.SEA}
                }
            },
            {InstrumentMode.Nf, new Dictionary<string, Func<ILDRecord, float>>
                {
                    {"LZXsig", rec => rec.Peak},
                    {"LZsig", rec => rec.Leq}
                }
            },
            {InstrumentMode.Rta, new Dictionary<string, Func<ILDRecord, float>>()},
            {InstrumentMode.Audiology, new Dictionary<string, Func<ILDRecord, float>>()},
            {InstrumentMode.Rt60, new Dictionary<string, Func<ILDRecord, float>>()},
            {InstrumentMode.Metronome, new Dictionary<string, Func<ILDRecord, float>>()},
            {InstrumentMode.Fft, new Dictionary<string, Func<ILDRecord, float>>()},
            {InstrumentMode.Tuner, new Dictionary<string, Func<ILDRecord, float>>()},
            {InstrumentMode.Calibrate, new Dictionary<string, Func<ILDRecord, float>>()},
            {InstrumentMode.Logging, new Dictionary<string, Func<ILDRecord, float>>()},
        };

        public slm2 AnyData
        {
            private get => _anyData;
            set => _anyData = value;
        }

        /// <summary>
        /// Read-only view of _timeHistoryOptions; callers cannot replace the value through this
        /// property.
        /// </summary>
        public TimeHistoryOptions TimeHistOptions => _timeHistoryOptions;

        public int GustDirectionColumn { private get; set; }
        public int WindDirectionColumn { private get; set; }

        /// <summary>
        /// Both marine-mammal members start as new empty objects, so reading them inside the class
        /// gives a non-null value unless a caller assigns null.
        /// </summary>
        public MarineMammalsSummaryData MarineMammalsSummary { private get; set; } = new MarineMammalsSummaryData();
        public List<MarineMammalsData> MarineMammalsResults { private get; set; } = new List<MarineMammalsData>();

        public MetaDataRecord MetaRec { private get; set; }

        /// <summary>
        /// Number of calibration slots per row that InitCalHistoryData allocates. The fallback
        /// paths read slots 2, 3 and 5, which fit within the current value of 10.
        /// </summary>
        internal readonly int MaxMicInfoIndex = 10;

        public float[,] whole_octave_info;
        public float[,] third_octave_info;

        /// <summary>
        /// Set once by Dispose(bool), so repeated Dispose calls do nothing further.
        /// </summary>
        private bool _hasBeenDisposed;


        /// <summary>
        /// Replaces _calData with a new table of 2 rows by MaxMicInfoIndex slots, 2 by 10 with the
        /// current value, and discards any table assigned before. Each slot gets its own new
        /// CalData2_t on which Init is then called. This method, or an assignment to CalData, must
        /// come before GetPreCalData or GetPostCalData take their fallback paths, since those index
        /// the table directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitCalHistoryData()
        {
            _calData = new CalData2_t[2][];

            for (var i = 0; i < 2; i++)
            {
                _calData[i] = new CalData2_t[MaxMicInfoIndex];
                for (var j = 0; j < MaxMicInfoIndex; j++)
                {
                    _calData[i][j] = new CalData2_t();
                    _calData[i][j].Init();
                }
            }
        }

        /// <summary>
        /// Produces a scale ratio and a level difference from one calibration entry. An entry not
        /// marked valid, or whose PostCalLevel is 0, yields 0 for both. Otherwise scale is
        /// PostCalScale / PreCalScale and diff is the decoded pre-calibration level minus stdLevel.
        /// For example, PreCalLevel 1040 decodes to (1040 - 940) * 0.01 = 1.0, so stdLevel 0.5
        /// gives diff 0.5. A PreCalLevel of 0 decodes to 0 rather than to a negative level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetEACalCheck(CalData2_t calData, float stdLevel, ref float scale, ref float diff)
        {
            const int ZEROBASE_80_CAL_LEVEL = 940;

            if (calData.Valid != 1 || calData.PostCalLevel == 0)
            {
                scale = 0;
                diff = 0;
            }
            else
            {
                var preCalLevel = calData.PreCalLevel == 0
                    ? 0
                    : (calData.PreCalLevel - ZEROBASE_80_CAL_LEVEL) * .01f;
                // A PreCalScale of 0 makes this float division give infinity or NaN rather than
                // throw.
                scale = calData.PostCalScale / calData.PreCalScale;
                diff = preCalLevel - stdLevel;
            }
        }

        /// <summary>
        /// Builds the pre-measurement calibration. A CalMic1PreAge entry in the session log takes
        /// priority and supplies level, scale and frequency, with the session's PreGain. Otherwise
        /// the values come from _calData[0][5]. With skipSessionLog set, the calibration date is
        /// taken from that slot's PreCalTimestamp whichever source was used. In Nf mode the scale
        /// is then multiplied by a factor that depends on gain: gain 95 gives 10, gain 75 gives 5,
        /// gain 55 gives 2, and below 50 the scale is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetPreCalData(out Calibration preCal, bool skipSessionLog = false)
        {
            if (_sessionLog.CalMic1PreAge != null)
            {
                preCal = new Calibration(_sessionLog.PreGain, _sessionLog.CalMic1PreAge.Level,
                    _sessionLog.CalMic1PreAge.Scale, _sessionLog.CalMic1PreAge.Frequency, _sessionLog.CalMic1PreAge);
            }
            else
            {
                var calData = _calData[0][5];
                // The level is decoded from the stored count with Mic1CalBase and
                // Mic1CalIncrement. A stored value equal to Mic1CalBase therefore decodes to 0,
                // which sends the scale to 0 below.
                var preCalLevel = (calData.PreCalLevel - CalibrationConstants.Mic1CalBase) *
                                  CalibrationConstants.Mic1CalIncrement;
                var preCalScale = calData.PreCalScale;
                if (preCalLevel == 0)
                {
                    preCalScale = 0;
                }
                else
                {
                    // When the level is nonzero but the scale is missing, Mic1CalScaleDefault is
                    // used before the FUDGE step, so a valid slot with no scale ends up as the
                    // default times FUDGE.
                    if (preCalScale == 0.0) preCalScale = CalibrationConstants.Mic1CalScaleDefault;

                    if (_calData[0][5].Valid == 1)
                    {
                        // once upon a time at some point, the scale (ie sensitivity of the microphone) was 
                        // interpreted and stored slightly differently than it is now.
                        preCalScale *= CalibrationConstants.FUDGE;
                    }
                }

                // The fallback always passes gain 999 and frequency 1000, so in Nf mode the gain
                // test below applies the factor 10 to any calibration built here.
                preCal = new Calibration(999, preCalLevel, preCalScale, 1000.0f, calDatum: calData);
            }

            // Runs for both sources, so it also overrides the CalDate of a session-log
            // calibration. It needs _calData even when the session log supplied the values.
            if (skipSessionLog)
                preCal.CalDate = new LdTimestamp(_calData[0][5].PreCalTimestamp);

            if (Mode == InstrumentMode.Nf)
            {
                // Only CalibrationScale is changed; Gain keeps its value, so a later check on Gain
                // still sees the original gain.
                if (preCal.Gain >= 90)
                    preCal.CalibrationScale *= 10f;

                else if (preCal.Gain >= 70)
                    preCal.CalibrationScale *= 5f;

                else if (preCal.Gain >= 50)
                    preCal.CalibrationScale *= 2f;
            }
        }

        /// <summary>
        /// Builds the post-measurement calibration. A CalMic1PostAge entry in the session log is
        /// used first. Otherwise CalCheckHistory is searched for the first entry that is later than
        /// slot [0][3]'s PostCalTimestamp, marked valid and on channel 1, and whose Unix time
        /// differs from slot [0][2]'s pre and post timestamps. When no entry qualifies, postCal is
        /// null, so callers must check for it. The gain always comes from the session log's
        /// PostGain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetPostCalData(out Calibration postCal)
        {
            if (_sessionLog.CalMic1PostAge != null)
            {
                postCal = new Calibration(_sessionLog.PostGain, _sessionLog.CalMic1PostAge.Level,
                    _sessionLog.CalMic1PostAge.Scale, _sessionLog.CalMic1PostAge.Frequency, _sessionLog.CalMic1PostAge);
            }
            else
            {
                //We need to take the MIC1 pre and post cal time stamps into account when filtering the apparent cal entries.
                var marked10smPostCalTime = new LdTimestamp(_calData[0][3].PostCalTimestamp);
                //The pre and post cal times further back do show up in the cal check entry.
                var mic1PreCalTimestamp = _calData[0][2].PreCalTimestamp;
                var mic1PostCalTimestamp = _calData[0][2].PostCalTimestamp;
                int k;
                // Stops with k at the first matching index. When nothing matches, k ends equal to
                // NumReads, which the test below turns into a null result.
                for (k = 0; k < CalCheckHistory.NumReads; ++k)
                {
                    var tempTime = new LdTimestamp(CalCheckHistory.Data[k].Timestamp);
                    var isLaterPostCal = tempTime.IsLaterThan(marked10smPostCalTime);
                    var isPreCal = tempTime.GetUnixTime() == mic1PreCalTimestamp;
                    var isPostCal = tempTime.GetUnixTime() == mic1PostCalTimestamp;
                    var isValid = CalCheckHistory.Data[k].CalibrationValid == 1;
                    var isMic1 = CalCheckHistory.Data[k].CalibrationChannel == 1;
                    // An entry whose time equals either stored calibration timestamp is skipped,
                    // even when it is later, valid and on channel 1.
                    if (isLaterPostCal && isValid && !(isPreCal || isPostCal) && isMic1)
                    {
                        break;
                    }
                }

                if (k >= CalCheckHistory.NumReads)
                {
                    postCal = null;
                }
                else
                {
                    postCal = new Calibration(_sessionLog.PostGain, CalCheckHistory.Data[k].CalibrationLevel,
                        CalCheckHistory.Data[k].CalibrationSensitivity, CalCheckHistory.Data[k].Frequency,
                        calCheckHistory: CalCheckHistory.Data[k]);
                }
            }
        }

        /// <summary>
        /// Copies chart settings from a JSON object into LnInfo in three optional sections:
        /// inidata, generalSettings and calibrationSettings. A null object does nothing. Inside a
        /// present section most keys are cast directly, and Newtonsoft's int and float conversions
        /// throw on a missing or null token. A partial section can therefore stop the update
        /// midway, with the values read before that point already written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateChartInfo(JObject chartInfo)
        {
            if (chartInfo == null)
            {
                return;
            }

            if (chartInfo["inidata"] != null)
            {
                // Every inidata key here is read without a presence check. DataType, set in this
                // block, also picks the branch used for calibrationSettings further down, so a
                // payload that carries both sections uses its own type.
                LnInfo.WriteNow = (int)chartInfo["inidata"]["write_to_file_now"];
                LnInfo.ChartType = (int)chartInfo["inidata"]["line"];
                LnInfo.AutoFit = (int)chartInfo["inidata"]["autoFit"];
                LnInfo.ShowCircle = (int)chartInfo["inidata"]["showMarkers"];
                LnInfo.ContinuousLine = (int)chartInfo["inidata"]["connectPts"];
                LnInfo.BarLineTimeInterval = (int)chartInfo["inidata"]["time_interval"];
                LnInfo.DataType = (int)chartInfo["inidata"]["type"];
                LnInfo.NoiseDoseCriteriaFormat = (int)chartInfo["inidata"]["noise_dose_format"];
                LnInfo.IsLevelOffsetPresent = (int)chartInfo["inidata"]["IsLevelOffsetPresent"];
                LnInfo.LevelOffset = (float)chartInfo["inidata"]["LevelOffset"];
                LnInfo.NoiseDoseCriteriaTimeNoChange = (int)chartInfo["inidata"]["noise_dose_criteria_time_no_change"];
                LnInfo.BarLineResolution = (int)chartInfo["inidata"]["bar_res"];
                LnInfo.AfterBarGraphYAxisSmallestValue = (float)chartInfo["inidata"]["y_scale_min"];
                LnInfo.AfterBarGraphYAxisGreatestValue = (float)chartInfo["inidata"]["y_scale_max"];
                LnInfo.SpectraSelectedIndex = (int)chartInfo["inidata"]["spectra_toggle_btn_index"];
                LnInfo.BarGraphYAxisSetupToChangeSmallestValue = (float)chartInfo["inidata"]["y_scale_setup_min"];
                LnInfo.BarGraphYAxisSetupToChangeGreatestValue = (float)chartInfo["inidata"]["y_scale_setup_max"];
                LnInfo.BarLineLnVisible = (int)chartInfo["inidata"]["bar_line_ln_visible"];
                LnInfo.SpectrograpghLnVisible = (int)chartInfo["inidata"]["spectrogram_ln_visible"];
                LnInfo.BarGraphPdfMax = (float)chartInfo["inidata"]["bar_pdf_max"];
                LnInfo.BarGraphPdfMin = (float)chartInfo["inidata"]["bar_pdf_min"];
            }

            if (chartInfo["generalSettings"] != null)
            {
                // Fills entries 0 to NumLn - 1 of GenData[0] from keys c0, c1 and so on under chk,
                // clr, line and type. GenData[0] is the only element ever written, and it is
                // created on the first pass if absent.
                for (var i = 0; i < LnInfo.NumLn; i++)//ten lines 
                {
                    if (LnInfo.GenData[0] == null)
                    {
                        LnInfo.GenData[0] = new LnGenDataStruct();
                    }
                    LnInfo.GenData[0].Chk[i] = (int)chartInfo["generalSettings"]["chk"]["c" + i]; //boolean 0 or 1
                    
                    LnInfo.GenData[0].Clr[i] = (int)chartInfo["generalSettings"]["clr"]["c" + i];
                    LnInfo.GenData[0].LineDataSelection[i] = (float)chartInfo["generalSettings"]["line"]["c" + i];
                    LnInfo.GenData[0].Type[i] = (string)chartInfo["generalSettings"]["type"]["c" + i];
                }
                // The remaining general settings are optional: a missing key keeps the value
                // already stored, so a partial update leaves those fields as they were.
                LnInfo.GenData[0].iSpdIndex = chartInfo["generalSettings"]["iSpdIndex"] != null ? (int)chartInfo["generalSettings"]["iSpdIndex"] : LnInfo.GenData[0].iSpdIndex;
                LnInfo.GenData[0].SoundPowerMeasurementInBarGraphOrNot = chartInfo["generalSettings"]["iSpd"] != null ? (int)chartInfo["generalSettings"]["iSpd"] : LnInfo.GenData[0].SoundPowerMeasurementInBarGraphOrNot;
                LnInfo.GenData[0].MinX = chartInfo["generalSettings"]["minx"] != null ? (float)chartInfo["generalSettings"]["minx"] : LnInfo.GenData[0].MinX;
                LnInfo.GenData[0].MaxX = chartInfo["generalSettings"]["maxx"] != null ? (float)chartInfo["generalSettings"]["maxx"] : LnInfo.GenData[0].MaxX;
                LnInfo.GenData[0].AutoX = chartInfo["generalSettings"]["autox"] != null ? (int)chartInfo["generalSettings"]["autox"] : LnInfo.GenData[0].AutoX;
                LnInfo.GenData[0].MinY = chartInfo["generalSettings"]["miny"] != null ? (float)chartInfo["generalSettings"]["miny"] : LnInfo.GenData[0].MinY;
                LnInfo.GenData[0].MaxY = chartInfo["generalSettings"]["maxy"] != null ? (float)chartInfo["generalSettings"]["maxy"] : LnInfo.GenData[0].MaxY;
                LnInfo.GenData[0].AutoY = chartInfo["generalSettings"]["autoy"] != null ? (int)chartInfo["generalSettings"]["autoy"] : LnInfo.GenData[0].AutoY;
            }

            // The branch is chosen by LnInfo.DataType, which the inidata block above may just have
            // set. Values other than 0, 1 and 2 change nothing.
            JToken calibrationSettings = chartInfo["calibrationSettings"];
            if (calibrationSettings != null)
            {
                switch (LnInfo.DataType)
                {
                    case 0: //Line/Bar graph type
                        {
                            {
                                // Keys are built from the line index: u{j} keys feed BarGraphLn[0]
                                // and n{j} keys feed BarLn[0], so j = 3 reads u3chk and n3chk. The
                                // section name user_cal? includes the question mark literally.
                                for (var j = 0; j < LnInfo.NumLn; j++) //here we are parsing for 10 bar lines
                                {
                                    if (LnInfo.BarGraphLn[0] == null)
                                    {
                                        LnInfo.BarGraphLn[0] = new LnBar();
                                    }
                                    // Each target is reached with ?., so when an array such as
                                    // Chk, or its element 0, is null, the Set call is skipped. Its
                                    // argument, including the JSON lookup and cast, is then not
                                    // evaluated, so a missing key cannot throw for that field.
                                    LnInfo.BarGraphLn[0].Chk?[0]?.Set(j, (int)calibrationSettings["user_cal?"]["u" + j + "chk"]);
                                    LnInfo.BarGraphLn[0].Clr?[0]?.Set(j, (int)calibrationSettings["user_cal?"]["u" + j + "color"]);
                                    LnInfo.BarGraphLn[0].Calibration?[0]?.Set(j, (float)calibrationSettings["user_cal?"]["u" + j + "cal"]);
                                    LnInfo.BarGraphLn[0].Sensitivity?[0]?.Set(j, (float)calibrationSettings["user_cal?"]["u" + j + "sens"]);
                                    LnInfo.BarGraphLn[0].Range?[0]?.Set(j, (float)calibrationSettings["user_cal?"]["u" + j + "range"]);

                                    if (calibrationSettings["user_input_params"] != null)
                                    {
                                        LnInfo.BarGraphLn[0].Doubling?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["u" + j + "symm"]);
                                        LnInfo.BarGraphLn[0].SplThreshold?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["u" + j + "spl_thresh"]);
                                        LnInfo.BarGraphLn[0].SplPercent?[0]?.Set(j, (int)calibrationSettings["user_input_params"]["u" + j + "spl_perc"]);
                                        LnInfo.BarGraphLn[0].SplPenalty?[0]?.Set(j, (int)calibrationSettings["user_input_params"]["u" + j + "spl_penalty"]);
                                        LnInfo.BarGraphLn[0].Db?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["u" + j + "db"]);
                                        LnInfo.BarGraphLn[0].Hour?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["u" + j + "hr"]);
                                        LnInfo.BarGraphLn[0].Min?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["u" + j + "min"]);
                                        LnInfo.BarGraphLn[0].Sec?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["u" + j + "sec"]);
                                        LnInfo.BarGraphLn[0].Description?[0]?.Set(j, (string)calibrationSettings["user_input_params"]["u" + j + "desc"]);
                                        LnInfo.BarGraphLn[0].Ndc?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["u" + j + "ndc"]);
                                        LnInfo.BarGraphLn[0].ExhaustiveDbDoseStd?[0]?.Set(j, (int)calibrationSettings["user_input_params"]["u" + j + "ndc_std"]);
                                        LnInfo.BarGraphLn[0].OshaHca?[0]?.Set(j, (int)calibrationSettings["user_input_params"]["u" + j + "osha_hca"]);
                                    }
                                    // When can_edit_params is present, the code also reads
                                    // exhaustive_db_dose_std_notation and the calibration_file
                                    // section without checking that they exist.
                                    if (calibrationSettings["can_edit_params"] != null)
                                    {
                                        LnInfo.BarGraphLn[0].CanEditParams = (int)calibrationSettings["can_edit_params"];
                                        LnInfo.BarGraphLn[0].ExhaustiveDbDoseStdNotation = (int)calibrationSettings["exhaustive_db_dose_std_notation"];
                                        LnInfo.BarGraphLn[0].Voltage?[0]?.Set(j, (float)calibrationSettings["calibration_file"]["u" + j + "volt"]);
                                        LnInfo.BarGraphLn[0].ObaLowRangeLevel?[0]?.Set(j, (float)calibrationSettings["calibration_file"]["u" + j + "oba"]);
                                        LnInfo.BarGraphLn[0].Gain?[0]?.Set(j, (float)calibrationSettings["calibration_file"]["u" + j + "gain"]);
                                        LnInfo.BarGraphLn[0].NdcChk?[0]?.Set(j, (int)calibrationSettings["calibration_file"]["u" + j + "ndc_chk"]);
                                        LnInfo.BarGraphLn[0].CalibrationToggle?[0]?.Set(j, (int)calibrationSettings["calibration_file"]["u" + j + "calibration_toggle"]);
                                    }
                                    // Chart type 3 keeps only the bar entries. The line entries
                                    // for this index are skipped, but the bar keys are still read
                                    // for every index.
                                    if (LnInfo.ChartType == 3)
                                    {
                                        continue;
                                    }
                                    //lines
                                    LnInfo.BarLn[0].Chk?[0]?.Set(j, (int)calibrationSettings["user_cal?"]["n" + j + "chk"]);//0 or 1
                                    LnInfo.BarLn[0].Clr?[0]?.Set(j, (int)calibrationSettings["user_cal?"]["n" + j + "color"]);
                                    LnInfo.BarLn[0].Calibration?[0]?.Set(j, (float)calibrationSettings["user_cal?"]["n" + j + "cal"]);
                                    LnInfo.BarLn[0].Sensitivity?[0]?.Set(j, (float)calibrationSettings["user_cal?"]["n" + j + "sens"]);
                                    LnInfo.BarLn[0].Range?[0]?.Set(j, (float)calibrationSettings["user_cal?"]["n" + j + "range"]);

                                    if (calibrationSettings["user_input_params"] != null)
                                    {
                                        LnInfo.BarLn[0].Doubling?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "symm"]);
                                        LnInfo.BarLn[0].SplThreshold?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "spl_thresh"]);
                                        LnInfo.BarLn[0].SplPercent?[0]?.Set(j, (int)calibrationSettings["user_input_params"]["n" + j + "spl_perc"]);
                                        LnInfo.BarLn[0].SplPenalty?[0]?.Set(j, (int)calibrationSettings["user_input_params"]["n" + j + "spl_penalty"]);
                                        LnInfo.BarLn[0].Db?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "db"]);
                                        LnInfo.BarLn[0].Hour?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "hr"]);
                                        LnInfo.BarLn[0].Min?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "min"]);
                                        LnInfo.BarLn[0].Sec?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "sec"]);
                                        LnInfo.BarLn[0].Description?[0]?.Set(j, (string)calibrationSettings["user_input_params"]["n" + j + "desc"]);
                                        LnInfo.BarLn[0].Ndc?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "ndc"]);
                                        LnInfo.BarLn[0].ExhaustiveDbDoseStd?[0]?.Set(j, (int)calibrationSettings["user_input_params"]["n" + j + "ndc_std"]);
                                        LnInfo.BarLn[0].OshaHca?[0]?.Set(j, (int)calibrationSettings["user_input_params"]["n" + j + "osha_hca"]);
                                    }
                                    if (calibrationSettings["can_edit_params"] != null)
                                    {
                                        LnInfo.BarLn[0].CanEditParams = (int)calibrationSettings["can_edit_params"];
                                        LnInfo.BarLn[0].ExhaustiveDbDoseStdNotation = (int)calibrationSettings["exhaustive_db_dose_std_notation"];
                                        LnInfo.BarLn[0].Voltage?[0]?.Set(j, (float)calibrationSettings["calibration_file"]["n" + j + "volt"]);
                                        LnInfo.BarLn[0].ObaLowRangeLevel?[0]?.Set(j, (float)calibrationSettings["calibration_file"]["n" + j + "oba"]);
                                        LnInfo.BarLn[0].Gain?[0]?.Set(j, (float)calibrationSettings["calibration_file"]["n" + j + "gain"]);
                                        LnInfo.BarLn[0].NdcChk?[0]?.Set(j, (int)calibrationSettings["calibration_file"]["n" + j + "ndc_chk"]);
                                        LnInfo.BarLn[0].CalibrationToggle?[0]?.Set(j, (int)calibrationSettings["calibration_file"]["n" + j + "calibration_toggle"]);
                                    }
                                }
                            }

                            break;
                        }
                    case 1: //noise dose
                        {
                            {
                                // Noise-dose lines read n{j} keys into NdcLn[0], which is created
                                // on first use. When user_input_params is present they also take
                                // per-line criteria, threshold, time weight, exchange, dose and
                                // time values.
                                for (var j = 0; j < LnInfo.NumLn; j++)
                                {
                                    if (LnInfo.NdcLn[0] == null)
                                    {
                                        LnInfo.NdcLn[0] = new LnNdc();
                                    }
                                    LnInfo.NdcLn[0].Chk?[0]?.Set(j, (int)calibrationSettings["user_cal?"]["n" + j + "chk"]);
                                    LnInfo.NdcLn[0].Clr?[0]?.Set(j, (int)calibrationSettings["user_cal?"]["n" + j + "color"]);
                                    LnInfo.NdcLn[0].Calibration?[0]?.Set(j, (float)calibrationSettings["user_cal?"]["n" + j + "cal"]);
                                    LnInfo.NdcLn[0].Sensitivity?[0]?.Set(j, (float)calibrationSettings["user_cal?"]["n" + j + "sens"]);
                                    LnInfo.NdcLn[0].Range?[0]?.Set(j, (float)calibrationSettings["user_cal?"]["n" + j + "range"]);

                                    if (calibrationSettings["user_input_params"] != null)
                                    {
                                        LnInfo.NdcLn[0].Criteria?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "level"]);
                                        LnInfo.NdcLn[0].Threshold?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "thresh"]);
                                        LnInfo.NdcLn[0].TimeWeight?[0]?.Set(j, (int)calibrationSettings["user_input_params"]["n" + j + "time_weight"]);
                                        LnInfo.NdcLn[0].Exchange?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "ex"]);
                                        LnInfo.NdcLn[0].PDose?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "pdose"]);
                                        LnInfo.NdcLn[0].PTime?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "ptime"]);
                                        LnInfo.NdcLn[0].B2LevelOffset?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "b2level"]);
                                    }
                                    // x_range_extreme uses a different key pattern,
                                    // ndc_{j}xlim_max, such as ndc_0xlim_max for the first line.
                                    if (calibrationSettings["x_range_extreme"] != null)
                                    {
                                        LnInfo.NdcLn[0].XLimRangeMax?[0]?.Set(j, (float)calibrationSettings["x_range_extreme"]["ndc_" + j + "xlim_max"]);
                                    }
                                    if (calibrationSettings["can_edit_params"] != null)
                                    {
                                        LnInfo.NdcLn[0].CanEditParams = (int)calibrationSettings["can_edit_params"];
                                        LnInfo.NdcLn[0].Voltage?[0]?.Set(j, (float)calibrationSettings["calibration_file"]["n" + j + "volt"]);
                                        LnInfo.NdcLn[0].ObaLowRangeLevel?[0]?.Set(j, (float)calibrationSettings["calibration_file"]["n" + j + "oba"]);
                                        LnInfo.NdcLn[0].Gain?[0]?.Set(j, (float)calibrationSettings["calibration_file"]["n" + j + "gain"]);
                                        LnInfo.NdcLn[0].NdcChk?[0]?.Set(j, (int)calibrationSettings["calibration_file"]["n" + j + "ndc_chk"]);
                                        LnInfo.NdcLn[0].CalibrationToggle?[0]?.Set(j, (int)calibrationSettings["calibration_file"]["n" + j + "calibration_toggle"]);
                                    }
                                }
                            }

                            break;
                        }
                    case 2: //spectrogram
                        {
                            {
                                // Spectrogram lines use u{j} keys under spectra_min and s{j} keys
                                // under calibration_file, such as s2volt for j = 2.
                                // SpectrogramLn[0] is created on first use.
                                for (var j = 0; j < LnInfo.NumLn; j++)
                                {
                                    if (LnInfo.SpectrogramLn[0] == null)
                                    {
                                        LnInfo.SpectrogramLn[0] = new LnSpectrogram();
                                    }
                                    if (calibrationSettings["user_input_params"] != null)
                                    {
                                        LnInfo.SpectrogramLn[0].Criteria?[0]?.Set(j, (float)calibrationSettings["user_input_params"]["n" + j + "level"]);
                                    }
                                    if (calibrationSettings["spectra_min"] != null)
                                    {
                                        LnInfo.SpectrogramLn[0].MaxDb?[0]?.Set(j, (float)calibrationSettings["spectra_min"]["u" + j + "b_min"]);
                                        LnInfo.SpectrogramLn[0].MinDb?[0]?.Set(j, (float)calibrationSettings["spectra_min"]["u" + j + "b_max"]);
                                    }
                                    if (calibrationSettings["can_edit_params"] != null)
                                    {
                                        LnInfo.SpectrogramLn[0].CanEditParams = (int)calibrationSettings["can_edit_params"];
                                        LnInfo.SpectrogramLn[0].Voltage?[0]?.Set(j, (float)calibrationSettings["calibration_file"]["s" + j + "volt"]);
                                        LnInfo.SpectrogramLn[0].ObaLowRangeLevel?[0]?.Set(j, (float)calibrationSettings["calibration_file"]["s" + j + "oba"]);
                                        LnInfo.SpectrogramLn[0].Gain?[0]?.Set(j, (float)calibrationSettings["calibration_file"]["s" + j + "gain"]);
                                        LnInfo.SpectrogramLn[0].NdcChk?[0]?.Set(j, (int)calibrationSettings["calibration_file"]["s" + j + "ndc_chk"]);
                                        LnInfo.SpectrogramLn[0].CalibrationToggle?[0]?.Set(j, (int)calibrationSettings["calibration_file"]["s" + j + "calibration_toggle"]);
                                    }
                                }
                            }

                            break;
                        }

                    case 3: //psd
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Copies two RT60 results from the session log onto the metadata measure points by
        /// position. Pass k = 0 takes Results[2] and pass k = 1 takes Results[1]; each goes to
        /// every point whose CorrectePosition equals k. A missing Results array or a null result
        /// leaves the points untouched. MetaRec must be set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateDecaysPerPositionWithMetaData()
        {
            var rt60 = _sessionLog.MeasRt60;
            if (rt60.Results == null)
                return;
            for (var k = 0; k < 2; k++)
            {
                var result = k == 0 ? rt60.Results[k + 2] : rt60.Results[k];
                if (result == null) continue;
                foreach (var measurePoint in MetaRec.MeasurePoints)
                {
                    if (measurePoint.CorrectePosition == k)
                        measurePoint.Rt60 = result;
                }
            }
        }

        /// <summary>
        /// Gives each metadata measure point the session-log RT60 result for its position.
        /// CorrectePosition 1 to 5 map to the named result slots, and 0 or any other value uses
        /// ZERO_ONE_CHANNEL_ONE. Results must be non-null here, and a null entry in it is copied
        /// onto the point as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateDecaysWithMetaData()
        {
            for (var i = 0; i < MetaRec.MeasurePoints.Length; i++)
            {
                var index = (int)MeasRt60.ResultOriginalPosition.ZERO_ONE_CHANNEL_ONE;
                switch (MetaRec.MeasurePoints[i].CorrectePosition)
                {
                    case 1:
                        index = (int)MeasRt60.ResultOriginalPosition.ONE_ZERO_CHANNEL_ONE;
                        break;
                    case 2:
                        index = (int)MeasRt60.ResultOriginalPosition.ONE_ZERO_CHANNEL_TWO;
                        break;
                    case 3:
                        index = (int)MeasRt60.ResultOriginalPosition.ZERO_ONE_CHANNEL_TWO;
                        break;
                    case 4:
                        index = (int)MeasRt60.ResultOriginalPosition.TWO_ONE_CHANNEL_ONE;
                        break;
                    case 5:
                        index = (int)MeasRt60.ResultOriginalPosition.TWO_ONE_CHANNEL_TWO;
                        break;
                }

                MetaRec.MeasurePoints[i].Rt60 = SessionLog.MeasRt60.Results[index];
            }
        }

        /// <summary>
        /// Computes the RT60 result for one position. It reads that position's third-octave
        /// spectrum from rec but stores the result in this record's SessionLog. The first three
        /// values become sample counts when multiplied by the sample frequency: InvertSampleRate
        /// 0.002 gives a frequency of 500, so 0.6 becomes 300. A nonzero build count with a zero
        /// run count selects T20_EDT_SHOOT; anything else selects T30_EDT_TLOO.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Rt60CalcData(SlmRecord rec, int posIndex)
        {
            if (InvertSampleRate <= 0.0f)
                return;

            var data = rec.ThirdOctaveSpectra.Spectra[posIndex];

            var sampleFreq = InvertSampleRate == 0.0f ? 1 : 1.0f / InvertSampleRate;
            // The int cast truncates toward zero, so any product below 1, such as 0.0015 * 500 =
            // 0.75, counts as 0 when the method is chosen.
            var bulidTimeDetected = (int)(data[0] * sampleFreq);
            var runCountDetected = (int)(data[1] * sampleFreq);
            var endRunDetected = (int)(data[2] * sampleFreq);

            var method = bulidTimeDetected > 0 && runCountDetected == 0
                ? RT60Methods.T20_EDT_SHOOT
                : RT60Methods.T30_EDT_TLOO;

            // The result slot is created when empty, so CalcRt60 always receives an object to
            // fill.
            if (SessionLog.MeasRt60.Results[posIndex] == null) SessionLog.MeasRt60.Results[posIndex] = new MeasureRt60();

            CalcRt60(data, SessionLog.MeasRt60.Results[posIndex], bulidTimeDetected, endRunDetected, method);
        }

        /// <summary>
        /// Runs three steps in a fixed order on the same rt60_data. First come the EDT decay times.
        /// Next come the linear decay times from LowerLimit and UpperLimit, with InvertSampleRate
        /// as the period. Last come the quality indicators, which read LowerLimit and Val from
        /// rt60_data and write into its QualityIndicator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void rt60_calc_slopes(float[] data, Rt60DataLimits_t decay_indices, ref DataLimitsEDT_t edt_indices,
            int rt60_method, ref Rt60Data_t rt60_data)
        {
            edt_calc_decay_times(data, edt_indices, rt60_method, ref rt60_data);
            rt60_calc_decay_times(InvertSampleRate, rt60_method, ref rt60_data);
            CalcQualityIndicators(data, decay_indices, rt60_data, ref rt60_data.QualityIndicator);
        }

        /// <summary>
        /// Derives decay times from the two decay limits. ap and bp extend the span outward by
        /// 25/10 and 35/10 of its width: LowerLimit 100 and UpperLimit 120 give ap = 100 - 25 * 20
        /// / 10 = 50 and bp = 120 + 35 * 20 / 10 = 190. With sample_period 0.002, Linear_25 and
        /// Linear_35 are 472 * 0.5 * 0.002 / 20 = 0.0236, and Linear_AP is 472 * 0.5 * 0.002 / 140,
        /// about 0.00337. Equal limits make the float division give infinity instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rt60_calc_decay_times(float sample_period, int rt60_method, ref Rt60Data_t rt60_data)
        {
            var decay_25 = rt60_data.LowerLimit;
            var decay_35 = rt60_data.UpperLimit;

            var ap = decay_25 - 25 * (decay_35 - decay_25) / 10;
            var bp = decay_35 + 35 * (decay_35 - decay_25) / 10;

            rt60_data.Linear_25Decay = decay_25;
            rt60_data.Linear_35Decay = decay_35;

            rt60_data.Linear_25 = 472.0f * (0.5f * (sample_period / (decay_35 - decay_25)));
            rt60_data.Linear_35 = 472.0f * (0.5f * (sample_period / (decay_35 - decay_25)));

            rt60_data.Linear_AP = 472.0f * (0.5f * (sample_period / (bp - ap)));
        }

        /// <summary>
        /// Sets quality_indicator.std for one band and may raise rt60_data.StandardDeviation.
        /// overall_rt60 starts at rt60_data.Val; for octave bandwidth it adds the Val of each of
        /// the first ValidBands entries of t2.Data, and t1, built from band's entry, gets the same
        /// additions. The deviation candidate is |1 - overall_rt60 / Overall.Data[band].Val| * 10,
        /// so 1.1 against 1.0 gives 1.0. It replaces StandardDeviation only when it is larger and
        /// below 10. Which flags are copied depends on method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calc_std_deviations(int bandwidth_id, int band, int method, MeasureRt60 t2, Rt60Data_t rt60_data,
            ref RT60_QI_t quality_indicator)
        {
            int j;

            var overall_rt60 = rt60_data.Val;
            if (bandwidth_id == (int)Rt60Bandwidth.OCTAVE)
                for (j = 0; j < t2.ValidBands; ++j)
                    overall_rt60 += t2.Data[j].Val; /* calc octave rt60 by adding each third */

            var t1 = new Rt60Data_t(t2.Data[band]);

            if (bandwidth_id ==
                (int)Rt60Bandwidth.OCTAVE) /* add each third octave value onto the full octave for stand dev */
                for (j = 0; j < t2.ValidBands; ++j)
                    t1.Val += t2.Data[j].Val;

            /* don't add static to T20/T30 NoQI indicator because that is covered in the EDT/T10 calc's */
            quality_indicator.std = RT60_QI.OK;
            if (method == (int)RT60Methods.T20_EDT_SHOOT)
            {
                quality_indicator.std = RT60_QI.OK;
                // The empty catch means any exception in the ratio, such as band lying outside
                // Overall.Data, leaves StandardDeviation unchanged while the method carries on.
                try
                {
                    var std = Math.Abs(1 - overall_rt60 / t2.Overall.Data[band].Val) * 10.0;
                    if (std > rt60_data.StandardDeviation && std < 10)
                    {
                        rt60_data.StandardDeviation = (float)std;
                    }
                }
                catch { }

            }
            /* dpa requires us to add std dev withOUT static to noQI flags in T30 */
            if (method == (int)RT60Methods.T30_EDT_TLOO)
            {
                // For T30, a NOISE bit is moved from t1 onto the result. A ZERO_SPREAD or
                // AS_SPREAD bit in t1 skips the deviation update and copies t1's flags over,
                // replacing that NOISE.
                quality_indicator.std = RT60_QI.OK;

                if ((t1.QualityIndicator.std & RT60_QI.NOISE) != 0)
                {
                    quality_indicator.std = RT60_QI.NOISE;
                    t1.QualityIndicator.std &= ~RT60_QI.NOISE;
                }

                var calc_std_dev = true;

                if ((t1.QualityIndicator.std & RT60_QI.ZERO_SPREAD) != 0)
                {
                    calc_std_dev = false;
                    quality_indicator.std = t1.QualityIndicator.std;
                }

                if ((t1.QualityIndicator.std & RT60_QI.AS_SPREAD) != 0)
                {
                    calc_std_dev = false;
                    quality_indicator.std = t1.QualityIndicator.std;
                }

                if (calc_std_dev)
                {
                    try
                    {
                        var std = Math.Abs(1 - overall_rt60 / t2.Overall.Data[band].Val) * 10.0;
                        if (std > rt60_data.StandardDeviation && std < 10)
                        {
                            rt60_data.StandardDeviation = (float)std;
                        }
                    }
                    catch { }

                    // After the deviation update, NOISE and STATIC are both added when t1 still
                    // has NOISE outside band RT60_1KZ, or when band's T25 slope is below -25.
                    if ((t1.QualityIndicator.std & RT60_QI.NOISE) != 0 && band != (int)RT60Types.RT60_1KZ ||
                        t2.Data[band].QualityIndicator.Overall.T30.T25.slope < -25)
                        quality_indicator.std |= (RT60_QI.NOISE | RT60_QI.STATIC);
                }
            }

            // EDT keeps std at OK unless a spread bit copies t1's flags. When t1 has NOISE outside
            // RT60_1KZ, it reads static1k at the index FindIndexOfT25orT35 returns, sets NOISE,
            // and adds STATIC when band's T25 slope is below -25. If that lookup is out of range,
            // the catch swallows it and std stays as it was.
            if (method == (int)RT60Methods.EDT)
            {

                var calc_std_dev = true;
                if ((t1.QualityIndicator.std & RT60_QI.ZERO_SPREAD) != 0)
                {
                    calc_std_dev = false;
                    quality_indicator.std = t1.QualityIndicator.std;
                }

                if ((t1.QualityIndicator.std & RT60_QI.AS_SPREAD) != 0)
                {
                    calc_std_dev = false;
                    quality_indicator.std = t1.QualityIndicator.std;
                }

                if (calc_std_dev)
                {
                    try
                    {
                        var std = Math.Abs(1 - overall_rt60 / t2.Overall.Data[band].Val) * 10.0;
                        if (std > rt60_data.StandardDeviation && std < 10)
                        {
                            rt60_data.StandardDeviation = (float)std;
                        }
                    }
                    catch { }
                }

                if ((t1.QualityIndicator.std & RT60_QI.NOISE) != 0 && band != (int)RT60Types.RT60_1KZ)
                {
                    int index;
                    var old_index_of_25_or_35 = FindIndexOfT25orT35(ref t1.QualityIndicator.static1k);
                    try
                    {
                        index = t1.QualityIndicator.static1k[old_index_of_25_or_35];
                        quality_indicator.std = RT60_QI.NOISE;
                        t1.QualityIndicator.std &= ~RT60_QI.NOISE;

                        if (method == (int)RT60Methods.T30_EDT_TLOO && index < 2 ||
                            t2.Data[band].QualityIndicator.Overall.T30.T25.slope < -25)
                            quality_indicator.std |= (RT60_QI.NOISE | RT60_QI.STATIC);
                    }
                    catch
                    {
                    }
                }
            }

            // T10 handles spread and deviation the same way as EDT. On NOISE outside RT60_1KZ,
            // though, it only sets std to NOISE, with no STATIC test.
            if (method == (int)RT60Methods.T10)
            {
                quality_indicator.std = RT60_QI.OK;

                bool calc_std_dev = true;

                if ((t1.QualityIndicator.std & RT60_QI.ZERO_SPREAD) != 0)
                {
                    calc_std_dev = false;
                    quality_indicator.std = t1.QualityIndicator.std;
                }

                if ((t1.QualityIndicator.std & RT60_QI.AS_SPREAD) != 0)
                {
                    calc_std_dev = false;
                    quality_indicator.std = t1.QualityIndicator.std;
                }

                if (calc_std_dev)
                {
                    try
                    {
                        double std = Math.Abs(1 - overall_rt60 / t2.Overall.Data[band].Val) * 10.0;
                        if (std > rt60_data.StandardDeviation && std < 10)
                        {
                            rt60_data.StandardDeviation = (float)std;
                        }
                    }
                    catch { }
                }

                if ((t1.QualityIndicator.std & RT60_QI.NOISE) != 0 && band != (int)RT60Types.RT60_1KZ)
                {
                    quality_indicator.std = RT60_QI.NOISE;
                    t1.QualityIndicator.std &= ~RT60_QI.NOISE;
                }
            }
        }

        /// <summary>
        /// Sets the spread and overall quality flags for one decay curve in data. EDT mode applies
        /// when LowerLimit truncates to 0; T20 mode applies when it does not and t20_files is 1. A
        /// spread window around decay_35 is checked first. Then every sample up to decay_35 +
        /// t20_files - 1 is compared with a straight-line target and a reference level. Most
        /// branches overwrite overall rather than add to it, so its final value mainly reflects the
        /// last sample that matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalcQualityIndicators(float[] data, Rt60DataLimits_t limits, Rt60Data_t rt60_data,
            ref RT60_QI_t quality_indicator)
        {
            int i;
            float target = 0;
            float prev_rt60_val;
            int target25_offset = 0;
            int decay_25_true;
            int decay_35_true;
            var spread_to_continue = false;

            var edt_calc = ((int)rt60_data.LowerLimit == 0);
            var t20_calc = (!edt_calc && limits.t20_files == 1);
            var sensitive = limits.NoiseSensitivity == 1;

            // Both ContinuousLimits tables are indexed by DataFileNumber, which must be a valid
            // index in each.
            decay_25_true = CalcContinuousLimits.ContinuousLimits_25[limits.DataFileNumber];
            decay_35_true = CalcContinuousLimits.ContinuousLimits_35[limits.DataFileNumber];

            /* New spread code to overcome acoustic reflections problem */
            /* for t20_calc, use 5 dBs of decay spread for decay_35 range */
            /* for t30, use 25 dBs of decay_35 range spread */
            /* start search 2 indexes down in an attempt to get base line */

            var decay_35_spread_upper = t20_calc ? decay_35_true + 12 : decay_35_true + 24;
            // Worked example with decay_35_true = 40: T20 checks indices 38 up to 51, with
            // mid_point (38 + 52) / 2 + 1 = 46. Other modes check 39 up to 63 and take mid_point
            // from GetMidPoint.
            var decay_35_spread_lower = t20_calc ? decay_35_true - 2 : decay_35_true - 1;

            var mid_point = t20_calc
                ? ((decay_35_spread_lower + decay_35_spread_upper) / 2) + 1
                : GetMidPoint(limits.DataFileNumber);

            try
            {
                /*********************************** spread *****************************************/
                for (i = decay_35_spread_lower; i < decay_35_spread_upper; ++i)
                {
                    // A zero sample in the window ends the whole calculation after logging. Any
                    // flags set so far are kept.
                    if (data[i] == 0.0)
                    {
                        var ss = $"Quality Indicator calculation error, data[{i}] == 0.";
                        Console.WriteLine(ss);
                        return;
                    }

                    try
                    {
                        // A lookup before index 0 throws here. The inner catch logs and returns,
                        // so the outer handler never sees that exception.
                        target = data[mid_point - 6] + 6.0f / (decay_35_spread_upper - mid_point);
                        if (mid_point - 11 < 0)
                        {
                            prev_rt60_val = target - 1;
                        }
                        else
                        {
                            prev_rt60_val = target - 1;
                        }
                    }
                    catch
                    {
                        var ss = $"*** Quality Indicator calculation error, data[{i}] == 0.\n";
                        Console.WriteLine(ss);
                        return;
                    }

                    // spread_to_continue latches after the first failure. Only the first sample
                    // that falls to the reference level, reaches the target or drops to Val sets
                    // spread; later samples cannot change it.
                    if (data[i] <= prev_rt60_val && !spread_to_continue) //were there any double dors (dord/dorod)
                    {
                        quality_indicator.spread = RT60_QI.NOISE;
                        spread_to_continue = true;
                    }
                    if (data[i] >= target && !spread_to_continue) //were there any zero spreads
                    {
                        quality_indicator.spread = RT60_QI.NOISE;
                        spread_to_continue = true;
                    }
                    if (data[i] <= rt60_data.Val && !spread_to_continue) //were there able to calculate a value off the existing slope
                    {
                        quality_indicator.spread = RT60_QI.NOISE;
                        spread_to_continue = true;
                    }
                } /************************** end spread *************************************/

                // The reference level is taken 12 samples before mid_point, lowered by 1 for a
                // sensitive curve and by 2 otherwise. Before the main loop it is taken again,
                // without either margin.
                if (sensitive)
                    prev_rt60_val = data[mid_point - 12] - 1;
                else
                    prev_rt60_val = data[mid_point - 12] - 2;

                /* find zero start */
                for (target25_offset = decay_25_true - 3; target25_offset < decay_25_true + 3; ++target25_offset)
                {
                    // Finds the first positive sample from decay_25_true - 3 up to decay_25_true +
                    // 2; with 20 it checks 17 to 22. When none is positive the offset becomes 0,
                    // so later comparisons use data[0].
                    if (data[target25_offset] > 0) break;
                }
                /* let it calc a bad rt60 if we can't find a start point */
                if (target25_offset == decay_25_true + 3) target25_offset = 0;

                /* widen decay_25 range a little without going past decay_35 */
                var decay_25_minus_1 = decay_25_true - 1;
                var decay_25_plus_1 = decay_25_true + 1;

                var decay_25_minus_1_was_added = edt_calc;
                if (decay_25_minus_1 == decay_35_true)
                    decay_25_minus_1_was_added = false;

                for (i = decay_25_minus_1; i < decay_25_plus_1 && decay_25_minus_1_was_added; ++i)
                {
                    if (data[i] < prev_rt60_val)
                        break;
                    if (i == decay_35_true)
                        decay_25_minus_1_was_added = false;
                }
            }
            catch
            {
                // Any exception in the block above, such as an index outside data, lands here. The
                // reference level is reset from T25OrT35 and the target to 0 before the main loop.
                prev_rt60_val = data[limits.T25OrT35];
                target = 0;
            }

            /* we want to preclude int problems when calculating first indicator */
            int mid_step = decay_35_true - mid_point;
            // mid_step is the divisor in the target formula below, and forcing 0 to 1 keeps that
            // division finite. With decay_35_true 40 and mid_point 46 it is -6.
            if (mid_step == 0)
            {
                mid_step = 1;
            }

            prev_rt60_val = data[mid_point - 12];
            for (i = 0; i < decay_35_true + limits.t20_files; ++i)
            {
                // flat lined spectrum

                try
                {
                    // Target line: before mid_point it rises half a unit per sample from
                    // data[mid_point - 12], so i = 10 gives data[mid_point - 12] + 5. From
                    // mid_point on, it continues from data[mid_point - 6] in steps of 6 /
                    // mid_step. If a lookup fails, the previous target is kept.
                    target = (i < mid_point)
                        ? data[mid_point - 12] + 12.0f * i / 24.0f
                        : data[mid_point - 6] + 6.0f * (i - mid_point) / mid_step;
                }
                catch
                { }

                // In T20 mode, the sample just past decay_35_true clears STATIC from a non-OK
                // overall flag before that sample is tested.
                if (t20_calc && i == (decay_35_true + 1))
                {
                    if (quality_indicator.overall != RT60_QI.OK)
                        quality_indicator.overall &= ~RT60_QI.STATIC;
                }

                // Outside T20, any sample before decay_25_true that does not fall below the next
                // one marks NOISE. STATIC is left off only for a sensitive curve at or before
                // target25_offset whose sample is above data[target25_offset].
                if (i < decay_25_true && !t20_calc && data[i] <= data[i + 1])
                {
                    quality_indicator.overall = RT60_QI.NOISE;

                    if (i > target25_offset || !sensitive || data[i] <= data[target25_offset])
                        quality_indicator.overall |= RT60_QI.STATIC;
                }

                else if (data[i] <= prev_rt60_val && i < (decay_35_true + limits.t20_files - 1))
                {
                    quality_indicator.overall = RT60_QI.NOISE;

                    if (i > target25_offset || !sensitive || data[i] <= data[target25_offset])
                        quality_indicator.overall |= RT60_QI.STATIC;

                    // static1k records, per block of 8 samples, how a sample failed: 2 for falling
                    // to the reference level, 1 for reaching the target. For example, i = 19
                    // writes static1k[2].
                    if (i < decay_35_true)
                        quality_indicator.static1k[i / 8] = 2;

                    // untrig25 takes the first nonzero multiple of 4 (T20) or 8 (other modes) at
                    // which a failure occurs, stored as i / 8. A T20 curve failing at i = 12
                    // stores 1. Once nonzero it is never changed.
                    var mod8 = t20_calc ? 4 : 8;
                    if (i % mod8 == 0 && quality_indicator.untrig25 == 0)
                    {
                        if (i > 0)
                            quality_indicator.untrig25 = (char)(i / 8);
                    }
                }
                else if (data[i] >= target && i < (decay_35_true + limits.t20_files - 1))
                {
                    quality_indicator.overall = RT60_QI.NOISE;

                    if (i > target25_offset || !sensitive || data[i] < data[target25_offset])
                        quality_indicator.overall |= RT60_QI.STATIC;

                    if (i < decay_35_true)
                        quality_indicator.static1k[i / 8] = 1;

                    var mod8 = t20_calc ? 4 : 8;
                    if (i % mod8 == 0 && quality_indicator.untrig25 == 0)
                    {
                        if (i > 0)
                            quality_indicator.untrig25 = (char)(i / 8);
                    }
                }

                if (i > 0) /* lets not mark the first instance of non-avg decrease as a quality issue */
                {
                    // For EDT, samples 1 to 10 flag STATIC only for a fall of more than 5 from the
                    // previous sample, and only while overall is still OK. Other modes flag STATIC
                    // whenever backward_diff_lo at the sample is below -25.01.
                    if (edt_calc &&
                        i <= 10) /* edt does not have a -5db drop restriction through 10db like T10 or t30 does */
                    {
                        if (quality_indicator.overall == RT60_QI.OK)
                        {
                            if (data[i] <
                                data[i - 1] - 5) /* know we know chart is decaying, so we check for drastic drops */
                            {
                                quality_indicator.overall = RT60_QI.STATIC;
                            }
                        }
                    }
                    else /*** this is for t30, T20, T10 ***/
                    if (edt_calc == false && backward_diff_lo(i, 0.0f, data) < -25.01)
                    {
                        quality_indicator.overall = RT60_QI.STATIC;
                    }
                }
                // From decay_25_true on, for curves with a nonzero LowerLimit, the backward
                // difference against the 25-to-35 level difference decides the final flags. A
                // non-OK overall loses STATIC when that value is negative under EDT Method, or at
                // most zero under any other Method.
                if ((int)rt60_data.LowerLimit != 0 && i >= decay_25_true)
                    /* this is where we check for static within the +25->+35db continous decay */
                {
                    var yInt25Yint35EqualOne = backward_diff_lo(i,
                        data[decay_25_true] - data[decay_35_true], data);

                    if (quality_indicator.overall != RT60_QI.OK)
                    {
                        if (RT60Methods.EDT == (RT60Methods)Method && yInt25Yint35EqualOne < 0.0)
                        {
                            quality_indicator.overall &= ~RT60_QI.STATIC;
                        }

                        if (yInt25Yint35EqualOne <= 0.0 && RT60Methods.EDT != (RT60Methods)Method)
                        {
                            quality_indicator.overall &= ~RT60_QI.STATIC;
                        }
                    }

                    /*
                     * Calculations involving slope with respect to sample frequency.
                     * With a 1000 HZ frequency (period of 1 ms) the y interept must
                     * be less than (-25/1000)=-0.025.
                     * For different frequencies, the y interept decreases by:
                     *
                     *		 -25Dbs
                     * y_int = ---------
                     *		 Sample Freq
                     *
                     * Therefore, a sample freq of 1000 results in the y intercept
                     * of -0.025 and a sample freq of 500 results in a y intercept
                     * of -0.05.
                     */
                    if (t20_calc && i == decay_35_true && yInt25Yint35EqualOne >= (-25.01 / 500.0)) /* T20_sample freq adjust -- 500 hz*/
                    {
                        // In T20 mode at decay_35_true, a value at or above -25.01 / 500, about
                        // -0.05, sets STATIC together with NoQI.
                        quality_indicator.overall = RT60_QI.STATIC;
                        /* check if NO QI also, and OR on old one (not overwrite)*/
                        if (yInt25Yint35EqualOne >= (-25.01 / 500) || yInt25Yint35EqualOne < (-25.01 / 250))
                        {
                            quality_indicator.overall |= RT60_QI.NoQI;
                        }
                    }
                    else if (yInt25Yint35EqualOne >= -25.01)
                    {
                        // Elsewhere, a value at or above -25.01 replaces overall with STATIC and
                        // adds NoQI when the value is below -0.005. So -3 gives STATIC and NoQI,
                        // -0.001 gives STATIC alone, and -30 leaves overall unchanged.
                        quality_indicator.overall = RT60_QI.STATIC;

                        if (yInt25Yint35EqualOne >= -25.01 && yInt25Yint35EqualOne < -0.005)
                        {
                            quality_indicator.overall |= RT60_QI.NoQI;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the event tables in rec.P1. EventData1 holds, in event order, every non-negative
        /// th_add value from each event's average entries, plus its peak entries unless the record
        /// is in RTA third-octave mode, with zero padding inserted after some events. EventData2
        /// holds each event's Leq from the time-history manager. With no events it returns before
        /// touching P1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EventLeqTable(SlmRecord rec)
        {
            var eventCount = NumEvents - 1;

            if (eventCount < 0)
                return;
            var allEventTimeHistory = new List<float>();

            // oba is true only for RTA mode with third-octave bandwidth. The per-frequency point
            // count then comes from counting values in the last event; otherwise it comes from the
            // summed psf.
            var oba = rec.Mode == InstrumentMode.Rta && rec.RtaBandwidth == Rt60Bandwidth.THIRD_OCTAVE;
            // Points per interval: 300 at the P100ms period, 600 for any other period.
            var maxTimeHistoryPointPerInterval = rec.SamplePeriod == TimeHistoryPeriod.P100ms ? 300 : 600;
            var psf = 0.0f;
            var avgTimeHistoryPointPerFreq = 0.0f;
            if (!oba)
            {
                if (Events[eventCount].TimeHistoryAverage != null)
                {
                    foreach (var avg in Events[eventCount].TimeHistoryAverage)
                    {
                        psf += avg.psf;
                    }
                }

                if (Events[eventCount].TimeHistoryPeak != null)
                {
                    foreach (var pk in Events[eventCount].TimeHistoryPeak)
                    {
                        psf += pk.psf;
                    }
                }
                // The count comes from the last event only: psf values summing to 80 give 80 / 40
                // + 1 = 3.
                avgTimeHistoryPointPerFreq = (psf / 40.0f) + 1.0f;
            }
            else
            {
                avgTimeHistoryPointPerFreq = 1;
                if (rec.Mode == InstrumentMode.Rta && rec.RtaBandwidth == Rt60Bandwidth.THIRD_OCTAVE)
                {
                    if (Events[eventCount].TimeHistoryAverage != null)
                    {
                        foreach (var avg in Events[eventCount].TimeHistoryAverage)
                        {
                            for (var i = 0; i < 40; i++)
                            {
                                if (avg.th_add[i] >= 0)
                                {
                                    avgTimeHistoryPointPerFreq++;
                                }
                            }
                        }
                    }
                }
            }

            var psfoder = 0.0f;
            var kindaPsf = 0;
            if (Events != null && NumEvents > 0)
            {
                for (eventCount = 0; eventCount <= NumEvents - 1; eventCount++)
                {
                    // avgTimeHistoryPointPerFreq stays fixed during the loop, so psfoder holds
                    // that value for every event.
                    psfoder = psfoder > avgTimeHistoryPointPerFreq ? psfoder : avgTimeHistoryPointPerFreq;
                    if (Events[eventCount].TimeHistoryAverage != null)
                    {
                        foreach (var avg in Events[eventCount].TimeHistoryAverage)
                        {
                            for (var i = 0; i < 40; i++)
                            {
                                if (avg.th_add[i] >= 0)
                                {
                                    allEventTimeHistory.Add(avg.th_add[i]);
                                }
                            }
                        }
                    }
                    if (!oba && Events[eventCount].TimeHistoryPeak != null)
                    {
                        foreach (var pk in Events[eventCount].TimeHistoryPeak)
                        {
                            for (var i = 0; i < 40; i++)
                            {
                                if (pk.th_add[i] >= 0)
                                {
                                    allEventTimeHistory.Add(pk.th_add[i]);
                                }
                            }
                        }
                    }

                    // Zero padding is added after an event when the point count exceeds the summed
                    // psf or the last padded count, but never after the last two events. With
                    // P100ms and a count of 3, (300 - 3) * 40 = 11880 zeros are added, and
                    // kindaPsf then holds the rounded count.
                    if ((psfoder > psf || psfoder > kindaPsf) && eventCount < NumEvents - 2)
                    {
                        //we have a change as next event rest of values will be zero
                        var noSize = (maxTimeHistoryPointPerInterval - psfoder) * 40;
                        var listToAdd = new float[noSize.Round()];

                        allEventTimeHistory.AddRange(listToAdd);
                        kindaPsf = psfoder.Round();
                    }
                }
            }

            // Each call assigns a new array, replacing whatever EventData1 held before; EventData2
            // below is replaced the same way.
            rec.P1.EventData1 = allEventTimeHistory.ToArray();

            var eventLeqArray = new float[NumEvents];
            for (var i = 0; i < NumEvents; i++)
            {
                // One Leq per event index, read from the time-history manager's event data.
                // _thManager must be set and hold an entry for every index below NumEvents.
                var eventTHD = _thManager.GetEventTHData(i);
                eventLeqArray[i] = eventTHD.EventTimeHistoryMeasure.Myvalue.Leq;
            }

            rec.P1.EventData2 = eventLeqArray;
        }

        /// <summary>
        /// The cast makes overload resolution pick the IArchive overload; without it the call would
        /// bind to this same method and recurse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(MfcArchive ar)
        {
            Serialize((IArchive)ar);
        }

        /// <summary>
        /// Turns this record into a copy of orgRec for editing. The session log is a new SessionLog
        /// that is handed the source's log through Serialize. The lists and arrays assigned here,
        /// such as _events, _intervals, _dose and _calData, are the very objects the source holds,
        /// so changing their contents affects both records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitModifiedSlmRecord(SlmRecord orgRec)
        {
            _measProps = orgRec._measProps;
            _userProps = orgRec._userProps;
            _sysProps = orgRec._sysProps;
            _sessionLog = new SessionLog();
            _sessionLog.Serialize(orgRec._sessionLog);
            _events = orgRec._events;
            _intervals = orgRec._intervals;
            _overLoads = orgRec._overLoads;
            // Written again after the whole _measProps assignment above, copying the same source
            // field.
            _measProps.meas_time_1_hour.total_seconds = orgRec._measProps.meas_time_1_hour.total_seconds;
            MeasPropsVersion = orgRec.MeasPropsVersion;
            UserPropsVersion = orgRec.UserPropsVersion;
            SysPropsVersion = orgRec.SysPropsVersion;
            MeasPropsStructSize = orgRec.MeasPropsStructSize;
            UserPropsStructSize = orgRec.UserPropsStructSize;
            SysPropsStructSize = orgRec.SysPropsStructSize;
            _oldMeasProps = orgRec._oldMeasProps;
            _oldUserProps = orgRec._oldUserProps;
            _oldSysProps = orgRec._oldSysProps;
            FWVersion = orgRec.FWVersion;
            SamplePeriod = orgRec.SamplePeriod;
            LnValues = orgRec.LnValues;
            RunTimer = orgRec.RunTimer;
            _dailyNoise = orgRec._dailyNoise;
            _gpsData = orgRec._gpsData;
            _fullOctaveSpectra = orgRec._fullOctaveSpectra;
            _thirdOctaveSpectra = orgRec._thirdOctaveSpectra;
            _lnInfo = orgRec._lnInfo;
            _dose = orgRec._dose;
            _calData = orgRec._calData;
            _calHistory = orgRec._calHistory;
            _calCheckHistory = orgRec._calCheckHistory;
            _weather = orgRec._weather;
            _envPreampInfo = orgRec._envPreampInfo;
            _envPreampData = orgRec._envPreampData;
            _anyData = orgRec._anyData;
            _thManager = orgRec._thManager;
            _fft = orgRec._fft;
            _fftHistory = orgRec._fftHistory;
            _p1 = orgRec._p1;
            _systemMetrics = orgRec._systemMetrics;
            // MetaRec becomes the same object as the source's, and Dispose on either record calls
            // Dispose on it.
            MetaRec = orgRec.MetaRec;
        }

        /// <summary>
        /// Standard dispose pattern. The guard makes repeat calls do nothing. Library objects and
        /// MetaRec are released only when disposing is true; a call with false just marks the
        /// record disposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (!_hasBeenDisposed)
            {
                if (disposing)
                {
                    DisposeLibraryObjects();

                    if (MetaRec != null)
                    {
                        MetaRec.Dispose();
                        MetaRec = null;
                    }
                }

                _hasBeenDisposed = true;
            }
        }

        /// <summary>
        /// Releases resources once and tells the runtime not to run a finalizer for this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
