/*
 * Holds the descriptive and timing fields of a metric summary for a report, built around one
 * SlmRecord. The constructor pulls the pre- and post-calibration data from that record into
 * fields, and the calibration properties derive from those fields instead of being set by callers.
 */
using System;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core.ReportGen {
    /// <summary>
    /// GIDS_METRIC_SUMMARY
    /// </summary>
    public class SummaryDefinition {
        public SummaryDefinition(Legacy.SlmRecord record) {
            model = record;
            // PreCalTime, PostCalTime and CalDeviation read only these two fields, so both are
            // filled here.
            model.GetPreCalData(out _preCal);
            model.GetPostCalData(out _postCal);
        }
        public string MeterFileName { set; get; }
        public string PCFileName { set; get; }

        public string Model { set; get; }
        public string SerialNumber {
            set;
            get;
        }
        public string Firmware { set; get; }
        public string Software { set; get; }
        public string User { set; get; }
        public string Description { set; get; }
        public string Location { set; get; }
        public string Note { set; get; }

        public double StartTime { set; get; }
        public float Duration { get; }
        public double EndTime { set; get; }
        public double RunTime { set; get; }
        public double PauseTime { set; get; }

        public double PreCalTime => _preCal.CalibrationDate;
        public double PostCalTime => _postCal.CalibrationDate;

        /// <summary>
        /// Absolute difference, so drift either way is positive: pre level 94.0 and post level 93.8
        /// give about 0.2.
        /// </summary>
        public double CalDeviation => Math.Abs(_postCal.CalibrationLevel - _preCal.CalibrationLevel);
        #region Has a
        Legacy.SlmRecord model;
        Legacy.Calibration _preCal;
        Legacy.Calibration _postCal;
        private string _summaryText;
        #endregion Has a
    }
}
