/*
 * Stores the record but exposes only LNLbl, which always returns the fixed text "LNLbl".
 */
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core.ReportGen {
    /// <summary>
    /// GIDS_METRIC_NDURE == Statistics
    /// </summary>
    public class StatisticsDefinition {
        public StatisticsDefinition(Legacy.SlmRecord record) {
            model = record;
        }
        public string LNLbl => "LNLbl";
        #region Has a
        Legacy.SlmRecord model;
        #endregion Has a
    }
}
