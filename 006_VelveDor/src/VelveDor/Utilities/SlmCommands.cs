namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>
    /// The meter interfaces an SLM view model calls: the electronic serial number (its reply under the same name is
    /// [text, seconds, microseconds]), readings, settings, and the calibration file transfers (the LxT takes the beta ones).
    /// </summary>
    public static class SlmCommands
    {
        public const string Esn = "esn";
        public const string Readings = "readings";
        public const string Settings = "settings";
        public const string TXCalConfig = "txCalConfig";
        public const string RXCalConfig = "rxCalConfig";
        public const string TXCalConfigData = "txCalConfigData";
        public const string RXCalConfigData = "rxCalConfigData";
        public const string BetaTXCalConfig = "betaTxCalConfig";
        public const string BetaRXCalConfig = "betaRxCalConfig";
        public const string BetaTXCalConfigData = "betaTxCalConfigData";
        public const string BetaRXCalConfigData = "betaRxCalConfigData";
    }
}
