/*
 * Contract for a BLE adapter: it starts and stops scanning, raises events for received data,
 * advertisements and devices found or lost, sends bytes to a device by id, and includes a device
 * by key. BleAdapterBase implements it.
 */
namespace BrireTo.SDK.BraviRa.Interface.Bluetooth
{
    using System;
    using System.Threading.Tasks;

    public interface IBleAdapter : IDisposable
    {
        Task StartScanning();
        void StopScanning();

        event EventHandler<LorvaDex.Utilities.BleDataIdEventArgs> Receive;

        event EventHandler<LorvaDex.Utilities.BleAdvDataEventArgs> AdvertiseUpdate;
        event EventHandler<LorvaDex.Utilities.BleAdvDataEventArgs> DeviceFound;
        event EventHandler<LorvaDex.Utilities.DeviceDetectionEventArgs> DeviceLost;


        void Send(string id, byte[] data);

        void Include(string key);
    }
}
