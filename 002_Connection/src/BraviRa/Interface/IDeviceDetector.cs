namespace BrireTo.SDK.BraviRa.Interface
{
    using System;


    /// <summary>
    /// Interface that defines the outline of a connected device detection service
    /// </summary>
    public interface IDeviceDetector : IDisposable
    {

        /// <summary>
        /// This is read-only to callers, so only the detector itself changes whether it is active.
        /// </summary>
        bool Active { get; }

        /// <summary>
        /// This names the connection type this detector reports on.
        /// </summary>
        LorvaDex.Legacy.ConnectionType ConnectionType { get; }

        /// <summary>
        /// Attached and Detached share DeviceDetectionEventArgs, so one handler method can serve
        /// both.
        /// </summary>
        event EventHandler<LorvaDex.Utilities.DeviceDetectionEventArgs> Attached;


        event EventHandler<LorvaDex.Utilities.DeviceDetectionEventArgs> Detached;

        /// <summary>
        /// Initialize the detection method. Must be ready to start after this call returns 
        /// and must not block.
        /// </summary>
        void Initialize();

        /// <summary>
        ///Start the device detection service. Methods with just the Controller Interface       
        /// should not use this method and may remain empty  
        /// </summary>
        void Start();

        /// <summary>
        /// Stop the device detection service. Methods with just the Controller Interface
        /// should not use this method and may remain empty
        /// </summary>
        void Stop();

        /// <summary>
        /// Force the event handlers to refresh their state with their observers 
        /// </summary>
        void Refresh();
    }
}
