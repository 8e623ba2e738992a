namespace BrireTo.SDK.BraviRa.Model
{
    /// <summary>
    /// What a firmware package's version check gives instead of a version.
    /// </summary>
    public static class FirmwareVersion
    {
        /// <summary>The package could not be read or is not a firmware package.</summary>
        public const string VERSION_FAILURE = "VersionFailure";

        /// <summary>The package is not newer than the meter's firmware, or lacks its firmware or MD5 file.</summary>
        public const string VERSION_OLDER = "VersionOlder";
    }
}
