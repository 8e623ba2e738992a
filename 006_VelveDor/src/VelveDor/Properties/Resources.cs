/*
 * Holds fixed English texts as compile-time constants, with no resource lookup and no culture
 * handling.
 */
namespace BrireTo.SDK.VelveDor.Properties
{
    /// <summary>The texts of the settings push dialog.</summary>
    internal static class Resources
    {
        public const string SelectSettingsFile = "Select a settings file";
        public const string Ready = "Ready";
        public const string ConnectingToMeter = "Connecting to meter";
        public const string Cancel = "Cancel";
        public const string Close = "Close";
        public const string Settings = "Settings";
        /// <summary>
        /// PushSuccess and PushFail each take one format item; string.Format(PushFail, "a.json")
        /// yields "Failed to push a.json".
        /// </summary>
        public const string PushSuccess = "Pushed {0}";
        public const string PushFail = "Failed to push {0}";
    }
}
