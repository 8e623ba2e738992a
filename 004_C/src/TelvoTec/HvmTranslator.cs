/*
 * Reads an HVM data file into records for both meter models. ReadRecords checks the header against
 * the machine name given by the subclass, then deserializes the stated number of records through
 * an MfcArchive on the same stream. For each record it fills the overall metrics from the summary,
 * calls the OnRecordRead hook and logs the record's position in FileInfo. Reading stops at the
 * first record that runs past the end of the stream. If merging is requested, MergeRecords may
 * replace the list before the records reach Records.
 */
using BrireTo.SDK.LorvaDex.Helper;
using LDStrings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex;
using BrireTo.SDK.TelvoTec.Base;
using BrireTo.SDK.TelvoTec.Interface;

namespace BrireTo.SDK.TelvoTec
{
    public class HvmTranslator : TranslatorBase, IHvmTranslator
    {
        private readonly float _meterMinFloatValue;
        private readonly float _meterMaxFloatValue;

        protected readonly int SetupSize;
        protected readonly int RunTimeSize;
        protected readonly int FileNameLengthInBytes;
        protected readonly int FileNameIndex;
        protected readonly int LastSectionLength;
        protected readonly int RecordLength;
        protected readonly int RunTimeOffset;
        protected readonly int MaxDataSectionSize;
        protected readonly int BytesPerSample;
        protected readonly int FileRegisterOffset;

        protected string MachineName;
        protected DateTime prevRecEndTime;
        protected int FileVersionOffset = 16;

        public float MeterMinFloatValue
        {
            get { return _meterMinFloatValue; }
        }

        public float MeterMaxFloatValue
        {
            get { return _meterMaxFloatValue; }
        }

        protected HvmTranslator(string machineName, string tabName) : base(tabName)
        {
            MachineName = machineName;
        }

        /// <summary>
        /// An HVM data file: the machine name (NUL padded to the file version offset), the file version,
        /// the record count, then the records as the meter archives them.
        /// </summary>
        protected override void ReadRecords(Stream file, bool propsOnly, bool autoMerge, bool overallOnly)
        {
            // The reader and the archive share this stream, so file.Position after each Serialize
            // marks a record boundary.
            var reader = new BinaryReader(file);
            // The name fills the first FileVersionOffset bytes, and the trailing NULs are trimmed
            // before it is compared with MachineName.
            var name = Encoding.ASCII.GetString(reader.ReadBytes(FileVersionOffset)).TrimEnd('\0');
            // The 8 bytes required are the two Int32s read next. A wrong name or a shorter file
            // throws before FileInfo is touched.
            if (name != MachineName || file.Length - file.Position < 8)
                throw new FormatException($"Not an {MachineName} data file");
            reader.ReadInt32(); // file version
            // A count of zero or below skips the loop and yields no records.
            int count = reader.ReadInt32();

            // With the default offset of 16 and the two Int32s, DataStart is 24.
            var info = new DataFileInfo { DataStart = file.Position, RecordList = new List<IDataRecordInfo>() };
            // FileInfo is assigned before any record is read, so a read that stops early still
            // exposes the records logged so far and the bad count.
            FileInfo = info;
            var archive = new MfcArchive(file, ArchiveOp.Load);
            var records = new List<HvmRecord>();
            for (int i = 0; i < count; i++)
            {
                // The start is taken before Serialize, so EndPos minus StartPos is the number of
                // bytes this record used.
                long start = file.Position;
                var rec = new HvmRecord();
                try
                {
                    rec.Serialize(archive);
                }
                catch (EndOfStreamException)
                {
                    // The failing record and every record after it count as bad: with count 5 and
                    // a failure at i = 3, BadRecordCount is 2. The partial record is not added.
                    info.BadRecordCount = count - i;
                    break;
                }
                // The metrics must be filled before the hook, because the HVM100 OnRecordRead
                // compares the peaks and RMS values set here.
                FillOverallMetrics(rec);
                OnRecordRead(rec);
                info.RecordList.Add(new DataRecordInfo(rec) { Index = i, StartPos = start, EndPos = file.Position, Length = (int)(file.Position - start) });
                records.Add(rec);
                // Integer arithmetic: with count 3 the reports are 33, 66 and 100, so a complete
                // read ends at 100.
                ReportProgress((i + 1) * 100 / count);
            }

            // A single record is never merged, and the base MergeRecords returns the list
            // unchanged.
            if (autoMerge && records.Count > 1)
                records = MergeRecords(records);
            foreach (var rec in records)
                Records.Add(rec);
        }

        // The overall metrics of a record as its summary holds them.
        private static void FillOverallMetrics(HvmRecord rec)
        {
            var m = rec.MetricsOverall;
            m.PeakX = rec.OvAmpX; m.PeakY = rec.OvAmpY; m.PeakZ = rec.OvAmpZ;
            // The summary holds only one start time, so all three peak times are set to the
            // measurement start.
            m.PeakXTime = m.PeakYTime = m.PeakZTime = rec.MeasStartTime;
            m.GRMSx = rec.OvAeqX; m.GRMSy = rec.OvAeqY; m.GRMSz = rec.OvAeqZ;
            m.GRMSWholeBody = rec.OvAeqSum;
            m.VDVx = rec.OvVdvX; m.VDVy = rec.OvVdvY; m.VDVz = rec.OvVdvZ;
            m.DayA8 = rec.A8Sum;
            m.EqA8WholeBody = rec.WholeBodyA8;
        }

        /// <summary>
        /// Runs once for each record, after its overall metrics are filled and before its position
        /// is logged.
        /// </summary>
        protected virtual void OnRecordRead(HvmRecord rec)
        {
        }

        /// <summary>
        /// The returned list replaces the records read, so a subclass can shrink it, as HVM100 does
        /// to one record.
        /// </summary>
        protected virtual List<HvmRecord> MergeRecords(List<HvmRecord> records) => records;

        /// <summary>
        /// Reports pass straight to OnTranslateProgress unless a subclass throttles them, as HVM200
        /// does.
        /// </summary>
        protected virtual void ReportProgress(int percent) => OnTranslateProgress(percent);
    }
}
