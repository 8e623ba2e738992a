using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>The persistence managers the program registers for the SDK to use.</summary>
    public static class PersistenceManagerProvider
    {
        /// <summary>The manager that keeps only settings; null until the program registers one.</summary>
        public static IPersistenceManager SettingsOnly { get; set; }
    }
}
