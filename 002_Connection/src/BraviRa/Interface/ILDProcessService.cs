/*
 * Starts and stops the connection server process and reports whether it is running.
 */
namespace BrireTo.SDK.BraviRa.Interface
{
    public interface ILDProcessService
    {
        bool IsConnectionServerRunning { get; }
        void LaunchConnectionServer();
        void KillConnectionServer();
    }
}
