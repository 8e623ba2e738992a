namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Defines the available Time History periods.
    /// </summary>
    public enum DosTimeHistPeriod_t
    {
        /// <summary>
        /// Values 0 to 4 follow declared order, not the number of seconds.
        /// </summary>
        DTH_PERIOD_1S,
        DTH_PERIOD_5S,
        DTH_PERIOD_15S,
        DTH_PERIOD_30S,
        DTH_PERIOD_60S
    }
}
