namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Display Scale - Font size scaling factor.
    /// </summary>
    public enum DisplayScaleFactor
    {
        /// <summary>
        /// SF100 is zero, so an unset value selects the first scale.
        /// </summary>
        SF100,
        SF125,
        SF150,
    }
}
