namespace BrireTo.SDK.VelveDor.ViewModels
{
    /// <summary>Texts the view models compare with and show.</summary>
    public static class Strs
    {
        public const string NotSet = "Not set";
        public const string MeterDataFolder = "MeterData";
        public const string Project = "Project";
        public const string AZMeters = "Meters";
        public const string ZippedReadingsKey = "ZippedReadings";
        public const string FileNameNotSet = "File name not set";
    }
}
