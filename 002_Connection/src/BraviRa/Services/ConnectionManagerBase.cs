namespace BrireTo.SDK.BraviRa.Services
{
    public enum DeviceTypes
    {
        SLM,
        HVM
    }

    /// <summary>The program's connection manager, and the kind of meter the program is working with.</summary>
    public abstract class ConnectionManagerBase
    {
        public static ConnectionManager Instance { get; } = new ConnectionManager();

        public DeviceTypes DeviceType { get; set; }
    }
}
