// Stand-in for Plugin.BLE.Abstractions.Contracts.IService: a service of a connected device.
namespace Plugin.BLE.Abstractions.Contracts
{
    public interface IService
    {
    }
}
