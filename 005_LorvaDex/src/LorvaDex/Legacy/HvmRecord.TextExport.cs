using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public partial class HvmRecord
    {
        // The text export: one "label,value[,value...]" line per item, numbers in invariant form.

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        float Interface.ILDRecord.Leq => _ovAeqSum;
        float Interface.ILDRecord.Max => _ovAmaxSum;
        float Interface.ILDRecord.Peak => _ovAmpSum;
        float Interface.ILDRecord.SEA => float.NaN;

        private static void Line(StreamWriter output, string label, params object[] values)
        {
            output.WriteLine(string.Join(",", new[] { label }.Concat(values.Select(v =>
                v is float f ? f.ToString("0.######", Inv)
                : v is double d ? d.ToString("0.######", Inv)
                : v is DateTime t ? t.ToString("yyyy-MM-dd HH:mm:ss", Inv)
                : Convert.ToString(v, Inv)))));
        }

        private void GetOutputStreamTop(StreamWriter output)
        {
            Line(output, "Model", _model);
            Line(output, "Serial Number", _serialNumber);
            Line(output, "Firmware Version", _fwVersion);
            Line(output, "Data File", _dataFileName);
            Line(output, "User", _user);
            Line(output, "Location", _location);
            Line(output, "Job Description", _jobDescription);
            Line(output, "Note", _note);
            Line(output, "Start Time", _measStartTime);
            Line(output, "Run Time (s)", _runTimeSeconds);
        }

        private void GetOutputStreamBandData(StreamWriter output)
        {
            Line(output, "Full Octave Bands", _fullOba);
            Line(output, "Third Octave Bands", _thirdOba);
        }

        private void GetOutputStreamMiddle(StreamWriter output)
        {
            Line(output, "Mode", _mode);
            Line(output, "Interval", _intervalTime);
            Line(output, "Units", string.IsNullOrEmpty(_selectedUnitsString) ? _selectedUnits.ToString() : _selectedUnitsString);
            Line(output, "dB Reference", _dbReference);
            Line(output, "Integration", _integration);
            Line(output, "Accelerometer", _accelerometer);
            Line(output, "Axis", "X", "Y", "Z");
            Line(output, "Gain", _gainX, _gainY, _gainZ);
            Line(output, "Weighting", _weightX, _weightY, _weightZ);
            Line(output, "Sum Factor", _sumX, _sumY, _sumZ);
            Line(output, "AC/DC Out", _acDcOutX, _acDcOutY, _acDcOutZ);
            Line(output, "Sensitivity", _sensitivityX, _sensitivityY, _sensitivityZ);
            Line(output, "Exposure", _exposureReference, _exposureAction, _exposureLimit);
        }

        private void GetOutputStreamDrillData(StreamWriter output, List<H1IntervalData> samples, int start, int end)
        {
            Line(output, "Time", "RmsX", "RmsY", "RmsZ", "RmsSum", "PeakX", "PeakY", "PeakZ", "PeakSum", "OverloadX", "OverloadY", "OverloadZ");
            for (int i = start; i < end && i < samples.Count; i++)
            {
                var s = samples[i];
                Line(output, s.TimeStamp.ToString("yyyy-MM-dd HH:mm:ss", Inv), s.RmsX, s.RmsY, s.RmsZ, s.RmsSum,
                    s.PeakX, s.PeakY, s.PeakZ, s.PeakSum, s.OverloadX, s.OverloadY, s.OverloadZ);
            }
        }

        private void GetOutputStreamHistory(StreamWriter output)
        {
            var stamps = _timeStamp ?? new List<DateTime>();
            Line(output, "History", stamps.Count);
            foreach (var t in stamps)
                Line(output, "", t);
        }

        private void GetOutputStreamStats(StreamWriter output)
        {
            Line(output, "Metric", "X", "Y", "Z", "Sum", "Row");
            Line(output, "Amin", _ovAminX, _ovAminY, _ovAminZ, _ovAminSum, _ovAminRow);
            Line(output, "Amax", _ovAmaxX, _ovAmaxY, _ovAmaxZ, _ovAmaxSum, _ovAmaxRow);
            Line(output, "Amp", _ovAmpX, _ovAmpY, _ovAmpZ, _ovAmpSum, _ovAmpRow);
            Line(output, "Aeq", _ovAeqX, _ovAeqY, _ovAeqZ, _ovAeqSum, _ovAeqRow);
            Line(output, "VDV", _ovVdvX, _ovVdvY, _ovVdvZ, _ovVdvSum, _ovVdvRow);
            Line(output, "Aeqk", _aeqkX, _aeqkY, _aeqkZ, "", _aeqkRow);
            Line(output, "CF at max", _ovCFmpX, _ovCFmpY, _ovCFmpZ, _ovCFmpSum, "");
        }

        private void GetOutputStreamPostCalData(StreamWriter output)
        {
            foreach (var (label, check) in new[] { ("Cal Check Before", _calCheckBefore), ("Cal Check After", _calCheckAfter) })
            {
                if (check != null)
                    Line(output, label, check.timestamp, check.reference, check.xRms, check.yRms, check.zRms,
                        check.xResult, check.yResult, check.zResult);
            }
        }

        private void GetoutputStreamEventData(StreamWriter output)
        {
            var overloads = _overloads ?? new List<DateTime>();
            Line(output, "Overloads", overloads.Count);
            foreach (var t in overloads)
                Line(output, "", t);
            Line(output, "Under Range", _overUnder);
            Line(output, "Over/Under Time (s)", _overUnderTimeX, _overUnderTimeY, _overUnderTimeZ);
            Line(output, "Over/Under Occurrences", _overUnderOccurancesX, _overUnderOccurancesY, _overUnderOccurancesZ);
        }

        private void GetOutputSummaryDataA8(StreamWriter output, SummaryData summary)
        {
            if (summary != null)
                PopulateSummary(summary);
            Line(output, "A(1)", _a1X, _a1Y, _a1Z, _a1Sum, _a1Row);
            Line(output, "A(2)", _a2X, _a2Y, _a2Z, _a2Sum, _a2Row);
            Line(output, "A(4)", _a4X, _a4Y, _a4Z, _a4Sum, _a4Row);
            Line(output, "A(8)", _a8X, _a8Y, _a8Z, _a8Sum, _a8Row);
            Line(output, "A(8) Action", _a8ActX, _a8ActY, _a8ActZ, _a8ActSum, _a8ActRow);
            Line(output, "A(8) Exposure", _a8ExpX, _a8ExpY, _a8ExpZ, _a8ExpSum, _a8ExpRow);
            Line(output, "PE", _peSum);
            Line(output, "Whole Body A(8)", _wholeBodyA8);
        }

        private void GetOutputNotesData(StreamWriter output)
        {
            var notes = MeterNotesList ?? new List<MeterAnnotation>();
            if (_overallNote != null)
                Line(output, "Overall Note", _overallNote.originalTimeStamp, _overallNote.noteText);
            Line(output, "Notes", notes.Count);
            foreach (var n in notes)
                Line(output, "", n.originalTimeStamp, n.type, n.noteText);
        }

        private void GetoutputMetaData(StreamWriter output)
        {
            var bands = _editBands ?? new List<EditBandData>();
            Line(output, "Edit Bands", bands.Count);
            foreach (var b in bands)
                Line(output, "", b.Start, b.Width, b.EditBadType, b.Offset);
        }

        private void GetOutputEnd(StreamWriter output)
        {
            Line(output, "End");
            output.Flush();
        }
    }
}

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public partial class HvmRecord
    {
        /// <summary>The overall metrics the HVM translators read and merge.</summary>
        public HvmOverallMetrics MetricsOverall { get; } = new HvmOverallMetrics();
    }

    /// <summary>Overall metrics of an HVM record: per-axis peaks, RMS and VDV, and the whole-body values derived from them.</summary>
    public class HvmOverallMetrics
    {
        public float PeakX, PeakY, PeakZ, Peak;
        public DateTime PeakXTime, PeakYTime, PeakZTime, PeakTime;
        public float GRMSx, GRMSy, GRMSz, GRMSWholeBody, RMSForWholeBody;
        public float VDVx, VDVy, VDVz, VDVWholeBody, VDVForWholeBody;
        public float CrestFactor, CrestFactorMaxForWholeBody;
        public float EqA8WholeBody, DayA8;
    }
}
