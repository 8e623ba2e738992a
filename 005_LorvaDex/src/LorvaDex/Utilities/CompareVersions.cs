namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    ///     Contains version number comparison methods.
    /// </summary>
    public static class CompareVersions
    {
        /// <summary>
        /// Return value of FirmwareVersionGreaterOrLess
        /// </summary>
        public enum VerCompare
        {
            /// <summary>
            /// Values are implicitly numbered 0 to 3, so reordering members renumbers them.
            /// </summary>
            Less,
            Same,
            Greater,
            Invalid
        };
    } // End class CompareVersions
}
