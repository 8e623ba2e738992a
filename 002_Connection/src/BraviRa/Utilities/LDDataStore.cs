namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// Where the list of known meters is kept
    /// </summary>
    public enum LDDataStore
    {
        None,
        DeviceStorage,
        FilesystemUserSetting,
        FilesystemLocal,
    }
}
