namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class BleAdvDataEventArgs
    {
        public BleAdvDataEventArgs(LDBleAdvData advData)
        {
            this.advData = advData;
            id = advData?.SerialNumber;
        }
    }
}
