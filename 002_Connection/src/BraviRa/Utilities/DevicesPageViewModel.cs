namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// Message tokens of the devices page
    /// </summary>
    public class DevicesPageViewModel
    {
        public const string FOUND_METERS = "found_meters";

        public static DevicesPageViewModel Instance { get; set; }

        public bool MeterListIsDirty { get; set; }
    }
}
