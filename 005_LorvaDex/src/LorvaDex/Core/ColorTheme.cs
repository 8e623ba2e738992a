namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// UI Designators
    /// </summary>
    public enum ColorTheme
    {
        /// <summary>
        /// Designates dark mode.
        /// </summary>
        Dark = 0,
        /// <summary>
        /// Designates light mode.
        /// </summary>
        Light = 5
    }
}
