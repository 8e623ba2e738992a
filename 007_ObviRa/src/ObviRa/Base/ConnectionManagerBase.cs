namespace BrireTo.SDK.ObviRa.Base
{
    public enum DeviceTypes
    {
        SLM,
        HVM,
        Dosimeter
    }

    /// <summary>The kind of meter the program is working with.</summary>
    public class ConnectionManagerBase
    {
        public static ConnectionManagerBase Instance { get; } = new ConnectionManagerBase();

        public DeviceTypes DeviceType { get; set; }
    }
}
