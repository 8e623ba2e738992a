namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Defines available DOSE dosimetry modes.
    /// </summary>
    public enum DoseMode_t
    {
        /// <summary>
        /// Values match DoseMode, so a plain cast converts between the two.
        /// </summary>
        DOSE_MODE_DOSE,
        DOSE_MODE_ISO
    }
}
