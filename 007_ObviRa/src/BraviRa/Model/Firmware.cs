namespace BrireTo.SDK.BraviRa.Model
{
    /// <summary>
    /// Names found in a meter's firmware package.
    /// </summary>
    public static class Firmware
    {
        /// <summary>
        /// The branch a firmware package's uarg file names when the package is meant for the meter.
        /// </summary>
        public const string EPSR_BRANCH_NAME = "EPSR";
    }
}
