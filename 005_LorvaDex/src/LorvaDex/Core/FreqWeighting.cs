namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Defines the possible frequency weighting for SLM
    /// </summary>
    public enum FreqWeighting_t
    {
        /// <summary>
        /// FREQWT_A is zero, so a zeroed field of this type selects A weighting.
        /// </summary>
        FREQWT_A,
        FREQWT_C,
        FREQWT_Z
    }
}
