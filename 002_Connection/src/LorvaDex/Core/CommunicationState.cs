namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Where the program stands in talking with a meter
    /// </summary>
    public enum CommunicationState
    {
        Idle = 0,
        Checking,
        Activating,
        Active,
        Updating,
        Refreshing
    }
}
