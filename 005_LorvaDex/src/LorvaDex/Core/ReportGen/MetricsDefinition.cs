/*
 * Exposes overall metrics from a record. The Results values are read on every access. The RMS and
 * peak level series are fetched from ResultData once in the constructor and back the peak, max and
 * min properties.
 */
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core.ReportGen {
    /// <summary>
    /// GIDS_METRIC_OVERALL == IDS_TABLE_BACKGROUND_METRICS == Metrics
    /// </summary>
    public class MetricsDefinition {
        public MetricsDefinition(Legacy.SlmRecord record) {
            model = record;

            rms = model.ResultData.RmsSeries;
            peak = model.ResultData.PeakSeries;
        }
        /// <summary>
        /// Leq and LAeq return the same Results field.
        /// </summary>
        public double Leq => model.Results.LAeq;
        public double LAeq => model.Results.LAeq;
        public double LCeq => model.Results.LCeq;
        public double LAIeq => model.Results.LAIeq;
        public double LAE => model.Results.LAE;
        public double SEA => model.Results.SEA;
        public double EA => model.Results.EA;
        public double EA8 => model.Results.EA8;
        public double EA40 => model.Results.EA40;
        public double LAFTM5 => model.Results.LAFTM5;

        public double Lpeak => peak.PeakLevel;
        /// <summary>
        /// The max and min time properties return series indexes converted to double.
        /// </summary>
        public double LpeakmaxTime => peak.MaxIndex;

        public double LASmax => rms.MaxLevel;
        public double LASmaxTime => rms.MaxIndex;

        public double LASmin => rms.MinLevel;
        public double LASminTime => rms.MinIndex;
        /// <summary>
        /// A Leq of 72.5 gives "72.5 dB", formatted with the current culture.
        /// </summary>
        public string LeqLbl => $"{Leq} dB";
        /// <summary>
        /// Formats Lpeak with an SPL prefix; an Lpeak of 110 gives "SPL 110 dB".
        /// </summary>
        public string SPLLbl => $"SPL {Lpeak} dB";
        public string PeakLbl => $"Peak {Lpeak} dB";

        #region Has a
        Legacy.SlmRecord model;
        private Legacy.LevelTs_t rms;
        private Legacy.LevelTs_t peak;
        #endregion Has a
    }
}
