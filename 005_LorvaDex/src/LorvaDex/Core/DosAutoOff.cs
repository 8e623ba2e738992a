namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Defines the possible DOS auto off timings.
    /// </summary>
    public enum DosAutoOff_t
    {
        /// <summary>
        /// AUTO_OFF_NEVER is zero, so a default value selects it.
        /// </summary>
        AUTO_OFF_NEVER,
        AUTO_OFF_5MIN,
        AUTO_OFF_10MIN,
        AUTO_OFF_30MIN,
        AUTO_OFF_60MIN
    }
}
