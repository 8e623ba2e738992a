/*
 * Exposes overload and OBA counts and durations from the record's MeterKeyResults when accessed.
 * HasOBA is true only for a positive OBACount.
 */
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core.ReportGen {
    /// <summary>
    /// GIDS_METRIC_OVERLOADS
    /// </summary>
    public class OverloadsDefinition {
        public OverloadsDefinition(Legacy.SlmRecord record) {
            model = record;
        }
        public int Count => model.MeterKeyResults.OverloadCount;
        public double Duration => model.MeterKeyResults.OverloadDuration;
        public int OBACount => model.MeterKeyResults.OBACount;
        public double OBADuration => model.MeterKeyResults.OBADuration;

        public bool HasOBA => OBACount > 0;

        #region Has a
        Legacy.SlmRecord model;
        #endregion Has a
    }
}
