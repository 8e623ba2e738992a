namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>A command for a meter: the interface it goes to, and its text.</summary>
    public class MeterCommand
    {
        public MeterCommand(string key, string payload)
        {
            Key = key;
            Payload = payload;
        }

        public string Key { get; }
        public string Payload { get; }
    }

    public class PayloadCommand
    {
        public string PayloadCmd { get; set; }
    }
}
