namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>What a message sent through the messenger carries.</summary>
    public class MessagePayload
    {
        public MessagePayload(object payload)
        {
            Payload = payload;
        }

        public object Payload { get; }
    }
}
