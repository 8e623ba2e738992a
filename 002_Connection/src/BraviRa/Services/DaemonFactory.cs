using System;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.BraviRa.Services
{
    public class DaemonFactory : IDaemonFactory
    {
        #region PRIVATE VARS
        private IJobManager _jobManager;
        private IPortProvider _portProvider;
        #endregion

        #region CONSTRUCTORS
        /// <summary>Creates a daemon factory that uses the given port provider and job manager
        /// </summary>
        /// <param name="portProvider">Provides the ports for the daemons</param>
        /// <param name="jobManager">Keeps track of the daemon jobs</param>
        /// <exception cref="ArgumentNullException">Thrown if either argument is null</exception>
        public DaemonFactory(IPortProvider portProvider, IJobManager jobManager)
        {
            _jobManager = jobManager ?? throw new ArgumentNullException();
            _portProvider = portProvider ?? throw new ArgumentNullException();
        }
        #endregion

        /// <summary>The host the daemons serve on</summary>
        public static string DaemonHost { get; set; } = "127.0.0.1";

        /// <summary>The daemon program (Daemons/{name}/{name}.exe)</summary>
        public static string EndPointDaemon { get; set; } = "LDDaemon";

        #region PUBLIC METHODS
        public async Task<IDaemonConnection> GetFixedPortDaemonConnection(ushort serverPort, bool isDebug, bool showHLD)
        {
            var daemon = new DaemonConnection(new ConnectionParams
            {
                ConnectionType = ConnectionType.LOCAL, DeviceType = DeviceType.SoundLevelMeter, MeterType = MeterType.Unknown,
                Host = DaemonHost, Port = serverPort, TcpHost = DaemonHost, TcpPort = serverPort, Protocol = "http",
                SerialNumber = string.Empty, EndPointDaemon = EndPointDaemon,
            }, isDebug, showHLD) { UsbDeviceId = serverPort };
            await daemon.ConnectAsync();
            return daemon;
        }

        public void ReturnPort(ushort port)
        {
            _portProvider.ReturnPort(port);
        }
        #endregion
    }
}
