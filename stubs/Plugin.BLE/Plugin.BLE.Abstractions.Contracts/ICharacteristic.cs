// Stand-in for Plugin.BLE.Abstractions.Contracts.ICharacteristic: a characteristic of a device's service.
using System.Threading.Tasks;

namespace Plugin.BLE.Abstractions.Contracts
{
    public interface ICharacteristic
    {
        string Uuid { get; }

        byte[] Value { get; }

        Task<bool> WriteAsync(byte[] data);

        Task StartUpdatesAsync();

        Task StopUpdatesAsync();
    }
}
