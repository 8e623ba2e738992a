namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>Where a meter's view stands in its communication with the meter.</summary>
    public enum CommunicationState
    {
        Inactive,
        Checking,
        Activating,
        Active,
        Refreshing,
        Updating
    }
}
