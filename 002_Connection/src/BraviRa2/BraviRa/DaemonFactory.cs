using System;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.LorvaDex.Factory;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.BraviRa.Utilities;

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

        #region PUBLIC METHODS
        public async Task<IDaemonConnection> GetFixedPortDaemonConnection(ushort serverPort, bool isDebug, bool showHLD)
        {
            var daemon = new DaemonConnection(serverPort, "127.0.0.1", isDebug, showHLD);
            await daemon.Connect();
            return daemon;
        }

        public void ReturnPort(ushort port)
        {
            _portProvider.ReturnPort(port);
        }
        #endregion
    }
}
