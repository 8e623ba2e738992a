namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class LDBleAdvData
    {
        /// <summary>
        /// Set when the meter advertises no configuration
        /// </summary>
        public string blank { get; set; }

        public string sn => serialNumber;

        public string longAddr => address;
    }
}
