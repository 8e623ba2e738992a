/*
 * Translates HVM100 data files. After the base class reads each record, OnRecordRead picks the
 * dominant axis and copies its peak, VDV and RMS into the whole-body fields. When merging is
 * requested, MergeRecords folds every later record into the first and returns that one record:
 * VDVs combine by fourth-power sums, and RMS, GRMS and day A(8) by duration-weighted fourth-power
 * means. Each record's whole-body fields are therefore set before any merge reads them.
 */
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Helper;
using System;
using System.Collections.Generic;

namespace BrireTo.SDK.TelvoTec
{
    public class Hvm100Translator : HvmTranslator
    {
        public Hvm100Translator() : this(null)
        {
        }

        /// <summary>
        /// Fixes the machine name to HVM100; ReadRecords requires that name at the start of the
        /// file header.
        /// </summary>
        public Hvm100Translator(string tabName) : base("HVM100", tabName)
        {
        }

        /// <summary>
        /// Runs once for each record, right after FillOverallMetrics, so the axis peaks, RMS values
        /// and VDVs it compares are already filled.
        /// </summary>
        protected override void OnRecordRead(HvmRecord rec)
        {
            GetCrestFactorForWholeBody(rec);
        }

        // The later records' overall metrics merge into the first record's.
        protected override List<HvmRecord> MergeRecords(List<HvmRecord> records)
        {
            // records[0] accumulates everything, Duration included. Three records of 10 each leave
            // records[0] with a Duration of 30. ReadRecords calls this only with at least two
            // records, so index 0 exists.
            for (int i = 1; i < records.Count; i++)
                MergeOverallMetrics(records[i], records[0]);
            // The later records are dropped, so only the merged first record reaches Records.
            return new List<HvmRecord> { records[0] };
        }

        /// <summary>
        /// A branch runs only when one axis peak beats both others. With a tie such as PeakX 3,
        /// PeakY 3, PeakZ 1, no branch runs, and Peak, the whole-body VDV and RMS, and both crest
        /// factors keep their earlier values.
        /// </summary>
        private void GetCrestFactorForWholeBody(HvmRecord rec)
        {
            //
            // Get Crest Factor for Whole Body
            //
            if (rec.MetricsOverall.PeakX > rec.MetricsOverall.PeakY &&
            rec.MetricsOverall.PeakX > rec.MetricsOverall.PeakZ)
            {
                // X dominates here, e.g. peaks 4, 2, 1. The crest factor is PeakX over GRMSx, so 4
                // over 0.5 gives 8. This method only raises CrestFactorMaxForWholeBody, never
                // lowers it.
                rec.MetricsOverall.Peak = rec.MetricsOverall.PeakX;
                rec.MetricsOverall.PeakTime = rec.MetricsOverall.PeakXTime;
                //
                // Get VDV (vibration dose value) value for whole body
                //
                rec.MetricsOverall.VDVForWholeBody = rec.MetricsOverall.VDVx;
                //
                // Get latest RMS 
                //
                rec.MetricsOverall.RMSForWholeBody = rec.MetricsOverall.GRMSx;
                //
                // Assign Crest Factor for Whole Body
                //
                rec.MetricsOverall.CrestFactor = rec.MetricsOverall.PeakX / rec.MetricsOverall.GRMSx;
                //
                // Assign max crest factor for whole body
                //
                if (rec.MetricsOverall.CrestFactorMaxForWholeBody < rec.MetricsOverall.CrestFactor)
                    rec.MetricsOverall.CrestFactorMaxForWholeBody = rec.MetricsOverall.CrestFactor;
            }
            else if (rec.MetricsOverall.PeakY > rec.MetricsOverall.PeakX &&
                rec.MetricsOverall.PeakY > rec.MetricsOverall.PeakZ)
            {
                // The same steps run with the Y values when PeakY is strictly the largest, e.g.
                // peaks 1, 5, 2.
                rec.MetricsOverall.Peak = rec.MetricsOverall.PeakY;
                rec.MetricsOverall.PeakTime = rec.MetricsOverall.PeakYTime;
                //
                // Get VDV (vibration dose value) value for whole body
                //
                rec.MetricsOverall.VDVForWholeBody = rec.MetricsOverall.VDVy;
                //
                // Get latest RMS 
                //
                rec.MetricsOverall.RMSForWholeBody = rec.MetricsOverall.GRMSy;
                //
                // Assign Crest Factor for Whole Body
                //
                rec.MetricsOverall.CrestFactor = rec.MetricsOverall.PeakY / rec.MetricsOverall.GRMSy;
                //
                // Assign max crest factor for whole body
                //
                if (rec.MetricsOverall.CrestFactorMaxForWholeBody < rec.MetricsOverall.CrestFactor)
                    rec.MetricsOverall.CrestFactorMaxForWholeBody = rec.MetricsOverall.CrestFactor;
            }
            else if (rec.MetricsOverall.PeakZ > rec.MetricsOverall.PeakX &&
                rec.MetricsOverall.PeakZ > rec.MetricsOverall.PeakY)
            {
                // The same steps run with the Z values when PeakZ is strictly the largest, e.g.
                // peaks 1, 2, 6.
                rec.MetricsOverall.Peak = rec.MetricsOverall.PeakZ;
                rec.MetricsOverall.PeakTime = rec.MetricsOverall.PeakZTime;
                //
                // Get VDV (vibration dose value) value for whole body
                //
                rec.MetricsOverall.VDVForWholeBody = rec.MetricsOverall.VDVz;
                //
                // Get latest RMS 
                //
                rec.MetricsOverall.RMSForWholeBody = rec.MetricsOverall.GRMSz;
                //
                // Assign Crest Factor for Whole Body
                //
                rec.MetricsOverall.CrestFactor = rec.MetricsOverall.PeakZ / rec.MetricsOverall.GRMSz;
                //
                // Assign max crest factor for whole body
                //
                if (rec.MetricsOverall.CrestFactorMaxForWholeBody < rec.MetricsOverall.CrestFactor)
                    rec.MetricsOverall.CrestFactorMaxForWholeBody = rec.MetricsOverall.CrestFactor;
            }
        }

