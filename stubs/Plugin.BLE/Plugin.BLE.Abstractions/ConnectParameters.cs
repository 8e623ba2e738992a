// Stand-in for Plugin.BLE.Abstractions.ConnectParameters: how a connection to a device is made.
namespace Plugin.BLE.Abstractions
{
    public struct ConnectParameters
    {
        public ConnectParameters(bool autoConnect = false)
        {
            AutoConnect = autoConnect;
        }

        public bool AutoConnect { get; }
    }
}
