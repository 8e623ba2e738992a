namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Defines the available Spartan date styles.
    /// </summary>
    public enum DateFormatSpartan_t
    {
        /// <summary>
        /// Year/Month/Day
        /// </summary>
        YYYYMMDD,
        /// <summary>
        /// Day/Month/Year
        /// </summary>
        DDMMYYYY
    }
}
