/*
 * Holds one measurement record as flat private fields: instrument identity, per-axis (X, Y, Z)
 * setup, per-axis and summed result values each paired with a row index, sample lists, notes and
 * file state. It also moves that state between several forms. PopulateSummary copies computed
 * results in from a SummaryData, UpdateChartInfo rebuilds the sample, timestamp and overload lists
 * from a JSON object, and CommitEditBandsToRecord swaps in edit bands. SaveToStream writes a text
 * export section by section from the sample list. The two Serialize overloads persist the fields,
 * and the MfcArchive form reads them back in exactly the order it writes them. Most properties
 * simply pass through to their fields, and many expose only a setter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using Newtonsoft.Json.Linq;
using static BrireTo.SDK.LorvaDex.Legacy.HvmConstants;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public partial class HvmRecord : IArchive, ILDRecord, IHvmRecord
    {
        /// <summary>
        /// First value in both Serialize field sequences. The MfcArchive form has no field tags, so
        /// inserting anything before it shifts every later read.
        /// </summary>
        private double _overloadThreshold;
        /// <summary>
        /// Flag and value for a limit line. Both are written straight after the threshold, in this
        /// order, by both archive paths.
        /// </summary>
        private bool _displayLimitLine;
        private double _limitLineValue;
        /// <summary>
        /// Enum-typed fields like this are written to the MfcArchive as their int value and cast
        /// back on load with no range check. An archive holding an undefined number therefore
        /// yields an unnamed enum value rather than an error.
        /// </summary>
        private HvmType _deviceType;
        /// <summary>
        /// One of three independent name fields, together with _fileName and _filePath. Each is
        /// persisted on its own, and nothing here keeps them consistent.
        /// </summary>
        private string _dataFileName;
        private string _model;
        private string _serialNumber;
        private string _fwVersion;
        /// <summary>
        /// User, location, job description and note text each have a matching row field further
        /// down. The two halves are separate fields and are set independently.
        /// </summary>
        private string _user;
        private string _location;
        private string _jobDescription;
        private string _note;
        /// <summary>
        /// Flag persisted next to _note. No code in this class derives it from whether _note has
        /// text.
        /// </summary>
        private bool _generalNoteHasData;
        /// <summary>
        /// Enum value, distinct from the _sensorTedsData string below. The archive stores only its
        /// int.
        /// </summary>
        private TEDSData _tedsData;
        private OperatingMode _mode;
        private IntervalTimeEnum _intervalTime;
        /// <summary>
        /// One gain per axis. Of the three, only X has a public getter; Y and Z can be set but not
        /// read back through a property.
        /// </summary>
        private AxisGain _gainX;
        private AxisGain _gainY;
        private AxisGain _gainZ;
        private int _duration;
        private SensorType _accelerometer;
        private HvmUnits _selectedUnits;
        private string _selectedUnitsString;
        private ReferenceLevel _dbReference;
        private IntMethod _integration;
        /// <summary>
        /// Per-axis float values that are persisted in X, Y, Z order straight after the integration
        /// method.
        /// </summary>
        private float _sumX;
        private float _sumY;
        private float _sumZ;
        private Weighting _weightX;
        private Weighting _weightY;
        private Weighting _weightZ;
        private AcDcOut _acDcOutX;
        private AcDcOut _acDcOutY;
        private AcDcOut _acDcOutZ;
        private AutoStoreMode _autoStoreData;
        private StorePeakEn _storePeak;
        /// <summary>
        /// Persisted after the store settings and before the three per-axis sensitivities.
        /// </summary>
        private string _fileName;
        private string _filePath;
        private double _sensitivityX;
        private double _sensitivityY;
        private double _sensitivityZ;
        /// <summary>
        /// Exposure reference enum followed by two double thresholds, kept in this order in both
        /// archive sequences.
        /// </summary>
        private ExposureRef _exposureReference;
        private double _exposureAction;
        private double _exposureLimit;
        /// <summary>
        /// Replaced wholesale by CommitEditBandsToRecord or the EditBands setter. It is part of the
        /// IArchive field list but not of the MfcArchive sequence.
        /// </summary>
        private List<EditBandData> _editBands;
        /// <summary>
        /// The sample list that SaveToStream depends on: when it is null or empty, the export
        /// writes nothing. UpdateChartInfo rebuilds it from JSON, and the MfcArchive sequence skips
        /// it.
        /// </summary>
        private List<H1IntervalData> _hvmSampleData;
        /// <summary>
        /// Minute-resolution times built by UpdateChartInfo with seconds forced to zero.
        /// </summary>
        private List<DateTime> _timeStamp;
        private List<DateTime> _overloads;
        /// <summary>
        /// Index and wrap count, persisted as two ints directly after the exposure limit in the
        /// MfcArchive sequence.
        /// </summary>
        private int _timeHistoryIndex;
        private int _numberOfWraps;
        private DateTime _measStartTime;
        /// <summary>
        /// Each result metric is held as five fields: X, Y, Z, Sum and an int Row. PopulateSummary
        /// fills them together from the matching SummaryData group, and both archive paths keep
        /// each group's five values adjacent and in that order.
        /// </summary>
        private float _ovAminX;
        private float _ovAminY;
        private float _ovAminZ;
        private float _ovAminSum;
        private int _ovAminRow;
        private float _ovAmaxX;
        private float _ovAmaxY;
        private float _ovAmaxZ;
        private float _ovAmaxSum;
        private int _ovAmaxRow;
        private float _ovAmpX;
        private float _ovAmpY;
        private float _ovAmpZ;
        private float _ovAmpSum;
        private int _ovAmpRow;
        private float _ovAeqX;
        private float _ovAeqY;
        private float _ovAeqZ;
        private float _ovAeqSum;
        private int _ovAeqRow;
        private float _ovVdvX;
        private float _ovVdvY;
        private float _ovVdvZ;
        private float _ovVdvSum;
        private int _ovVdvRow;
        /// <summary>
        /// This group has X, Y, Z and Row but no Sum, matching the SummaryData group it is copied
        /// from.
        /// </summary>
        private float _aeqkX;
        private float _aeqkY;
        private float _aeqkZ;
        private int _aeqkRow;
        private float _a1X;
        private float _a1Y;
        private float _a1Z;
        private float _a1Sum;
        private int _a1Row;
        private float _a2X;
        private float _a2Y;
        private float _a2Z;
        private float _a2Sum;
        private int _a2Row;
        private float _a4X;
        private float _a4Y;
        private float _a4Z;
        private float _a4Sum;
        private int _a4Row;
        private float _a8X;
        private float _a8Y;
        private float _a8Z;
        private float _a8Sum;
        private int _a8Row;
        private float _a8ActX;
        private float _a8ActY;
        private float _a8ActZ;
        private float _a8ActSum;
        private int _a8ActRow;
        private float _a8ExpX;
        private float _a8ExpY;
        private float _a8ExpZ;
        private float _a8ExpSum;
        private int _a8ExpRow;
        /// <summary>
        /// Single scalar values rather than per-axis groups, copied from summaryData.PE and
        /// summaryData.WholeBodyA8.
        /// </summary>
        private float _peSum;
        private float _wholeBodyA8;
        /// <summary>
        /// Per-axis and summed values with no Row field, because the SummaryData group they come
        /// from is read without one.
        /// </summary>
        private float _ovCFmpX;
        private float _ovCFmpY;
        private float _ovCFmpZ;
        private float _ovCFmpSum;
        /// <summary>
        /// Filled from NumberOfUnderRange. The time and occurrence counters that follow are per
        /// axis only, with no sum.
        /// </summary>
        private int _overUnder;
        private int _overUnderTimeX;
        private int _overUnderTimeY;
        private int _overUnderTimeZ;
        private int _overUnderOccurancesX;
        private int _overUnderOccurancesY;
        private int _overUnderOccurancesZ;
        /// <summary>
        /// Overwritten by SaveToStream with the span between the first and last exported samples,
        /// so exporting changes persisted state.
        /// </summary>
        private int _runTimeSeconds;
        private bool _runInterrupted;
        private bool _missingSummary;
        private int _fileId;
        private string _fileRegNum;
        /// <summary>
        /// Persisted between the file registration string and the four note row indexes.
        /// </summary>
        private int _numberOfTimeSlots;
        /// <summary>
        /// Row indexes that pair with the user, job, location and note strings. They are persisted
        /// in this order, which differs from the order of the strings themselves.
        /// </summary>
        private int _userRow;
        private int _jobDescriptionRow;
        private int _locationRow;
        private int _noteRow;
        private string _sensorTedsData;
        private string _measProps;
        private string _calCheck;
        /// <summary>
        /// Annotation object that both archive paths pass whole to the archive. Its content is
        /// handled by MeterAnnotation rather than by this class.
        /// </summary>
        private MeterAnnotation _overallNote;

        /// <summary>
        /// Getter-only auto-property with its own storage; nothing in this class assigns it.
        /// </summary>
        public double OverloadThreshold { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Copies computed results from a SummaryData into the record through the property setters,
        /// one metric group at a time. summaryData must not be null, because the first statement
        /// dereferences it. If any access throws partway through, the groups already copied stay
        /// overwritten, and there is no rollback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PopulateSummary(SummaryData summaryData)
        {
            // Every group contributes X, Y, Z, Sum and Row. The explicit (int) cast on Row
            // truncates toward zero if the source is floating point, so 12.9 becomes 12.
            OvAminX = summaryData.aMin.X;
            OvAminY = summaryData.aMin.Y;
            OvAminZ = summaryData.aMin.Z;
            OvAminSum = summaryData.aMin.Sum;
            OvAminRow = (int) summaryData.aMin.Row;

            OvAmaxX = summaryData.aMax.X;
            OvAmaxY = summaryData.aMax.Y;
            OvAmaxZ = summaryData.aMax.Z;
            OvAmaxSum = summaryData.aMax.Sum;
            OvAmaxRow = (int) summaryData.aMax.Row;

            this.OvAmpX = summaryData.aMP.X;
            this.OvAmpY = summaryData.aMP.Y;
            this.OvAmpZ = summaryData.aMP.Z;
            this.OvAmpSum = summaryData.aMP.Sum;
            this.OvAmpRow = (int) summaryData.aMP.Row;

            this.OvAeqX = summaryData.Aeq.X;
            this.OvAeqY = summaryData.Aeq.Y;
            this.OvAeqZ = summaryData.Aeq.Z;
            this.OvAeqSum = summaryData.Aeq.Sum;
            this.OvAeqRow = (int) summaryData.Aeq.Row;

            this.OvVdvX = summaryData.VDV.X;
            this.OvVdvY = summaryData.VDV.Y;
            this.OvVdvZ = summaryData.VDV.Z;
            this.OvVdvSum = summaryData.VDV.Sum;
            this.OvVdvRow = (int) summaryData.VDV.Row;

            // This group has no Sum member to copy, so only X, Y, Z and Row are transferred.
            this.AeqkX = summaryData.Aeqk.X;
            this.AeqkY = summaryData.Aeqk.Y;
            this.AeqkZ = summaryData.Aeqk.Z;
            this.AeqkRow = (int) summaryData.Aeqk.Row;

            this.A1X = summaryData.A1.X;
            this.A1Y = summaryData.A1.Y;
            this.A1Z = summaryData.A1.Z;
            this.A1Sum = summaryData.A1.Sum;
            this.A1Row = (int) summaryData.A1.Row;

            this.A2X = summaryData.A2.X;
            this.A2Y = summaryData.A2.Y;
            this.A2Z = summaryData.A2.Z;
            this.A2Sum = summaryData.A2.Sum;
            this.A2Row = (int) summaryData.A2.Row;

            this.A4X = summaryData.A4.X;
            this.A4Y = summaryData.A4.Y;
            this.A4Z = summaryData.A4.Z;
            this.A4Sum = summaryData.A4.Sum;
            this.A4Row = (int) summaryData.A4.Row;

            this.A8X = summaryData.A8.X;
            this.A8Y = summaryData.A8.Y;
            this.A8Z = summaryData.A8.Z;
            this.A8Sum = summaryData.A8.Sum;
            this.A8Row = (int) summaryData.A8.Row;

            // The Act8 and Exp8 groups feed the A8Act and A8Exp fields. The property names differ
            // from the SummaryData member names.
            this.A8ActX = summaryData.Act8.X;
            this.A8ActY = summaryData.Act8.Y;
            this.A8ActZ = summaryData.Act8.Z;
            this.A8ActSum = summaryData.Act8.Sum;
            this.A8ActRow = (int) summaryData.Act8.Row;

            this.A8ExpX = summaryData.Exp8.X;
            this.A8ExpY = summaryData.Exp8.Y;
            this.A8ExpZ = summaryData.Exp8.Z;
            this.A8ExpSum = summaryData.Exp8.Sum;
            this.A8ExpRow = (int) summaryData.Exp8.Row;

            // PE and WholeBodyA8 are single values in SummaryData, so each fills one field.
            this.PE_Sum = summaryData.PE;
            this.WholeBodyA8 = summaryData.WholeBodyA8;

            // Crest factor values carry no Row, so only four fields are set for this group.
            this.OvCFmpX = summaryData.CrestFactorAtMax.X;
            this.OvCFmpY = summaryData.CrestFactorAtMax.Y;
            this.OvCFmpZ = summaryData.CrestFactorAtMax.Z;
            this.OvCFmpSum = summaryData.CrestFactorAtMax.Sum;

            // The under-range count lands in OverUnder. The next six assignments copy per-axis
            // time and occurrence counters, which have no Sum component.
            this.OverUnder = summaryData.NumberOfUnderRange;
            this.OverUnderTimeX = summaryData.OverUnderTime.X;
            this.OverUnderTimeY = summaryData.OverUnderTime.Y;
            this.OverUnderTimeZ = summaryData.OverUnderTime.Z;
            this.OverUnderOccurancesX = summaryData.OverUnderOccurances.X;
            this.OverUnderOccurancesY = summaryData.OverUnderOccurances.Y;
            this.OverUnderOccurancesZ = summaryData.OverUnderOccurances.Z;
        }

        /// <summary>
        /// Stores the caller's list reference, not a copy, so later changes the caller makes to the
        /// list are visible through EditBands. A null argument is stored as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CommitEditBandsToRecord(List<EditBandData> editBands) => this._editBands = editBands;

        /// <summary>
        /// Writes a text export of the record to output, using the samples from start (inclusive)
        /// to end (exclusive). As a side effect it also updates RunTimeSeconds, which is persisted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToStream(StreamWriter output, bool exportOBA = true, int start = 0, int end = int.MaxValue,
            SummaryData summary = null)
        {
            // Returns before writing any section when there are no samples. The output is then
            // left untouched and RunTimeSeconds keeps its old value.
            if (this._hvmSampleData == null || this._hvmSampleData.Count == 0) return;
            // Clamps the exclusive end to the sample count, which is how the default int.MaxValue
            // means "to the last sample". start is not adjusted and must be a valid index below
            // end.
            if (end > this._hvmSampleData.Count) end = this._hvmSampleData.Count;
            // The run time is the difference between the last and first samples in the range,
            // truncated to whole seconds. For example, 120 samples one minute apart with start 0
            // and the default end give end = 120; sample 119 minus sample 0 is 119 minutes, so the
            // run time is 7140. A fractional 59.9 s would become 59.
            this.RunTimeSeconds = (int) (this._hvmSampleData[end - 1].TimeStamp - this._hvmSampleData[start].TimeStamp)
                .TotalSeconds;
            // Sections are written in a fixed order. Reordering these calls changes the layout of
            // the exported text.
            GetOutputStreamTop(output);
            GetOutputStreamBandData(output);
            GetOutputStreamMiddle(output);
            // The only section writer that receives the start and end range. The other writers use
            // the record's stored state.
            GetOutputStreamDrillData(output, this._hvmSampleData, start, end);
            GetOutputStreamHistory(output);
            GetOutputStreamStats(output);
            GetOutputStreamPostCalData(output);
            GetoutputStreamEventData(output);
            // summary defaults to null, and that null value is passed through to the A8 summary
            // section writer.
            GetOutputSummaryDataA8(output, summary);
            GetOutputNotesData(output);
            GetoutputMetaData(output);
            GetOutputEnd(output);
        }

        /// <summary>
        /// Replaces the sample, timestamp and overload lists with new lists built from the
        /// chartInfo JSON. It does not merge with the existing lists. Each of the three keys must
        /// be present and hold an array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateChartInfo(JObject chartInfo)
        {
            // Each array element is handed to the H1IntervalData constructor in array order, so
            // sample order follows the JSON order.
            this.HVMSampleData = chartInfo["HVMSampleData"]
                .Select(x => new H1IntervalData(x))
                .ToList();
            // Each entry needs integer Year, Month, Day, Hour and Minute members, and seconds are
            // forced to zero. An hour of 14 and minute of 5 give 14:05:00. Out-of-range parts make
            // the DateTime constructor throw, leaving the sample list already replaced.
            TimeStamp = chartInfo["timeStamp"]
                .Select(x => new DateTime(x["Year"].ToObject<int>(), x["Month"].ToObject<int>(),
                    x["Day"].ToObject<int>(), x["Hour"].ToObject<int>(), x["Minute"].ToObject<int>(), 0))
                .ToList();
            // Overload times use the same shape and minute resolution as the timestamps above.
            Overloads = chartInfo["overloads"]
                .Select(x => new DateTime(x["Year"].ToObject<int>(), x["Month"].ToObject<int>(),
                    x["Day"].ToObject<int>(), x["Hour"].ToObject<int>(), x["Minute"].ToObject<int>(), 0))
                .ToList();
        }

        /// <summary>
        /// Passes each persisted field to Util.Try as a pair: a lambda returning the field and a
        /// lambda assigning it, with the type inferred from the field. The pairs follow the order
        /// in which the fields are declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(IArchive ar)
        {
            // The order here mirrors the declaration order of the fields, starting with the
            // threshold and limit line values.
            Util.Try(() => _overloadThreshold, x => _overloadThreshold = x);
            Util.Try(() => _displayLimitLine, x => _displayLimitLine = x);
            Util.Try(() => _limitLineValue, x => _limitLineValue = x);
            Util.Try(() => _deviceType, x => _deviceType = x);
            Util.Try(() => _dataFileName, x => _dataFileName = x);
            Util.Try(() => _model, x => _model = x);
            Util.Try(() => _serialNumber, x => _serialNumber = x);
            Util.Try(() => _fwVersion, x => _fwVersion = x);
            Util.Try(() => _user, x => _user = x);
            Util.Try(() => _location, x => _location = x);
            Util.Try(() => _jobDescription, x => _jobDescription = x);
            Util.Try(() => _note, x => _note = x);
            Util.Try(() => _generalNoteHasData, x => _generalNoteHasData = x);
            Util.Try(() => _tedsData, x => _tedsData = x);
            Util.Try(() => _mode, x => _mode = x);
            Util.Try(() => _intervalTime, x => _intervalTime = x);
            Util.Try(() => _gainX, x => _gainX = x);
            Util.Try(() => _gainY, x => _gainY = x);
            Util.Try(() => _gainZ, x => _gainZ = x);
            Util.Try(() => _duration, x => _duration = x);
            Util.Try(() => _accelerometer, x => _accelerometer = x);
            Util.Try(() => _selectedUnits, x => _selectedUnits = x);
            Util.Try(() => _selectedUnitsString, x => _selectedUnitsString = x);
            Util.Try(() => _dbReference, x => _dbReference = x);
            Util.Try(() => _integration, x => _integration = x);
            Util.Try(() => _sumX, x => _sumX = x);
            Util.Try(() => _sumY, x => _sumY = x);
            Util.Try(() => _sumZ, x => _sumZ = x);
            Util.Try(() => _weightX, x => _weightX = x);
            Util.Try(() => _weightY, x => _weightY = x);
            Util.Try(() => _weightZ, x => _weightZ = x);
            Util.Try(() => _acDcOutX, x => _acDcOutX = x);
            Util.Try(() => _acDcOutY, x => _acDcOutY = x);
            Util.Try(() => _acDcOutZ, x => _acDcOutZ = x);
            Util.Try(() => _autoStoreData, x => _autoStoreData = x);
            Util.Try(() => _storePeak, x => _storePeak = x);
            Util.Try(() => _fileName, x => _fileName = x);
            Util.Try(() => _filePath, x => _filePath = x);
            Util.Try(() => _sensitivityX, x => _sensitivityX = x);
            Util.Try(() => _sensitivityY, x => _sensitivityY = x);
            Util.Try(() => _sensitivityZ, x => _sensitivityZ = x);
            Util.Try(() => _exposureReference, x => _exposureReference = x);
            Util.Try(() => _exposureAction, x => _exposureAction = x);
            Util.Try(() => _exposureLimit, x => _exposureLimit = x);
            // Unlike the MfcArchive overload, this list includes the edit bands, samples,
            // timestamps and overload times.
            Util.Try(() => _editBands, x => _editBands = x);
            Util.Try(() => _hvmSampleData, x => _hvmSampleData = x);
            Util.Try(() => _timeStamp, x => _timeStamp = x);
            Util.Try(() => _overloads, x => _overloads = x);
            Util.Try(() => _timeHistoryIndex, x => _timeHistoryIndex = x);
            Util.Try(() => _numberOfWraps, x => _numberOfWraps = x);
            Util.Try(() => _measStartTime, x => _measStartTime = x);
            Util.Try(() => _ovAminX, x => _ovAminX = x);
            Util.Try(() => _ovAminY, x => _ovAminY = x);
            Util.Try(() => _ovAminZ, x => _ovAminZ = x);
            Util.Try(() => _ovAminSum, x => _ovAminSum = x);
            Util.Try(() => _ovAminRow, x => _ovAminRow = x);
            Util.Try(() => _ovAmaxX, x => _ovAmaxX = x);
            Util.Try(() => _ovAmaxY, x => _ovAmaxY = x);
            Util.Try(() => _ovAmaxZ, x => _ovAmaxZ = x);
            Util.Try(() => _ovAmaxSum, x => _ovAmaxSum = x);
            Util.Try(() => _ovAmaxRow, x => _ovAmaxRow = x);
            Util.Try(() => _ovAmpX, x => _ovAmpX = x);
            Util.Try(() => _ovAmpY, x => _ovAmpY = x);
            Util.Try(() => _ovAmpZ, x => _ovAmpZ = x);
            Util.Try(() => _ovAmpSum, x => _ovAmpSum = x);
            Util.Try(() => _ovAmpRow, x => _ovAmpRow = x);
            Util.Try(() => _ovAeqX, x => _ovAeqX = x);
            Util.Try(() => _ovAeqY, x => _ovAeqY = x);
            Util.Try(() => _ovAeqZ, x => _ovAeqZ = x);
            Util.Try(() => _ovAeqSum, x => _ovAeqSum = x);
            Util.Try(() => _ovAeqRow, x => _ovAeqRow = x);
            Util.Try(() => _ovVdvX, x => _ovVdvX = x);
            Util.Try(() => _ovVdvY, x => _ovVdvY = x);
            Util.Try(() => _ovVdvZ, x => _ovVdvZ = x);
            Util.Try(() => _ovVdvSum, x => _ovVdvSum = x);
            Util.Try(() => _ovVdvRow, x => _ovVdvRow = x);
            Util.Try(() => _aeqkX, x => _aeqkX = x);
            Util.Try(() => _aeqkY, x => _aeqkY = x);
            Util.Try(() => _aeqkZ, x => _aeqkZ = x);
            Util.Try(() => _aeqkRow, x => _aeqkRow = x);
            Util.Try(() => _a1X, x => _a1X = x);
            Util.Try(() => _a1Y, x => _a1Y = x);
            Util.Try(() => _a1Z, x => _a1Z = x);
            Util.Try(() => _a1Sum, x => _a1Sum = x);
            Util.Try(() => _a1Row, x => _a1Row = x);
            Util.Try(() => _a2X, x => _a2X = x);
            Util.Try(() => _a2Y, x => _a2Y = x);
            Util.Try(() => _a2Z, x => _a2Z = x);
            Util.Try(() => _a2Sum, x => _a2Sum = x);
            Util.Try(() => _a2Row, x => _a2Row = x);
            Util.Try(() => _a4X, x => _a4X = x);
            Util.Try(() => _a4Y, x => _a4Y = x);
            Util.Try(() => _a4Z, x => _a4Z = x);
            Util.Try(() => _a4Sum, x => _a4Sum = x);
            Util.Try(() => _a4Row, x => _a4Row = x);
            Util.Try(() => _a8X, x => _a8X = x);
            Util.Try(() => _a8Y, x => _a8Y = x);
            Util.Try(() => _a8Z, x => _a8Z = x);
            Util.Try(() => _a8Sum, x => _a8Sum = x);
            Util.Try(() => _a8Row, x => _a8Row = x);
            Util.Try(() => _a8ActX, x => _a8ActX = x);
            Util.Try(() => _a8ActY, x => _a8ActY = x);
            Util.Try(() => _a8ActZ, x => _a8ActZ = x);
            Util.Try(() => _a8ActSum, x => _a8ActSum = x);
            Util.Try(() => _a8ActRow, x => _a8ActRow = x);
            Util.Try(() => _a8ExpX, x => _a8ExpX = x);
            Util.Try(() => _a8ExpY, x => _a8ExpY = x);
            Util.Try(() => _a8ExpZ, x => _a8ExpZ = x);
            Util.Try(() => _a8ExpSum, x => _a8ExpSum = x);
            Util.Try(() => _a8ExpRow, x => _a8ExpRow = x);
            Util.Try(() => _peSum, x => _peSum = x);
            Util.Try(() => _wholeBodyA8, x => _wholeBodyA8 = x);
            Util.Try(() => _ovCFmpX, x => _ovCFmpX = x);
            Util.Try(() => _ovCFmpY, x => _ovCFmpY = x);
            Util.Try(() => _ovCFmpZ, x => _ovCFmpZ = x);
            Util.Try(() => _ovCFmpSum, x => _ovCFmpSum = x);
            Util.Try(() => _overUnder, x => _overUnder = x);
            Util.Try(() => _overUnderTimeX, x => _overUnderTimeX = x);
            Util.Try(() => _overUnderTimeY, x => _overUnderTimeY = x);
            Util.Try(() => _overUnderTimeZ, x => _overUnderTimeZ = x);
            Util.Try(() => _overUnderOccurancesX, x => _overUnderOccurancesX = x);
            Util.Try(() => _overUnderOccurancesY, x => _overUnderOccurancesY = x);
            Util.Try(() => _overUnderOccurancesZ, x => _overUnderOccurancesZ = x);
            Util.Try(() => _runTimeSeconds, x => _runTimeSeconds = x);
            Util.Try(() => _runInterrupted, x => _runInterrupted = x);
            Util.Try(() => _missingSummary, x => _missingSummary = x);
            Util.Try(() => _fileId, x => _fileId = x);
            Util.Try(() => _fileRegNum, x => _fileRegNum = x);
            Util.Try(() => _numberOfTimeSlots, x => _numberOfTimeSlots = x);
            Util.Try(() => _userRow, x => _userRow = x);
            Util.Try(() => _jobDescriptionRow, x => _jobDescriptionRow = x);
            Util.Try(() => _locationRow, x => _locationRow = x);
            Util.Try(() => _noteRow, x => _noteRow = x);
            Util.Try(() => _sensorTedsData, x => _sensorTedsData = x);
            Util.Try(() => _measProps, x => _measProps = x);
            Util.Try(() => _calCheck, x => _calCheck = x);
            Util.Try(() => _overallNote, x => _overallNote = x);
            // Fields declared later in the class, such as the band flags, headers and link
            // settings, follow the main block here just as they do in the MfcArchive sequence.
            Util.Try(() => _fullOba, x => _fullOba = x);
            Util.Try(() => _thirdOba, x => _thirdOba = x);
            Util.Try(() => _header0, x => _header0 = x);
            Util.Try(() => _header1, x => _header1 = x);
            Util.Try(() => _header2, x => _header2 = x);
            Util.Try(() => _storeRawData, x => _storeRawData = x);
            Util.Try(() => _baudRate, x => _baudRate = x);
            Util.Try(() => _calLevel, x => _calLevel = x);
            Util.Try(() => _historyValue, x => _historyValue = x);
            Util.Try(() => _printHistory, x => _printHistory = x);
            // The before and after calibration check records appear in this list but not in the
            // MfcArchive read or write sequences.
            Util.Try(() => _calCheckBefore, x => _calCheckBefore = x);
            Util.Try(() => _calCheckAfter, x => _calCheckAfter = x);
            Util.Try(() => _isModified, x => _isModified = x);
            Util.Try(() => _isReadOnlyFile, x => _isReadOnlyFile = x);
            Util.Try(() => _lastModifiedTime, x => _lastModifiedTime = x);
        }

        /// <summary>
        /// Positional binary persistence. IsStoring selects the direction, and the read branch
        /// takes the values in exactly the order and types the write branch emits them. Adding,
        /// removing or reordering a field on one side only misaligns every later value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(MfcArchive ar)
        {
            // Write branch: values go out as raw primitives and strings with no names or lengths,
            // so the position of each value is its only identifier.
            if (ar.IsStoring())
            {
                ar.Write(_overloadThreshold);
                ar.Write(_displayLimitLine);
                ar.Write(_limitLineValue);
                // Enum values are written as int so that the read branch can restore them with a
                // cast.
                ar.Write((int) _deviceType);
                ar.Write(_dataFileName);
                ar.Write(_model);
                ar.Write(_serialNumber);
                ar.Write(_fwVersion);
                ar.Write(_user);
                ar.Write(_location);
                ar.Write(_jobDescription);
                ar.Write(_note);
                ar.Write(_generalNoteHasData);
                // The extra parentheses do not change the value; like the other enum fields, the
                // value is written as an int.
                ar.Write(((int) _tedsData));
                ar.Write(((int) _mode));
                ar.Write((int) _intervalTime);
                ar.Write((int) _gainX);
                ar.Write((int) _gainY);
                ar.Write((int) _gainZ);
                ar.Write(_duration);
                ar.Write((int) _accelerometer);
                ar.Write((int) _selectedUnits);
                ar.Write(_selectedUnitsString);
                ar.Write(((int) _dbReference));
                ar.Write(((int) _integration));
                ar.Write(_sumX);
                ar.Write(_sumY);
                ar.Write(_sumZ);
                ar.Write(((int) _weightX));
                ar.Write(((int) _weightY));
                ar.Write(((int) _weightZ));
                ar.Write(((int) _acDcOutX));
                ar.Write(((int) _acDcOutY));
                ar.Write(((int) _acDcOutZ));
                ar.Write(((int) _autoStoreData));
                ar.Write(((int) _storePeak));
                ar.Write(_fileName);
                ar.Write(_filePath);
                ar.Write(_sensitivityX);
                ar.Write(_sensitivityY);
                ar.Write(_sensitivityZ);
                ar.Write(((int) _exposureReference));
                ar.Write(_exposureAction);
                ar.Write(_exposureLimit);
                // The four list fields declared between the exposure limit and this index are not
                // written. The sequence continues with the time history index.
                ar.Write(_timeHistoryIndex);
                ar.Write(_numberOfWraps);
                ar.Write(_measStartTime);
                ar.Write(_ovAminX);
                ar.Write(_ovAminY);
                ar.Write(_ovAminZ);
                ar.Write(_ovAminSum);
                ar.Write(_ovAminRow);
                ar.Write(_ovAmaxX);
                ar.Write(_ovAmaxY);
                ar.Write(_ovAmaxZ);
                ar.Write(_ovAmaxSum);
                ar.Write(_ovAmaxRow);
                ar.Write(_ovAmpX);
                ar.Write(_ovAmpY);
                ar.Write(_ovAmpZ);
                ar.Write(_ovAmpSum);
                ar.Write(_ovAmpRow);
                ar.Write(_ovAeqX);
                ar.Write(_ovAeqY);
                ar.Write(_ovAeqZ);
                ar.Write(_ovAeqSum);
                ar.Write(_ovAeqRow);
                ar.Write(_ovVdvX);
                ar.Write(_ovVdvY);
                ar.Write(_ovVdvZ);
                ar.Write(_ovVdvSum);
                ar.Write(_ovVdvRow);
                ar.Write(_aeqkX);
                ar.Write(_aeqkY);
                ar.Write(_aeqkZ);
                ar.Write(_aeqkRow);
                ar.Write(_a1X);
                ar.Write(_a1Y);
                ar.Write(_a1Z);
                ar.Write(_a1Sum);
                ar.Write(_a1Row);
                ar.Write(_a2X);
                ar.Write(_a2Y);
                ar.Write(_a2Z);
                ar.Write(_a2Sum);
                ar.Write(_a2Row);
                ar.Write(_a4X);
                ar.Write(_a4Y);
                ar.Write(_a4Z);
                ar.Write(_a4Sum);
                ar.Write(_a4Row);
                ar.Write(_a8X);
                ar.Write(_a8Y);
                ar.Write(_a8Z);
                ar.Write(_a8Sum);
                ar.Write(_a8Row);
                ar.Write(_a8ActX);
                ar.Write(_a8ActY);
                ar.Write(_a8ActZ);
                ar.Write(_a8ActSum);
                ar.Write(_a8ActRow);
                ar.Write(_a8ExpX);
                ar.Write(_a8ExpY);
                ar.Write(_a8ExpZ);
                ar.Write(_a8ExpSum);
                ar.Write(_a8ExpRow);
                ar.Write(_peSum);
                ar.Write(_wholeBodyA8);
                ar.Write(_ovCFmpX);
                ar.Write(_ovCFmpY);
                ar.Write(_ovCFmpZ);
                ar.Write(_ovCFmpSum);
                ar.Write(_overUnder);
                ar.Write(_overUnderTimeX);
                ar.Write(_overUnderTimeY);
                ar.Write(_overUnderTimeZ);
                ar.Write(_overUnderOccurancesX);
                ar.Write(_overUnderOccurancesY);
                ar.Write(_overUnderOccurancesZ);
                ar.Write(_runTimeSeconds);
                ar.Write(_runInterrupted);
                ar.Write(_missingSummary);
                ar.Write(_fileId);
                ar.Write(_fileRegNum);
                ar.Write(_numberOfTimeSlots);
                ar.Write(_userRow);
                ar.Write(_jobDescriptionRow);
                ar.Write(_locationRow);
                ar.Write(_noteRow);
                ar.Write(_sensorTedsData);
                ar.Write(_measProps);
                ar.Write(_calCheck);
                // The annotation object is handed to the archive whole.
                ar.Write(_overallNote);
                // The fields declared later in the class are appended at the end of the sequence,
                // after the note row and text fields.
                ar.Write(_fullOba);
                ar.Write(_thirdOba);
                ar.Write(_header0);
                ar.Write(_header1);
                ar.Write(_header2);
                ar.Write(_storeRawData);
                ar.Write(_baudRate);
                ar.Write(_calLevel);
                ar.Write(_historyValue);
                ar.Write(_printHistory);
                ar.Write(_isModified);
                ar.Write(_isReadOnlyFile);
                // Last value written. Anything added to this branch must also be read at the same
                // position in the else branch.
                ar.Write(_lastModifiedTime);
            }
            else
            {
                // Read branch: consumes the values in the same sequence the write branch produced.
                ar.Read(out _overloadThreshold);
                ar.Read(out _displayLimitLine);
                ar.Read(out _limitLineValue);
                // An out argument must match the parameter type exactly, so each enum is read into
                // an int local and then cast into its field.
                ar.Read(out int deviceType);
                this._deviceType = (HvmType) deviceType;
                ar.Read(out _dataFileName);
                ar.Read(out _model);
                ar.Read(out _serialNumber);
                ar.Read(out _fwVersion);
                ar.Read(out _user);
                ar.Read(out _location);
                ar.Read(out _jobDescription);
                ar.Read(out _note);
                ar.Read(out _generalNoteHasData);
                ar.Read(out int tedsData);
                this._tedsData = (TEDSData) tedsData;
                ar.Read(out int mode);
                this._mode = (OperatingMode) mode;
                ar.Read(out int intervalTime);
                this._intervalTime = (IntervalTimeEnum) intervalTime;
                ar.Read(out int gainX);
                this._gainX = (AxisGain) gainX;
                ar.Read(out int gainY);
                this._gainY = (AxisGain) gainY;
                ar.Read(out int gainZ);
                this._gainZ = (AxisGain) gainZ;
                ar.Read(out _duration);
                ar.Read(out int accelerometer);
                this._accelerometer = (SensorType) accelerometer;
                ar.Read(out int selectedUnits);
                this._selectedUnits = (HvmUnits) selectedUnits;
                ar.Read(out _selectedUnitsString);
                ar.Read(out int dbReference);
                this._dbReference = (ReferenceLevel) dbReference;
                ar.Read(out int integration);
                this._integration = (IntMethod) integration;
                ar.Read(out _sumX);
                ar.Read(out _sumY);
                ar.Read(out _sumZ);
                ar.Read(out int weightX);
                this._weightX = (Weighting) weightX;
                ar.Read(out int weightY);
                this._weightY = (Weighting) weightY;
                ar.Read(out int weightZ);
                this._weightZ = (Weighting) weightZ;
                ar.Read(out int acDcOutX);
                this._acDcOutX = (AcDcOut) acDcOutX;
                ar.Read(out int acDcOutY);
                this._acDcOutY = (AcDcOut) acDcOutY;
                ar.Read(out int acDcOutZ);
                this._acDcOutZ = (AcDcOut) acDcOutZ;
                ar.Read(out int autoStoreData);
                this._autoStoreData = (AutoStoreMode) autoStoreData;
                ar.Read(out int storePeak);
                this._storePeak = (StorePeakEn) storePeak;
                ar.Read(out _fileName);
                ar.Read(out _filePath);
                ar.Read(out _sensitivityX);
                ar.Read(out _sensitivityY);
                ar.Read(out _sensitivityZ);
                ar.Read(out int exposureReference);
                this._exposureReference = (ExposureRef) exposureReference;
                ar.Read(out _exposureAction);
                ar.Read(out _exposureLimit);
                ar.Read(out _timeHistoryIndex);
                ar.Read(out _numberOfWraps);
                // The measurement start time is read back as a DateTime, matching the DateTime
                // written at the same position.
                ar.Read(out _measStartTime);
                ar.Read(out _ovAminX);
                ar.Read(out _ovAminY);
                ar.Read(out _ovAminZ);
                ar.Read(out _ovAminSum);
                ar.Read(out _ovAminRow);
                ar.Read(out _ovAmaxX);
                ar.Read(out _ovAmaxY);
                ar.Read(out _ovAmaxZ);
                ar.Read(out _ovAmaxSum);
                ar.Read(out _ovAmaxRow);
                ar.Read(out _ovAmpX);
                ar.Read(out _ovAmpY);
                ar.Read(out _ovAmpZ);
                ar.Read(out _ovAmpSum);
                ar.Read(out _ovAmpRow);
                ar.Read(out _ovAeqX);
                ar.Read(out _ovAeqY);
                ar.Read(out _ovAeqZ);
                ar.Read(out _ovAeqSum);
                ar.Read(out _ovAeqRow);
                ar.Read(out _ovVdvX);
                ar.Read(out _ovVdvY);
                ar.Read(out _ovVdvZ);
                ar.Read(out _ovVdvSum);
                ar.Read(out _ovVdvRow);
                ar.Read(out _aeqkX);
                ar.Read(out _aeqkY);
                ar.Read(out _aeqkZ);
                ar.Read(out _aeqkRow);
                ar.Read(out _a1X);
                ar.Read(out _a1Y);
                ar.Read(out _a1Z);
                ar.Read(out _a1Sum);
                ar.Read(out _a1Row);
                ar.Read(out _a2X);
                ar.Read(out _a2Y);
                ar.Read(out _a2Z);
                ar.Read(out _a2Sum);
                ar.Read(out _a2Row);
                ar.Read(out _a4X);
                ar.Read(out _a4Y);
                ar.Read(out _a4Z);
                ar.Read(out _a4Sum);
                ar.Read(out _a4Row);
                ar.Read(out _a8X);
                ar.Read(out _a8Y);
                ar.Read(out _a8Z);
                ar.Read(out _a8Sum);
                ar.Read(out _a8Row);
                ar.Read(out _a8ActX);
                ar.Read(out _a8ActY);
                ar.Read(out _a8ActZ);
                ar.Read(out _a8ActSum);
                ar.Read(out _a8ActRow);
                ar.Read(out _a8ExpX);
                ar.Read(out _a8ExpY);
                ar.Read(out _a8ExpZ);
                ar.Read(out _a8ExpSum);
                ar.Read(out _a8ExpRow);
                ar.Read(out _peSum);
                ar.Read(out _wholeBodyA8);
                ar.Read(out _ovCFmpX);
                ar.Read(out _ovCFmpY);
                ar.Read(out _ovCFmpZ);
                ar.Read(out _ovCFmpSum);
                ar.Read(out _overUnder);
                ar.Read(out _overUnderTimeX);
                ar.Read(out _overUnderTimeY);
                ar.Read(out _overUnderTimeZ);
                ar.Read(out _overUnderOccurancesX);
                ar.Read(out _overUnderOccurancesY);
                ar.Read(out _overUnderOccurancesZ);
                ar.Read(out _runTimeSeconds);
                ar.Read(out _runInterrupted);
                ar.Read(out _missingSummary);
                ar.Read(out _fileId);
                ar.Read(out _fileRegNum);
                ar.Read(out _numberOfTimeSlots);
                ar.Read(out _userRow);
                ar.Read(out _jobDescriptionRow);
                ar.Read(out _locationRow);
                ar.Read(out _noteRow);
                ar.Read(out _sensorTedsData);
                ar.Read(out _measProps);
                ar.Read(out _calCheck);
                // The annotation is read into the field at the same position it was written.
                ar.Read(out _overallNote);
                ar.Read(out _fullOba);
                ar.Read(out _thirdOba);
                ar.Read(out _header0);
                ar.Read(out _header1);
                ar.Read(out _header2);
                ar.Read(out _storeRawData);
                ar.Read(out _baudRate);
                ar.Read(out _calLevel);
                ar.Read(out _historyValue);
                ar.Read(out _printHistory);
                ar.Read(out _isModified);
                ar.Read(out _isReadOnlyFile);
                // Final value read. The archive is positioned just past this record's data once
                // the branch ends.
                ar.Read(out _lastModifiedTime);
            }
        }

        /// <summary>
        /// Write-only. The flag can be read only through the field, which both archive paths
        /// persist second.
        /// </summary>
        public bool DisplayLimitLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _displayLimitLine = value;
            }
        }

        /// <summary>
        /// Write-only double, persisted immediately after the limit-line flag.
        /// </summary>
        public double LimitLineValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _limitLineValue = value;
            }
        }

        /// <summary>
        /// A value set here survives the MfcArchive round trip only as its int and is restored by a
        /// plain cast.
        /// </summary>
        public HvmType DeviceType
        {
            get { return _deviceType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _deviceType = value;
            }
        }

        /// <summary>
        /// Independent of FileName and FilePath. Setting this one does not change the other two.
        /// </summary>
        public string DataFileName
        {
            get { return _dataFileName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dataFileName = value;
            }
        }

        /// <summary>
        /// Model, serial number and firmware strings are persisted one after another in this order.
        /// </summary>
        public string Model
        {
            get { return _model; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _model = value;
            }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _serialNumber = value;
            }
        }

        public string FwVersion
        {
            get { return _fwVersion; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fwVersion = value;
            }
        }

        /// <summary>
        /// Paired with UserRow, but the text and the row are separate fields, and setting one
        /// leaves the other as it was.
        /// </summary>
        public string User
        {
            get { return _user; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _user = value;
            }
        }

        public string Location
        {
            get { return _location; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _location = value;
            }
        }

        public string JobDescription
        {
            get { return _jobDescription; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _jobDescription = value;
            }
        }

        /// <summary>
        /// The note text. The separate GeneralNoteHasData flag is not updated when this is set.
        /// </summary>
        public string Note
        {
            get { return _note; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _note = value;
            }
        }

        /// <summary>
        /// Write-only flag persisted next to the note text. It has to be kept in step with Note by
        /// the caller.
        /// </summary>
        public bool GeneralNoteHasData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _generalNoteHasData = value;
            }
        }

        /// <summary>
        /// Write-only enum, unrelated to the SensorTedsData string property.
        /// </summary>
        public TEDSData TedsData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _tedsData = value;
            }
        }

        /// <summary>
        /// OperatingMode is also the outer key type of MetricLookup and the argument type of
        /// DisplayableMetric, which limits properties such as the VDV values to WholeBody.
        /// </summary>
        public OperatingMode Mode
        {
            get { return _mode; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mode = value;
            }
        }

        public IntervalTimeEnum IntervalTime
        {
            get { return _intervalTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _intervalTime = value;
            }
        }

        /// <summary>
        /// The only gain property with a getter; Gain_Y and Gain_Z below are write-only.
        /// </summary>
        public AxisGain Gain_X
        {
            get { return _gainX; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _gainX = value;
            }
        }

        public AxisGain Gain_Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _gainY = value;
            }
        }

        public AxisGain Gain_Z
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _gainZ = value;
            }
        }

        /// <summary>
        /// Plain int with no unit conversion here; persisted right after the three gains.
        /// </summary>
        public int Duration
        {
            get { return _duration; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _duration = value;
            }
        }

        public SensorType Accelerometer
        {
            get { return _accelerometer; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _accelerometer = value;
            }
        }

        /// <summary>
        /// Write-only. The companion SelectedUnitsString is stored separately and is not derived
        /// from this value.
        /// </summary>
        public HvmUnits SelectedUnits
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _selectedUnits = value;
            }
        }

        /// <summary>
        /// Free text persisted after the units enum. Nothing here checks that it matches
        /// SelectedUnits.
        /// </summary>
        public string SelectedUnitsString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _selectedUnitsString = value;
            }
        }

        /// <summary>
        /// Persisted as an int and restored by cast, like the other enum settings.
        /// </summary>
        public ReferenceLevel dBReference
        {
            get { return _dbReference; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dbReference = value;
            }
        }

        public IntMethod Integration
        {
            get { return _integration; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _integration = value;
            }
        }

        /// <summary>
        /// Write-only per-axis float; the Y and Z counterparts follow the same pattern.
        /// </summary>
        public float Sum_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sumX = value;
            }
        }

        public float Sum_Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sumY = value;
            }
        }

        public float Sum_Z
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sumZ = value;
            }
        }

        /// <summary>
        /// Write-only per-axis weighting; Y and Z follow, and the three are persisted in X, Y, Z
        /// order.
        /// </summary>
        public Weighting Weight_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _weightX = value;
            }
        }

        public Weighting Weight_Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _weightY = value;
            }
        }

        public Weighting Weight_Z
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _weightZ = value;
            }
        }

        /// <summary>
        /// Write-only per-axis output setting, persisted after the three weightings.
        /// </summary>
        public AcDcOut AcDcOut_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _acDcOutX = value;
            }
        }

        public AcDcOut AcDcOut_Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _acDcOutY = value;
            }
        }

        public AcDcOut AcDcOut_Z
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _acDcOutZ = value;
            }
        }

        /// <summary>
        /// Write-only; persisted as an int after the three AC/DC settings and before StorePeak.
        /// </summary>
        public AutoStoreMode AutoStoreData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _autoStoreData = value;
            }
        }

        public StorePeakEn StorePeak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _storePeak = value;
            }
        }

        /// <summary>
        /// Read-write file name. It is independent of DataFileName and FilePath.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fileName = value;
            }
        }

        public string FilePath
        {
            get { return _filePath; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _filePath = value;
            }
        }

        /// <summary>
        /// Write-only double sensitivity; Y and Z follow and are persisted after the file path.
        /// </summary>
        public double Sensitivity_X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sensitivityX = value;
            }
        }

        public double Sensitivity_Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sensitivityY = value;
            }
        }

        public double Sensitivity_Z
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sensitivityZ = value;
            }
        }

        /// <summary>
        /// Write-only enum, persisted as an int before the action and limit values.
        /// </summary>
        public ExposureRef ExposureReference
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _exposureReference = value;
            }
        }

        public double ExposureAction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _exposureAction = value;
            }
        }

        public double ExposureLimit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _exposureLimit = value;
            }
        }

        /// <summary>
        /// Shares its field with CommitEditBandsToRecord. Both store the list reference rather than
        /// copying it.
        /// </summary>
        public List<EditBandData> EditBands
        {
            get { return _editBands; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _editBands = value;
            }
        }

        /// <summary>
        /// SaveToStream needs this list to be non-empty to write anything. Assigning a list
        /// replaces it without recalculating RunTimeSeconds.
        /// </summary>
        public List<H1IntervalData> HVMSampleData
        {
            get { return _hvmSampleData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _hvmSampleData = value;
            }
        }

        /// <summary>
        /// Replaced by UpdateChartInfo with times that have zero seconds. It is not part of the
        /// MfcArchive sequence.
        /// </summary>
        public List<DateTime> TimeStamp
        {
            get { return _timeStamp; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _timeStamp = value;
            }
        }

        /// <summary>
        /// Holds overload times. Separate from the public MeterOverloadsList annotation field and
        /// from the NumOverloads getter.
        /// </summary>
        public List<DateTime> Overloads
        {
            get { return _overloads; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _overloads = value;
            }
        }

        /// <summary>
        /// Write-only int, persisted before NumberOfWraps.
        /// </summary>
        public int TimeHistoryIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _timeHistoryIndex = value;
            }
        }

        public int NumberOfWraps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _numberOfWraps = value;
            }
        }

        /// <summary>
        /// Read-write DateTime, distinct from the uint StartTime getter.
        /// </summary>
        public DateTime MeasStartTime
        {
            get { return _measStartTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _measStartTime = value;
            }
        }

        /// <summary>
        /// DisplayString gives the label, and DisplayableMetric is applied with no mode arguments,
        /// unlike the WholeBody and HandArm groups further down.
        /// </summary>
        [DisplayString("AminX"), DisplayableMetric]
        public float OvAminX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAminX = value;
            }
        }

        [DisplayString("AminY"), DisplayableMetric]
        public float OvAminY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAminY = value;
            }
        }

        [DisplayString("AminZ"), DisplayableMetric]
        public float OvAminZ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAminZ = value;
            }
        }

        /// <summary>
        /// Sum members carry a Σ in their display label.
        /// </summary>
        [DisplayString("AminΣ"), DisplayableMetric]
        public float OvAminSum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAminSum = value;
            }
        }

        /// <summary>
        /// Row properties carry no display attributes. They are set by PopulateSummary from the
        /// group's Row after the int cast.
        /// </summary>
        public int OvAminRow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAminRow = value;
            }
        }

        /// <summary>
        /// Only the X member of this group has a getter.
        /// </summary>
        [DisplayString("AmaxX"), DisplayableMetric]
        public float OvAmaxX
        {
            get { return _ovAmaxX; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAmaxX = value;
            }
        }

        [DisplayString("AmaxY"), DisplayableMetric]
        public float OvAmaxY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAmaxY = value;
            }
        }

        [DisplayString("AmaxZ"), DisplayableMetric]
        public float OvAmaxZ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAmaxZ = value;
            }
        }

        [DisplayString("AmaxΣ"), DisplayableMetric]
        public float OvAmaxSum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAmaxSum = value;
            }
        }

        public int OvAmaxRow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAmaxRow = value;
            }
        }

        /// <summary>
        /// X, Y and Z of this group have getters, but the Sum does not.
        /// </summary>
        [DisplayString("AmpX"), DisplayableMetric]
        public float OvAmpX
        {
            get { return _ovAmpX; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAmpX = value;
            }
        }

        [DisplayString("AmpY"), DisplayableMetric]
        public float OvAmpY
        {
            get { return _ovAmpY; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAmpY = value;
            }
        }

        [DisplayString("AmpZ"), DisplayableMetric]
        public float OvAmpZ
        {
            get { return _ovAmpZ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAmpZ = value;
            }
        }

        [DisplayString("AmpΣ"), DisplayableMetric]
        public float OvAmpSum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAmpSum = value;
            }
        }

        public int OvAmpRow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAmpRow = value;
            }
        }

        /// <summary>
        /// All four values of this group can be read back, unlike most metric groups.
        /// </summary>
        [DisplayString("AeqX"), DisplayableMetric]
        public float OvAeqX
        {
            get { return _ovAeqX; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAeqX = value;
            }
        }

        [DisplayString("AeqY"), DisplayableMetric]
        public float OvAeqY
        {
            get { return _ovAeqY; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAeqY = value;
            }
        }

        [DisplayString("AeqZ"), DisplayableMetric]
        public float OvAeqZ
        {
            get { return _ovAeqZ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAeqZ = value;
            }
        }

        [DisplayString("AeqΣ"), DisplayableMetric]
        public float OvAeqSum
        {
            get { return _ovAeqSum; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAeqSum = value;
            }
        }

        public int OvAeqRow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovAeqRow = value;
            }
        }

        /// <summary>
        /// Tagged for WholeBody mode only. The four VDV values are copied from summaryData.VDV.
        /// </summary>
        [DisplayString("VDVX"), DisplayableMetric(OperatingMode.WholeBody)]
        public float OvVdvX
        {
            get { return _ovVdvX; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovVdvX = value;
            }
        }

        [DisplayString("VDVY"), DisplayableMetric(OperatingMode.WholeBody)]
        public float OvVdvY
        {
            get { return _ovVdvY; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovVdvY = value;
            }
        }

        [DisplayString("VDVZ"), DisplayableMetric(OperatingMode.WholeBody)]
        public float OvVdvZ
        {
            get { return _ovVdvZ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovVdvZ = value;
            }
        }

        [DisplayString("VDVΣ"), DisplayableMetric(OperatingMode.WholeBody)]
        public float OvVdvSum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovVdvSum = value;
            }
        }

        public int OvVdvRow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovVdvRow = value;
            }
        }

        /// <summary>
        /// No display attributes and no Sum. These are filled from summaryData.Aeqk.
        /// </summary>
        public float AeqkX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _aeqkX = value;
            }
        }

        public float AeqkY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _aeqkY = value;
            }
        }

        public float AeqkZ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _aeqkZ = value;
            }
        }

        public int AeqkRow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _aeqkRow = value;
            }
        }

        /// <summary>
        /// The A(1), A(2) and A(4) groups are tagged for HandArm mode only.
        /// </summary>
        [DisplayString("A(1)X"), DisplayableMetric(OperatingMode.HandArm)]
        public float A1X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a1X = value;
            }
        }

        [DisplayString("A(1)Y"), DisplayableMetric(OperatingMode.HandArm)]
        public float A1Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a1Y = value;
            }
        }

        [DisplayString("A(1)Z"), DisplayableMetric(OperatingMode.HandArm)]
        public float A1Z
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a1Z = value;
            }
        }

        [DisplayString("A(1)Σ"), DisplayableMetric(OperatingMode.HandArm)]
        public float A1Sum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a1Sum = value;
            }
        }

        public int A1Row
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a1Row = value;
            }
        }

        [DisplayString("A(2)X"), DisplayableMetric(OperatingMode.HandArm)]
        public float A2X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a2X = value;
            }
        }

        [DisplayString("A(2)Y"), DisplayableMetric(OperatingMode.HandArm)]
        public float A2Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a2Y = value;
            }
        }

        [DisplayString("A(2)Z"), DisplayableMetric(OperatingMode.HandArm)]
        public float A2Z
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a2Z = value;
            }
        }

        [DisplayString("A(2)Σ"), DisplayableMetric(OperatingMode.HandArm)]
        public float A2Sum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a2Sum = value;
            }
        }

        public int A2Row
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a2Row = value;
            }
        }

        [DisplayString("A(4)X"), DisplayableMetric(OperatingMode.HandArm)]
        public float A4X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a4X = value;
            }
        }

        [DisplayString("A(4)Y"), DisplayableMetric(OperatingMode.HandArm)]
        public float A4Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a4Y = value;
            }
        }

        [DisplayString("A(4)Z"), DisplayableMetric(OperatingMode.HandArm)]
        public float A4Z
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a4Z = value;
            }
        }

        [DisplayString("A(4)Σ"), DisplayableMetric(OperatingMode.HandArm)]
        public float A4Sum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a4Sum = value;
            }
        }

        public int A4Row
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a4Row = value;
            }
        }

        /// <summary>
        /// The A(8) groups are tagged for both HandArm and WholeBody.
        /// </summary>
        [DisplayString("A(8)X"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float A8X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8X = value;
            }
        }

        [DisplayString("A(8)Y"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float A8Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8Y = value;
            }
        }

        [DisplayString("A(8)Z"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float A8Z
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8Z = value;
            }
        }

        /// <summary>
        /// The one A(8) member with a getter.
        /// </summary>
        [DisplayString("A(8)Σ"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float A8Sum
        {
            get { return _a8Sum; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8Sum = value;
            }
        }

        public int A8Row
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8Row = value;
            }
        }

        /// <summary>
        /// The X, Y and Z members have getters and the Sum does not. The values come from
        /// summaryData.Act8.
        /// </summary>
        [DisplayString("A8ActX"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float A8ActX
        {
            get { return _a8ActX; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8ActX = value;
            }
        }

        [DisplayString("A8ActY"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float A8ActY
        {
            get { return _a8ActY; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8ActY = value;
            }
        }

        [DisplayString("A8ActZ"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float A8ActZ
        {
            get { return _a8ActZ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8ActZ = value;
            }
        }

        [DisplayString("A8ActΣ"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float A8ActSum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8ActSum = value;
            }
        }

        public int A8ActRow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8ActRow = value;
            }
        }

        /// <summary>
        /// Filled from summaryData.Exp8 and has the same getter pattern as the A8Act group.
        /// </summary>
        [DisplayString("A8ExpX"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float A8ExpX
        {
            get { return _a8ExpX; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8ExpX = value;
            }
        }

        [DisplayString("A8ExpY"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float A8ExpY
        {
            get { return _a8ExpY; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8ExpY = value;
            }
        }

        [DisplayString("A8ExpZ"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float A8ExpZ
        {
            get { return _a8ExpZ; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8ExpZ = value;
            }
        }

        [DisplayString("A8ExpΣ"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float A8ExpSum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8ExpSum = value;
            }
        }

        public int A8ExpRow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _a8ExpRow = value;
            }
        }

        /// <summary>
        /// Labelled "PE" for both modes and filled from the single summaryData.PE value.
        /// </summary>
        [DisplayString("PE"), DisplayableMetric(OperatingMode.HandArm, OperatingMode.WholeBody)]
        public float PE_Sum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _peSum = value;
            }
        }

        /// <summary>
        /// Readable, but it carries no display attributes.
        /// </summary>
        public float WholeBodyA8
        {
            get { return _wholeBodyA8; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _wholeBodyA8 = value;
            }
        }

        /// <summary>
        /// Write-only crest factor values with no Row member and no display attributes.
        /// </summary>
        public float OvCFmpX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovCFmpX = value;
            }
        }

        public float OvCFmpY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovCFmpY = value;
            }
        }

        public float OvCFmpZ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovCFmpZ = value;
            }
        }

        public float OvCFmpSum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovCFmpSum = value;
            }
        }

        /// <summary>
        /// Holds the under-range count copied from NumberOfUnderRange.
        /// </summary>
        public int OverUnder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _overUnder = value;
            }
        }

        /// <summary>
        /// Per-axis counters copied from OverUnderTime. The occurrence counters below come from
        /// OverUnderOccurances.
        /// </summary>
        public int OverUnderTimeX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _overUnderTimeX = value;
            }
        }

        public int OverUnderTimeY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _overUnderTimeY = value;
            }
        }

        public int OverUnderTimeZ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _overUnderTimeZ = value;
            }
        }

        public int OverUnderOccurancesX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _overUnderOccurancesX = value;
            }
        }

        public int OverUnderOccurancesY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _overUnderOccurancesY = value;
            }
        }

        public int OverUnderOccurancesZ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _overUnderOccurancesZ = value;
            }
        }

        /// <summary>
        /// Overwritten by every SaveToStream call that has samples, so a value set here does not
        /// survive an export.
        /// </summary>
        public int RunTimeSeconds
        {
            get { return _runTimeSeconds; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _runTimeSeconds = value;
            }
        }

        /// <summary>
        /// Write-only flags persisted after the run time.
        /// </summary>
        public bool RunInterrupted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _runInterrupted = value;
            }
        }

        public bool MissingSummary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _missingSummary = value;
            }
        }

        /// <summary>
        /// Write-only id, persisted with the registration string and the time slot count.
        /// </summary>
        public int FileID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fileId = value;
            }
        }

        public string FileRegNum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fileRegNum = value;
            }
        }

        public int NumberOfTimeSlots
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _numberOfTimeSlots = value;
            }
        }

        /// <summary>
        /// Row indexes for the user, job, location and note text. They are readable, and each is
        /// independent of its text field.
        /// </summary>
        public int UserRow
        {
            get { return _userRow; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _userRow = value;
            }
        }

        public int JobDescriptionRow
        {
            get { return _jobDescriptionRow; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _jobDescriptionRow = value;
            }
        }

        public int LocationRow
        {
            get { return _locationRow; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _locationRow = value;
            }
        }

        public int NoteRow
        {
            get { return _noteRow; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _noteRow = value;
            }
        }

        /// <summary>
        /// Write-only strings persisted in this order: sensor data, measurement properties, then
        /// calibration check.
        /// </summary>
        public string SensorTedsData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sensorTedsData = value;
            }
        }

        public string MeasProps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _measProps = value;
            }
        }

        public string CalCheck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _calCheck = value;
            }
        }

        /// <summary>
        /// Readable annotation persisted whole by both archive paths.
        /// </summary>
        public MeterAnnotation OverallNote
        {
            get { return _overallNote; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _overallNote = value;
            }
        }

        /// <summary>
        /// Band flags declared late in the class but persisted straight after the overall note.
        /// </summary>
        public bool FullOba
        {
            get { return _fullOba; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fullOba = value;
            }
        }

        public bool ThirdOba
        {
            get { return _thirdOba; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _thirdOba = value;
            }
        }

        /// <summary>
        /// Write-only header strings, persisted in index order 0, 1, 2.
        /// </summary>
        public string Header0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _header0 = value;
            }
        }

        public string Header1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _header1 = value;
            }
        }

        public string Header2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _header2 = value;
            }
        }

        /// <summary>
        /// Public fields that neither Serialize overload covers.
        /// </summary>
        public List<MeterAnnotation> MeterNotesList;

        public List<MeterAnnotation> MeterOverloadsList;

        private bool _fullOba;

        private bool _thirdOba;

        private string _header0;

        private string _header1;

        private string _header2;

        private bool _storeRawData;

        private int _baudRate;

        private double _calLevel;

        private bool _historyValue;

        private bool _printHistory;

        private CalCheckRecord _calCheckBefore;

        private CalCheckRecord _calCheckAfter;

        private bool _isModified;

        private bool _isReadOnlyFile;

        /// <summary>
        /// Not included in either Serialize overload.
        /// </summary>
        private IMetaDataRecord _metaRec;

        private long _lastModifiedTime;

        /// <summary>
        /// Static table keyed first by OperatingMode, then by a metric name, and mapping to a
        /// function that reads a float from an ILDRecord.
        /// </summary>
        private static readonly Dictionary<OperatingMode, Dictionary<string, Func<ILDRecord, float>>> _metricLookup;

        /// <summary>
        /// Getter-only auto-property; no code in this class assigns it.
        /// </summary>
        public long FileSize { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Write-only flag persisted after the headers.
        /// </summary>
        public bool StoreRawData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _storeRawData = value;
            }
        }

        /// <summary>
        /// Readable int persisted before the calibration level.
        /// </summary>
        public int BaudRate
        {
            get { return _baudRate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _baudRate = value;
            }
        }

        public double CalLevel
        {
            get { return _calLevel; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _calLevel = value;
            }
        }

        public bool HistoryValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _historyValue = value;
            }
        }

        public bool PrintHistory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _printHistory = value;
            }
        }

        /// <summary>
        /// Write-only calibration records. Only the IArchive overload lists them.
        /// </summary>
        public CalCheckRecord CalCheckBefore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _calCheckBefore = value;
            }
        }

        public CalCheckRecord CalCheckAfter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _calCheckAfter = value;
            }
        }

        /// <summary>
        /// Getter-only auto-properties. This class assigns neither the type nor the level.
        /// </summary>
        public string Metric1Type { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public float Metric1Level { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public bool IsModified
        {
            get { return _isModified; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isModified = value;
            }
        }

        public bool IsReadOnlyFile
        {
            get { return _isReadOnlyFile; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isReadOnlyFile = value;
            }
        }

        /// <summary>
        /// Readable reference that neither Serialize overload persists.
        /// </summary>
        public IMetaDataRecord MetaRec
        {
            get { return _metaRec; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _metaRec = value;
            }
        }

        /// <summary>
        /// Getter-only uint values, separate from MeasStartTime and RunTimeSeconds.
        /// </summary>
        public uint StartTime { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public uint RunTime { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public int NumEvents { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public int NumOverloads { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Write-only long, persisted last by both archive paths.
        /// </summary>
        public long LastModifiedTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _lastModifiedTime = value;
            }
        }

        /// <summary>
        /// Getter-only static auto-property with its own storage, separate from the _metricLookup
        /// field.
        /// </summary>
        public static Dictionary<OperatingMode, Dictionary<string, Func<ILDRecord, float>>>
            MetricLookup { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The body is empty, so every field declared here starts at its default. The lists are
        /// null, which makes SaveToStream return early until samples are assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HvmRecord()
        {
        }

        /// <summary>
        /// An explicit static constructor, even an empty one, makes the runtime run type
        /// initialization on the type's first use rather than at a time of its own choosing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static HvmRecord()
        {
        }
    }
}
