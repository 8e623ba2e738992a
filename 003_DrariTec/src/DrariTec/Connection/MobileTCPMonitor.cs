/*
 * Overrides the TCP monitor's list update so that each update only empties the device map and adds
 * no entries.
 */
using BrireTo.SDK.BraviRa.Monitors;
using BrireTo.SDK.BraviRa.Utilities;

namespace DrariTec.Connection
{
    public class MobileTCPMonitor : TcpMonitor
    {
        public MobileTCPMonitor(KnownMeterManager devMan) : base(devMan)
        {
        }

        protected override async void UpdateTcpList()
        {
            // Update TCP list
            this._deviceMap.Clear();
        }
    }
}
