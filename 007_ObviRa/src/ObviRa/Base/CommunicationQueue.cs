namespace BrireTo.SDK.ObviRa.Base
{
    /// <summary>How many commands the meter reports waiting in its own command queue.</summary>
    public class CommunicationQueue
    {
        int _enqueuedCount;

        public void UpdateEnqueuedCount(int count) => _enqueuedCount = count;
    }
}
