namespace DrariTec
{
    /// <summary>
    /// The notifications of the main page's view model that the page follows.
    /// </summary>
    public static class MainPageConstants
    {
        /// <summary>The app's list of meters changed.</summary>
        public const string PropertyMetersList = "MetersList";
    }
}
