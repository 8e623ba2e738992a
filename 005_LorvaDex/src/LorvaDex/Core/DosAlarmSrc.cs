namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Defines the possible DOS alarm sources.
    /// </summary>
    public enum DosAlarmSrc_t
    {
        /// <summary>
        /// Values run 0 to 9 in declared order; inserting a source renumbers all later ones.
        /// </summary>
        ALARM_SRC_PROJ_DOSE,
        ALARM_SRC_DOSE,
        ALARM_SRC_PROJ_TWA,
        ALARM_SRC_TWA,
        ALARM_SRC_PROJ_LEPD,
        ALARM_SRC_LEPD,
        ALARM_SRC_LAEQ,
        ALARM_SRC_LAVG,
        ALARM_SRC_LCPEAK,
        ALARM_SRC_LZPEAK
    }
}
