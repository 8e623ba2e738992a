namespace BrireTo.SDK.ObviRa.Base
{
    /// <summary>How many commands the meter reports waiting in its own command queue.</summary>
    public class CommunicationQueue
    {
        public int EnqueuedCount { get; private set; }

        public void UpdateEnqueuedCount(int count) => EnqueuedCount = count;
    }
}
