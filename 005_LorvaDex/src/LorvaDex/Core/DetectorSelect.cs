namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Defines the possible detector characteristics.
    /// </summary>
    public enum DetectorSelect_t
    {
        /// <summary>
        /// Values run from DETECTOR_IMPL at 0 in declared order; inserting a member renumbers the
        /// settings structs that use this type.
        /// </summary>
        DETECTOR_IMPL,
        DETECTOR_FAST,
        DETECTOR_SLOW,
        DETECTOR_LINEAR
    }
}
