/*
 * Holds the contents of a Spartan-format measurement file: device identity, settings, overall and
 * band data, calibrations, session log, notes, time history and sound clips. Serialize(MfcArchive)
 * reads the manifest first. It then seeks to each section whose manifest entry has a positive
 * length and fills the matching fields, so absent sections keep their initial defaults or empty
 * collections. Properties expose these fields, and many let callers replace them directly.
 * GetAudioFilepath copies one loaded sound clip into a temporary file and returns its path, and
 * SpartanSoundRecord wraps each clip's stream.
 */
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
        /// <summary>
        /// Filled first by Serialize; its entries give the start offset, length and item count of
        /// every other section, so a value assigned here beforehand is overwritten on load.
        /// </summary>
        private ManifestBlockSpartan_t _fileManifest = default;
        private SysSettingsSpartan_t _sysSettings = default;
        private MeasSettingsSpartan_t _measSettings = default;
        private OverallDataSpartan_t _overallData = default(OverallDataSpartan_t);
        /// <summary>
        /// Taken from the overall data header rather than from the overall data block, so it is
        /// stored beside _overallData instead of inside it.
        /// </summary>
        private int _overallDataVer;
        private OverallDataSpartan_t _modOverallData = default(OverallDataSpartan_t);
        private DailyNoise_t _dailyNoise = default(DailyNoise_t);
        private ObaData48Bins_t _obaData = default(ObaData48Bins_t);
        private ExcdDataSpartan_t _excdData = default(ExcdDataSpartan_t);
        private LnDataSpartan_t _lnData = default(LnDataSpartan_t);
        private PrePostCalSpartan_v2_t _preCal = default(PrePostCalSpartan_v2_t);
        private PrePostCalSpartan_v2_t _postCal = default(PrePostCalSpartan_v2_t);
        /// <summary>
        /// Array fields start empty rather than null. Of them, only _profileData is filled by
        /// Serialize; the others change only through their setters.
        /// </summary>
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
        /// <summary>
        /// These lists start empty. Serialize replaces a list with a new one only when its section
        /// is present, so a reference taken before loading does not see the loaded entries.
        /// </summary>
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
            get { return _fileManifest; }
            set { _fileManifest = value; }
        }

        /// <summary>
        /// Write-only: no getter here reads the stored settings back.
        /// </summary>
        public SysSettingsSpartan_t SysSettings {
            set { _sysSettings = value; }
        }

        public MeasSettingsSpartan_t MeasSettings {
            get { return _measSettings; }
            set { _measSettings = value; }
        }

        public OverallDataSpartan_t OverallData {
            set { _overallData = value; }
        }

        public int OverallDataVer {
            set { _overallDataVer = value; }
        }

        public OverallDataSpartan_t ModOverallData {
            set { _modOverallData = value; }
        }

        public DailyNoise_t DailyNoise {
            set { _dailyNoise = value; }
        }

        public ObaData48Bins_t ObaData {
            set { _obaData = value; }
        }

        public ExcdDataSpartan_t ExcdData {
            set { _excdData = value; }
        }

        public LnDataSpartan_t LnData {
            set { _lnData = value; }
        }

        public PrePostCalSpartan_v2_t PreCal {
            get { return _preCal; }
            set { _preCal = value; }
        }

        public PrePostCalSpartan_v2_t PostCal {
            get { return _postCal; }
            set { _postCal = value; }
        }

        public float[] ProfileData {
            get { return _profileData; }
            set { _profileData = value; }
        }

        public float[] NFUnderRangeLimitsRms {
            set { _nfUnderRangeLimitsRms = value; }
        }

        public float[] NFUnderRangeLimitsPeak {
            set { _nfUnderRangeLimitsPeak = value; }
        }

        public float[] NFUnderNoiseFloor {
            set { _nfUnderNoiseFloor = value; }
        }

        public float[] UnderRangeLimitsOctave {
            set { _underRangeLimitsOctave = value; }
        }

        public float[] UnderRangeLimitsThirdOctave {
            set { _underRangeLimitsThirdOctave = value; }
        }

        public float[] NoiseFloorOctave {
            set { _noiseFloorOctave = value; }
        }

        public float[] NoiseFloorThirdOctave {
            set { _noiseFloorThirdOctave = value; }
        }

        public float NFOverload {
            set { _nfOverload = value; }
        }

        public DeviceInfoSpartan_t DeviceInfo {
            get { return _deviceInfo; }
            set { _deviceInfo = value; }
        }

        /// <summary>
        /// The getter returns the live list, so callers that add or remove entries change the
        /// record's own data.
        /// </summary>
        public List<TimeHistoryEntry_t> TimeHistory {
            get { return _timeHistory; }
            set { _timeHistory = value; }
        }

        public List<SessionLogEntry_t> SessionLog {
            get { return _sessionLog; }
            set { _sessionLog = value; }
        }

        public List<string> Notes {
            get { return _notes; }
            set { _notes = value; }
        }

        /// <summary>
        /// Positions in this list are the indexes accepted by GetAudioFilepath.
        /// </summary>
        public List<SpartanSoundRecord> SoundRecords {
            get { return _soundRecords; }
            set { _soundRecords = value; }
        }

        public IMetaDataRecord MetaRec {
            get { return _metaRec; }
            set { _metaRec = value; }
        }

        public bool FileHadMetaRecord { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFileHadMetaRecordProp(bool state, [CallerMemberName]string callerName = "") {}

        public bool HasEditBands { get; }

        public bool HasComments { get; }

        public bool HasNotes { get; }

        public string LocalDataFileName {
            set { _localDataFileName = value; }
        }

        public string DataFileName {
            get { return _dataFileName; }
            set { _dataFileName = value; }
        }

        public string Model {
            get { return _model; }
            set { _model = value; }
        }

        public string SerialNumber {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        public string FwVersion {
            get { return _fwVersion; }
            set { _fwVersion = value; }
        }

        public string Manufacturer {
            get { return _manufacturer; }
            set { _manufacturer = value; }
        }

        public string User {
            set {}
        }

        public int UserRow {
            get { return _userRow; }
            set { _userRow = value; }
        }

        public string Location {
            set {}
        }

        public int LocationRow {
            get { return _locationRow; }
            set { _locationRow = value; }
        }

        public string JobDescription {
            set {}
        }

        public int JobDescriptionRow {
            get { return _jobDescriptionRow; }
            set { _jobDescriptionRow = value; }
        }

        public string Note {
            set {}
        }

        public int NoteRow {
            get { return _noteRow; }
            set { _noteRow = value; }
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
            get { return _filePath; }
            set { _filePath = value; }
        }

        public long FileSize { get; }

        public string Metric1Type { get; }

        public float Metric1Level { get; }

        public uint StartTime { get; }

        public uint RunTime { get; }

        public int NumEvents {
            get { return _numEvents; }
            set { _numEvents = value; }
        }

        public int NumOverloads {
            set { _numOverloads = value; }
        }

        public int OverloadDuration {
            get { return _overloadDuration; }
            set { _overloadDuration = value; }
        }

        private static readonly Dictionary<int, Dictionary<string, Func<ILDRecord, float>>> _metricLookup;

        private string _filePath;

        public long LastModifiedTime {
            set { _lastModifiedTime = value; }
        }

        private int _numEvents;
        private int _numOverloads;
        private int _overloadDuration;
        private long _lastModifiedTime;
        private bool _usesTimeHistoryPeriodEnum;

        public bool UsesTimeHistoryPeriodEnum {
            set { _usesTimeHistoryPeriodEnum = value; }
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

        /// <summary>
        /// Every section is found by seeking the base stream to an absolute start offset, so
        /// sections can lie in any order, with gaps between them. A section is read only when its
        /// entry's length is positive. The entry's number field is the count of session log
        /// entries, notes, time-history blocks or sound records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(MfcArchive ar)
        {
            // A Spartan data file starts with its manifest; each manifest entry locates a file section.
            var reader = ar.Reader;
            // Read at the stream's current position, unlike every section below, which is located
            // by absolute offset from the start of the stream.
            ar.Serialize(ref _fileManifest);
            var m = _fileManifest;

            // A zero length marks a missing section; the device, settings, data and calibration
            // fields then keep whatever they held before.
            if (m.overallManifestEntry.length > 0)
            {
                // Seeking from the beginning makes this read independent of where the manifest
                // ended.
                reader.BaseStream.Seek(m.overallManifestEntry.startOffset, SeekOrigin.Begin);
                var overall = default(OverallDataFileSpartan_t);
                ar.Serialize(ref overall);
                _deviceInfo = overall.deviceInfo;
                _sysSettings = overall.systemSettings;
                _measSettings = overall.measurementSettings;
                _overallData = overall.overallData;
                // The version comes from the section header, not from the overall data itself, so
                // it is copied separately.
                _overallDataVer = overall.overallDataHeader.ver;
                _obaData = overall.obaData;
                _excdData = overall.excdData;
                _lnData = overall.lnData;
                _dailyNoise = overall.dailyData;
                _profileData = overall.profileData;
                _preCal = overall.preCalData;
                _postCal = overall.postCalData;
                // Device identity fields are char arrays; SpartanText converts each one into a
                // string with trailing NUL padding removed.
                _model = SpartanText(overall.deviceInfo.Model.value);
                _serialNumber = SpartanText(overall.deviceInfo.SerialNumber.value);
                _fwVersion = SpartanText(overall.deviceInfo.FWVersion.value);
                _manufacturer = SpartanText(overall.deviceInfo.Manufacturer.value);
            }

            if (m.sessionLogManifestEntry.length > 0)
            {
                reader.BaseStream.Seek(m.sessionLogManifestEntry.startOffset, SeekOrigin.Begin);
                // The entry count from the manifest is passed to the reader, and the whole session
                // log is replaced by the list it returns.
                _sessionLog = SessionLogEntry_t.ReadEntries(reader, m.sessionLogManifestEntry.number);
            }

            if (m.notesManifestEntry.length > 0)
            {
                reader.BaseStream.Seek(m.notesManifestEntry.startOffset, SeekOrigin.Begin);
                // A new list is built so that notes from an earlier load, or ones added by a
                // caller, are not mixed with this file's notes.
                _notes = new List<string>();
                for (int i = 0; i < m.notesManifestEntry.number; i++)
                {
                    // Each note is read with the archive's own string read, one after another with
                    // no seeking between them.
                    ar.Read(out string note);
                    _notes.Add(note);
                }
            }

            if (m.timeHistManifestEntry.length > 0)
            {
                reader.BaseStream.Seek(m.timeHistManifestEntry.startOffset, SeekOrigin.Begin);
                _timeHistory = new List<TimeHistoryEntry_t>();
                // Here number counts blocks, not entries. Each block's overhead header is read
                // first and then passed with the reader to ReadBlock, whose returned entries are
                // appended, so the list grows by however many entries each block holds.
                for (int i = 0; i < m.timeHistManifestEntry.number; i++)
                {
                    var block = default(TimeHistoryBlockOverhead_t);
                    ar.Serialize(ref block);
                    _timeHistory.AddRange(TimeHistoryEntry_t.ReadBlock(reader, block));
                }
            }

            if (m.soundRecordsManifestEntry.length > 0)
            {
                reader.BaseStream.Seek(m.soundRecordsManifestEntry.startOffset, SeekOrigin.Begin);
                _soundRecords = new List<SpartanSoundRecord>();
                // Each clip is length-prefixed: a 32-bit count is read, then that many bytes are
                // placed into a new MemoryStream. For example, a prefix of 48000 reads 48000 bytes
                // and leaves the reader at the next clip's prefix.
                for (int i = 0; i < m.soundRecordsManifestEntry.number; i++)
                    _soundRecords.Add(new SpartanSoundRecord(new MemoryStream(reader.ReadBytes(reader.ReadInt32()))));
            }
        }

        /// <summary>
        /// ILDRecord's generic Leq, Max and Peak map onto this record's LAeq, LAFmax and LZpk.
        /// </summary>
        float ILDRecord.Leq => LAeq;
        float ILDRecord.Max => LAFmax;
        float ILDRecord.Peak => LZpk;
        /// <summary>
        /// This record gives no SEA level. Callers must test with float.IsNaN, because every
        /// ordinary comparison with NaN is false.
        /// </summary>
        float ILDRecord.SEA => float.NaN;

        /// <summary>
        /// Null gives an empty string. Otherwise only trailing NULs are cut: {'A','B','\0','\0'}
        /// gives "AB", while {'A','\0','B'} keeps its inner NUL.
        /// </summary>
        private static string SpartanText(char[] chars) => chars == null ? "" : new string(chars).TrimEnd('\0');

        /// <summary>
        /// The path of a WAV file holding sound record index of this record, written beside the system's temporary files.
        /// </summary>
        public string GetAudioFilepath(int index)
        {
            // With DataFileName "run7.bin" and index 2, this gives "run7-2.wav" in the temp
            // folder, or "spartan-2.wav" when no data file name is set. A second call with the
            // same index overwrites that file, because File.Create truncates it.
            var path = Path.Combine(Path.GetTempPath(), $"{Path.GetFileNameWithoutExtension(_dataFileName ?? "spartan")}-{index}.wav");
            // The using block closes the file before the path is returned, so the caller can open
            // it straight away.
            using (var file = File.Create(path))
            {
                // An index outside SoundRecords makes the list indexer throw
                // ArgumentOutOfRangeException before anything is copied, but only after the empty
                // file has been created.
                var data = _soundRecords[index].DataStream;
                // Rewinding means each call copies the whole clip rather than starting where an
                // earlier copy stopped. It needs a seekable stream, which the MemoryStreams built
                // by Serialize are.
                data.Position = 0;
                data.CopyTo(file);
            }
            return path;
        }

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

    /// <summary>
    /// Holds the stream it is given, not a copy. Its position is therefore shared with any other
    /// holder of that stream, which is why GetAudioFilepath rewinds it before copying.
    /// </summary>
    public class SpartanSoundRecord
    {
        private Stream _dataStream;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpartanSoundRecord(Stream data) { _dataStream = data; }

        public Stream DataStream {
            get { return _dataStream; }
            set { _dataStream = value; }
        }
    }
}
