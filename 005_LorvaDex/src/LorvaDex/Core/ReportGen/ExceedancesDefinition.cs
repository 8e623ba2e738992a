/*
 * Exposes exceedance levels, counts and durations for two SPL triggers and three peak triggers.
 * Every value is read from the record's StartExceedances at access time.
 */
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core.ReportGen {
    /// <summary>
    /// GIDS_METRIC_EXCEEDANCES == Exceedances
    /// </summary>
    public class ExceedancesDefinition {
        public ExceedancesDefinition(Legacy.SlmRecord record) {
            model = record;
        }
        public double SPLTrig1Lvl => model.StartExceedances.SPLTrig1Lvl;
        /// <summary>
        /// Counts come back as double, the same type as the levels and durations.
        /// </summary>
        public double SPLTrig1Count => model.StartExceedances.SPLTrig1Count;
        public double SPLTrig1Duration => model.StartExceedances.SPLTrig1Duration;
        public double SPLTrig2Lvl => model.StartExceedances.SPLTrig2Lvl;
        public double SPLTrig2Count => model.StartExceedances.SPLTrig2Count;
        public double SPLTrig2Duration => model.StartExceedances.SPLTrig2Duration;
        public double Peak1Lvl => model.StartExceedances.Peak1Lvl;
        public double Peak1Count => model.StartExceedances.Peak1Count;
        public double Peak1Duration => model.StartExceedances.Peak1Duration;
        public double Peak2Lvl => model.StartExceedances.Peak2Lvl;
        public double Peak2Count => model.StartExceedances.Peak2Count;
        public double Peak2Duration => model.StartExceedances.Peak2Duration;
        public double Peak3Lvl => model.StartExceedances.Peak3Lvl;
        public double Peak3Count => model.StartExceedances.Peak3Count;
        public double Peak3Duration => model.StartExceedances.Peak3Duration;
        /// <summary>
        /// Formats both SPL trigger levels; levels of 85 and 90 give "SPL &gt; 85, 90".
        /// Interpolation uses the current culture, so 85.5 can print as 85,5.
        /// </summary>
        public string SPLLbl => $"SPL > {SPLTrig1Lvl}, {SPLTrig2Lvl}";
        /// <summary>
        /// Formats all three peak trigger levels, for example "Peak &gt; 135, 137, 140".
        /// </summary>
        public string PeakLbl => $"Peak > {Peak1Lvl}, {Peak2Lvl}, {Peak3Lvl}";
        #region Has a
        Legacy.SlmRecord model;
        #endregion Has a
    }
}
