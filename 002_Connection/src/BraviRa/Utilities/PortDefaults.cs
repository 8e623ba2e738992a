namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>The ports a meter type answers on by default.</summary>
    public struct PortDefaults
    {
        public ushort NonSecure;
        public ushort Secure;
    }

    /// <summary>What is known of a device's connection: whether it was connected and whether it is busy.</summary>
    public class DeviceInformation
    {
        public int Id { get; set; }
        public bool WasConnected { get; set; }
        public bool IsBusy { get; set; }
    }
}
