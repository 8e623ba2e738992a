using System;
using System.Threading.Tasks;

using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Interface.Bluetooth;

namespace BrireTo.SDK.BraviRa.Interface
{
    public interface IMonitor : IDisposable
    {
        void StartMonitoring();
        /// <summary>
        /// Stopping is awaitable while starting is not.
        /// </summary>
        Task StopMonitoring();
        event EventHandler<ConnectionEventArgs> DeviceFound;
        /// <summary>
        /// DeviceLost is asynchronous, unlike DeviceFound, so the raiser can await the handlers for
        /// a lost device.
        /// </summary>
        event AsyncEventHandler<ConnectionEventArgs> DeviceLost;

        /// <summary>
        /// Force the event handlers to refresh their state with their observers 
        /// </summary>
        void Refresh();

        LogType Logging { get; }

        LorvaDex.Legacy.ConnectionType ConnectionType { get; }
    }
}
