namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Defines the DOSE DUE exchange rates selectable from the menus.
    /// </summary>
    public enum ExchangeRateId_t
    {
        /// <summary>
        /// The value is a position, not a dB figure: 3dB is 0 and 6dB is 3.
        /// </summary>
        dose_ex_rate_3dB,
        dose_ex_rate_4dB,
        dose_ex_rate_5dB,
        dose_ex_rate_6dB
    }
}
