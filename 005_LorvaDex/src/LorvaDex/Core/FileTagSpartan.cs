namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Defines the standard spartan file types that are defined in the Spartan Host-Instrument User Guide.
    /// </summary>
    public enum FileTagSpartan
    {
        /// <summary>
        /// Values run from Overall at 0 to Manifest at 5; inserting a member renumbers every later
        /// tag.
        /// </summary>
        Overall,            /// ID overall file
        SessionLog,         /// ID session log file
        Notes,              /// ID notes file
        TimeHistory,        /// ID time history file
        SoundRecords,       /// ID sound records file
        Manifest            /// Internal use
    }
}