        /// <summary>
        /// Folds srcRec into destRec as one longer exposure. Axis and whole-body VDVs combine as
        /// the fourth root of the sum of fourth powers: 1.0 and 1.0 give 2^0.25 ≈ 1.19, and a zero
        /// source leaves the destination unchanged. RMS and GRMS use a duration-weighted
        /// fourth-power mean. A destination RMS of 1 over 100 and a source RMS of 2 over 300 give
        /// ((100 + 16·300) / 400)^0.25 = 12.25^0.25 ≈ 1.87. Both durations at zero leave the
        /// divisor at zero.
        /// </summary>
        private void MergeOverallMetrics(HvmRecord srcRec, HvmRecord destRec)
        {
            //
            // VDV Whole Body
            //
            destRec.MetricsOverall.VDVx = Math.Pow(Math.Pow(destRec.MetricsOverall.VDVx, 4.0) + Math.Pow(srcRec.MetricsOverall.VDVx, 4.0), 0.25).ToFloat();
            destRec.MetricsOverall.VDVy = Math.Pow(Math.Pow(destRec.MetricsOverall.VDVy, 4.0) + Math.Pow(srcRec.MetricsOverall.VDVy, 4.0), 0.25).ToFloat();
            destRec.MetricsOverall.VDVz = Math.Pow(Math.Pow(destRec.MetricsOverall.VDVz, 4.0) + Math.Pow(srcRec.MetricsOverall.VDVz, 4.0), 0.25).ToFloat();
            // This is merged before the A(8) line below, which reads it. A(8) is this VDV over 8,
            // times (summed duration / 3600)^0.25, so 16 over 3600 gives 2.
            destRec.MetricsOverall.VDVForWholeBody = Math.Pow(Math.Pow(destRec.MetricsOverall.VDVForWholeBody, 4.0) + Math.Pow(srcRec.MetricsOverall.VDVForWholeBody, 4.0), 0.25).ToFloat();

            // VDVWholeBody follows the merged axis VDV only when that axis is strictly the
            // largest. For example, 1.19, 0.8 and 0.5 pick X, while a two-way tie keeps the old
            // value.
            if (destRec.MetricsOverall.VDVx > destRec.MetricsOverall.VDVy
                && destRec.MetricsOverall.VDVx > destRec.MetricsOverall.VDVz)
            {
                destRec.MetricsOverall.VDVWholeBody = destRec.MetricsOverall.VDVx;
            }
            else if (destRec.MetricsOverall.VDVy > destRec.MetricsOverall.VDVx
                && destRec.MetricsOverall.VDVy > destRec.MetricsOverall.VDVz)
            {
                destRec.MetricsOverall.VDVWholeBody = destRec.MetricsOverall.VDVy;
            }
            else if (destRec.MetricsOverall.VDVz > destRec.MetricsOverall.VDVx &&
                destRec.MetricsOverall.VDVz > destRec.MetricsOverall.VDVy)
            {
                destRec.MetricsOverall.VDVWholeBody = destRec.MetricsOverall.VDVz;
            }
            //
            // Calculate A(8) for Whole Body
            //
            destRec.MetricsOverall.EqA8WholeBody = ((destRec.MetricsOverall.VDVForWholeBody / 8f) * Math.Pow((destRec.Duration + srcRec.Duration) / (60.0 * 60.0), 0.25)).ToFloat();
            //
            // Calculate RMS for Whole Body
            //
            destRec.MetricsOverall.RMSForWholeBody = (Math.Pow(1.0 / (destRec.Duration + srcRec.Duration)
            * ((Math.Pow(srcRec.MetricsOverall.RMSForWholeBody, 4.0) * srcRec.Duration)
            + (Math.Pow(destRec.MetricsOverall.RMSForWholeBody, 4.0) * destRec.Duration)), 1.0 / 4.0)).ToFloat();

            //
            // GRMS whole body
            //
            destRec.MetricsOverall.GRMSWholeBody = (Math.Pow(1.0 / (destRec.Duration + srcRec.Duration)
           * ((Math.Pow(srcRec.MetricsOverall.GRMSWholeBody, 4.0) * srcRec.Duration)
           + (Math.Pow(destRec.MetricsOverall.GRMSWholeBody, 4.0) * destRec.Duration)), 1.0 / 4.0)).ToFloat();
                //
                // Calculate Day A8
                //
            destRec.MetricsOverall.DayA8 = (
           Math.Pow(1.0 / 8.0 * 1.0 / (destRec.Duration + srcRec.Duration) * (
            (Math.Pow(srcRec.MetricsOverall.DayA8 * 8.0, 4.0) * srcRec.Duration)
          + (Math.Pow(destRec.MetricsOverall.DayA8 * 8.0, 4.0) * destRec.Duration)), 1.0 / 4.0)).ToFloat();
            // Duration is added only after every formula above, because they weigh the parts by
            // their separate durations; adding it earlier would count the source twice. DayA8 is
            // the fourth root of one eighth of the weighted mean of (8·DayA8)^4.
            destRec.Duration += srcRec.Duration;
        }
    }
}
