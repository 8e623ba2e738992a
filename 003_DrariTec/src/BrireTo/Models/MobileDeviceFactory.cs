using BrireTo.SDK.ObviRa.Models;

namespace BrireTo.Models
{
    /// <summary>
    /// The factory of the mobile devices the app attempts, with the file transport that says where their downloaded files are indexed.
    /// </summary>
    public class MobileDeviceFactory
    {
        readonly FileTransport _transport;

        public MobileDeviceFactory(FileTransport transport)
        {
            _transport = transport;
        }
    }
}
