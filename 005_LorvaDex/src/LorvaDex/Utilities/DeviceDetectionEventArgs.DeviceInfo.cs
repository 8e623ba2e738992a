namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class DeviceDetectionEventArgs
    {
        /// <summary>
        /// The device as the detector reports it: "id?serial?meterType?authRequired?deviceType"
        /// </summary>
        public string DeviceInfo { get; set; }
    }
}
