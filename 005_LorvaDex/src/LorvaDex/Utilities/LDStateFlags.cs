namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Providers a flag for various application states.
    /// </summary>
    public static class LDStateFlags
    {
        /// <summary>
        /// Static, so one value is shared process-wide; it starts false until set.
        /// </summary>
        static bool upgradeState = false;
        /// <summary>
        /// This is an app state flag that indicates if a meter is upgrading. If it is set, disc's and connections will be re-dispatched.
        /// </summary>
        public static bool IsAnyMeterUpgrading { set => upgradeState = value; }
    }
}
