using System;
using System.Collections.Generic;
using System.IO;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.MetaData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public class SpartanRecord : ILDRecord, ISpartanRecord, IDisposable
    {
        private readonly float UNDEFINED_VALUE = -999.0f;
        private readonly string CR = "\n";
        private readonly float InvertSampleRate = 1.0f / 24000.0f;

        private bool _isDisposed;
        private EditBandInfo[] _editBandArray;
        private CommentInfo[] _commentArray;
        private ManifestBlockSpartan_t _fileManifest = default;
        private SysSettingsSpartan_t _sysSettings = default;
        private MeasSettingsSpartan_t _measSettings = default;
        private OverallDataSpartan_t _overallData = default(OverallDataSpartan_t);
        private int _overallDataVer;
        private OverallDataSpartan_t _modOverallData = default(OverallDataSpartan_t);
        private DailyNoise_t _dailyNoise = default(DailyNoise_t);
        private ObaData48Bins_t _obaData = default(ObaData48Bins_t);
        private ExcdDataSpartan_t _excdData = default(ExcdDataSpartan_t);
        private LnDataSpartan_t _lnData = default(LnDataSpartan_t);
        private PrePostCalSpartan_v2_t _preCal = default(PrePostCalSpartan_v2_t);
        private PrePostCalSpartan_v2_t _postCal = default(PrePostCalSpartan_v2_t);
        private float[] _profileData = new float[0];
        private float[] _nfUnderRangeLimitsRms = new float[0];
        private float[] _nfUnderRangeLimitsPeak = new float[0];
        private float[] _nfUnderNoiseFloor = new float[0];
        private float[] _underRangeLimitsOctave = new float[0];
        private float[] _underRangeLimitsThirdOctave = new float[0];
        private float[] _noiseFloorOctave = new float[0];
        private float[] _noiseFloorThirdOctave = new float[0];
        private float _nfOverload;
        private DeviceInfoSpartan_t _deviceInfo = default(DeviceInfoSpartan_t);
        private List<TimeHistoryEntry_t> _timeHistory = new List<TimeHistoryEntry_t>();
        private List<SessionLogEntry_t> _sessionLog = new List<SessionLogEntry_t>();
        private List<string> _notes = new List<string>();
        private List<SpartanSoundRecord> _soundRecords = new List<SpartanSoundRecord>();
        private IMetaDataRecord _metaRec;
        private bool _fileHadMetaRecord;
        private string _localDataFileName;
        private string _dataFileName;
        private string _model;
        private string _serialNumber;
        private string _fwVersion;
        private string _manufacturer;
        private int _userRow;
        private int _locationRow;
        private int _jobDescriptionRow;
        private int _noteRow;

        public ManifestBlockSpartan_t FileManifest {
            set {}
        }

        public SysSettingsSpartan_t SysSettings {
            set {}
        }

        public MeasSettingsSpartan_t MeasSettings {
            set {}
        }

        public OverallDataSpartan_t OverallData {
            set {}
        }

        public int OverallDataVer {
            set {}
        }

        public OverallDataSpartan_t ModOverallData {
            set {}
        }

        public DailyNoise_t DailyNoise {
            set {}
        }

        public ObaData48Bins_t ObaData {
            set {}
        }

        public ExcdDataSpartan_t ExcdData {
            set {}
        }

        public LnDataSpartan_t LnData {
            set {}
        }

        public PrePostCalSpartan_v2_t PreCal {
            set {}
        }

        public PrePostCalSpartan_v2_t PostCal {
            set {}
        }

        public float[] ProfileData {
            set {}
        }

        public float[] NFUnderRangeLimitsRms {
            set {}
        }

        public float[] NFUnderRangeLimitsPeak {
            set {}
        }

        public float[] NFUnderNoiseFloor {
            set {}
        }

        public float[] UnderRangeLimitsOctave {
            set {}
        }

        public float[] UnderRangeLimitsThirdOctave {
            set {}
        }

        public float[] NoiseFloorOctave {
            set {}
        }

        public float[] NoiseFloorThirdOctave {
            set {}
        }

        public float NFOverload {
            set {}
        }

        public DeviceInfoSpartan_t DeviceInfo {
            set {}
        }

        public List<TimeHistoryEntry_t> TimeHistory {
            set {}
        }

        public List<SessionLogEntry_t> SessionLog {
            set {}
        }

        public List<string> Notes {
            set {}
        }

        public List<SpartanSoundRecord> SoundRecords {
            set {}
        }

        public IMetaDataRecord MetaRec {
            set {}
        }

        public bool FileHadMetaRecord { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFileHadMetaRecordProp(bool state, [CallerMemberName]string callerName = "") {}

        public bool HasEditBands { get; }

        public bool HasComments { get; }

        public bool HasNotes { get; }

        public string LocalDataFileName {
            set {}
        }

        public string DataFileName {
            set {}
        }

        public string Model {
            set {}
        }

        public string SerialNumber {
            set {}
        }

        public string FwVersion {
            set {}
        }

        public string Manufacturer {
            set {}
        }

        public string User {
            set {}
        }

        public int UserRow {
            set {}
        }

        public string Location {
            set {}
        }

        public int LocationRow {
            set {}
        }

        public string JobDescription {
            set {}
        }

        public int JobDescriptionRow {
            set {}
        }

        public string Note {
            set {}
        }

        public int NoteRow {
            set {}
        }

        public int NumberSessionLogEntries { get; }

        [DisplayableMetric]
        public float LAeq { get; }

        [DisplayableMetric]
        public float LCeq { get; }

        [DisplayableMetric]
        public float LCpk { get; }

        [DisplayableMetric]
        public float LZpk { get; }

        [DisplayableMetric]
        public float LAFmax { get; }

        [DisplayableMetric]
        public float Dose { get; }

        [DisplayableMetric]
        [BrireTo.SDK.LorvaDex.Core.DisplayString("Lex,8H")]
        public float Lex { get; }

        public static Dictionary<int, Dictionary<string, Func<ILDRecord, float>>> MetricLookup { get; }

        public int NumberTimeHistoryRecords { get; }

        public int NumThItems { get; }

        public string FilePath {
            set {}
        }

        public long FileSize { get; }

        public string Metric1Type { get; }

        public float Metric1Level { get; }

        public uint StartTime { get; }

        public uint RunTime { get; }

        public int NumEvents {
            set {}
        }

        public int NumOverloads {
            set {}
        }

        public int OverloadDuration {
            set {}
        }

        private static readonly Dictionary<int, Dictionary<string, Func<ILDRecord, float>>> _metricLookup;

        private string _filePath;

        public long LastModifiedTime {
            set {}
        }

        private int _numEvents;
        private int _numOverloads;
        private int _overloadDuration;
        private long _lastModifiedTime;
        private bool _usesTimeHistoryPeriodEnum;

        public bool UsesTimeHistoryPeriodEnum {
            set {}
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateChartInfo(JObject chartInfo) {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateUserFields(string newUser, string newJobDesc, string newLoc, string newNotes) {}

        private JObject _overallFileJson;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ModEditBandInRecord(int startRow, int stopRow, float offset = 0, bool exclude = false) {}

        private sealed class RunTimeClosure
        {
            public uint runTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RecalculateModifiedSection(int start = 0, int end = 0) {}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FillEditBandsArray() {}
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillCommentsArray() {}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNotesToComments() {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void removeTwaSample(float In, ref Twa_t pTwa, float Threshold, int ExchangeRate) {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addTwaSample(float In, ref Twa_t pTwa, float Threshold, int ExchangeRate) {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addTwaSampleAccum(float In, ref Twa_t pTwa, float Threshold, int ExchangeRate) {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpartanRecord() {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(IArchive ar) {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(MfcArchive ar) {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing) {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose() {}

        [Serializable]
        private sealed class DetectorSelectors
        {
            public static readonly DetectorSelectors Instance = new DetectorSelectors();

            public static Func<DetectorTs_t, float> FirstSelector;

            public static Func<DetectorTs_t, float> SecondSelector;
        }

        private sealed class TimeRangeClosure
        {
            public uint start;
            public uint stop;

            public Func<TimeHistoryEntry_t, bool> StartFilter;

            public Func<TimeHistoryEntry_t, bool> StopFilter;
        }

        private sealed class CommentIndexClosure
        {
            public SpartanRecord Owner;
            public int i;

            public Func<CommentInfo, bool> CommentFilter;
        }

        private sealed class CommentClosure
        {
            public CommentInfo comment;
        }
    }

    public class SpartanSoundRecord
    {
        private Stream _dataStream;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpartanSoundRecord(Stream data) {}

        public Stream DataStream {
            set {}
        }
    }
}
