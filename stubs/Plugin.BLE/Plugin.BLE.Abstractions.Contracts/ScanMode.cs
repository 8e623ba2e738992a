// Stand-in for Plugin.BLE.Abstractions.Contracts.ScanMode: how eagerly the adapter scans.
namespace Plugin.BLE.Abstractions.Contracts
{
    public enum ScanMode
    {
        Balanced = 2
    }
}
