namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// What the SDK logs
    /// </summary>
    public static class SDKLogging
    {
        public static LorvaDex.Utilities.LogType Logging { get; set; }
    }
}
