namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Different connection aggregation types
    /// </summary>
    public enum ConnectionAggregationType
    {
        /// <summary>
        /// Found a connection
        /// </summary>
        FoundConnection,

        /// <summary>
        /// Lost a connection
        /// </summary>
        LostConnection,

        /// <summary>
        /// Continuously declared connection
        /// </summary>
        ChangeConnection,

        /// <summary>
        /// No aggregation change
        /// </summary>
        NULL
    }; // End enum ConnectionAggregationType
}
