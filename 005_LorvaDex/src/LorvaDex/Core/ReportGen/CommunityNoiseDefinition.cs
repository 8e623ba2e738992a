/*
 * Exposes community-noise values from the record given to the constructor. Each property reads the
 * stored record's Results field written on its right when accessed, and nothing is computed or
 * cached.
 */
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core.ReportGen {
    /// <summary>
    /// GIDS_METRIC_COMMUNITY_NOISE
    /// </summary>
    public class CommunityNoiseDefinition {
        public CommunityNoiseDefinition(Legacy.SlmRecord record) {
            model = record;
        }

        public double LDN => model.Results.LDnNight;
        public double LDNDay => model.Results.T_LdnDay;
        public double LDNDEve => model.Results.T_LdnNight;
        public double LDEN => model.Results.LdenNight;
        public double LDENDay => model.Results.T_LdenDay;
        public double LDENEve => model.Results.T_LdenEve;
        public double LDENNight => model.Results.T_LdenNight;

        #region Has a
        Legacy.SlmRecord model;
        #endregion Has a
    }
}
