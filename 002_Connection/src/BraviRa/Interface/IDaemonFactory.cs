/*
 * Hands out daemon connections bound to a given server port and takes ports back through
 * ReturnPort.
 */
namespace BrireTo.SDK.BraviRa.Interface
{
    public interface IDaemonFactory
    {
        void ReturnPort(ushort port);
        System.Threading.Tasks.Task<IDaemonConnection> GetFixedPortDaemonConnection(ushort serverPort, bool isDebug, bool showHLD);
    }
}
