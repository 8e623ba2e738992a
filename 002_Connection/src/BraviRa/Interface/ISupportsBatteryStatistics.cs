namespace BrireTo.SDK.BraviRa.Interface
{
    /// <summary>
    /// A meter that reports its battery's statistics.
    /// </summary>
    public interface ISupportsBatteryStatistics
    {
        void UpdateBatteryStatus();
    }
}
