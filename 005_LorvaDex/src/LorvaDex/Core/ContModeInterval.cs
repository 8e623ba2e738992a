namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Defines the possible download interval possibilities for Continuous Time History avg mode.
    /// </summary>
    public enum ContModeInterval_t
    {
        /// <summary>
        /// Declared longest to shortest, so the value rises as the interval shortens: H_24 is 0 and
        /// M_1 is 11.
        /// </summary>
        H_24,
        H_12,
        H_6,
        H_4,
        H_2,
        H_1,
        M_30,
        M_15,
        M_10,
        M_5,
        M_2,
        M_1
    }
}
