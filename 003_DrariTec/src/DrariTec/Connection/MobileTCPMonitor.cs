using BrireTo.SDK.BraviRa.Monitors;

namespace DrariTec.Connection
{
    public class MobileTCPMonitor : TcpMonitor
    {
        protected override async void UpdateTcpList()
        {
            // Update TCP list
            this.discoveredTcpDevices.Clear();
        }
    }
}
