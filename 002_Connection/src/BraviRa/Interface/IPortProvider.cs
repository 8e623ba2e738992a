/*
 * Leases ports: take the next free one, give one back, or check whether one is free.
 */
namespace BrireTo.SDK.BraviRa.Interface
{
    public interface IPortProvider
    {
        ushort GetNextAvailablePort();
        void ReturnPort(ushort port);
        bool IsPortAvailable(ushort port);
    }
}
