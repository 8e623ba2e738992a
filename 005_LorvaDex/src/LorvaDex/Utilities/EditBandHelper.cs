namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Helper for detector values manipulation
    /// </summary>
    public static class EditBandHelper
    {
        /// <summary>
        /// Spartan wants to skip over the first row of the data in the
        /// Excel spreadsheet for historical reasons
        /// </summary>
        public const int SPREADSHEET_SPARTAN_HEADER_OFFSET = 1;

        /// <summary>
        /// LxT wants to skip over the first two detector data points
        /// so that the first row of the report/chart contains no history
        /// for the 6.3 and 8.0 detectors
        /// </summary>
        public const int CHART_HVM_BEGIN_OFFSET = 2;

        /// <summary>
        /// LxT spreadsheet ends at F5000 so we need to skip over the
        /// last two detector data points
        /// </summary>
        public const int CHART_HVM_END_OFFSET = 2;

        /// <summary>
        /// LxT spreadhseet wants to skip over the first two detector
        /// data points
        /// </summary>
        public const int SPREADSHEET_HVM_BEGIN_OFFSET = 2;

        /// <summary>
        /// LxT spreadhseet ends at F5000 so we need to skip over the
        /// last two detector data points
        /// </summary>
        public const int SPREADSHEET_HVM_END_OFFSET = 2;
    } // End class EditBandHelper
}
