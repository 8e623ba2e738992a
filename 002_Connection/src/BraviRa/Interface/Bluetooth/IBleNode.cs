/*
 * Contract for one BLE device: connect, disconnect, send bytes, report data through Receive, and
 * expose its latest advertisement, connection state and Id.
 */
namespace BrireTo.SDK.BraviRa.Interface.Bluetooth
{
    using BrireTo.SDK.LorvaDex.Utilities;
    using System;
    using System.Threading.Tasks;

    public interface IBleNode
    {
        LDBleAdvData CurrentAdvertsingData { get; set; }
        Task Connect();
        void Disconnect();
        event EventHandler<BleDataIdEventArgs> Receive;
        bool Connected { get; }
        string Id { get; }
        Task Send(byte[] data);
    }
}
