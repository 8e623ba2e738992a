/*
 * Starts and stops an external connection server process given by file path. Whether it is running
 * is judged by looking up processes whose name equals the file name without extension.
 * ConnectionServerPath must be set before any member is used.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Interface;

namespace BrireTo.SDK.BraviRa.Services
{
    public class LDProcessService : ILDProcessService
    {
        /// <summary>
        /// Matches by process name only, so any process with that name counts, wherever its
        /// executable lives.
        /// </summary>
        public bool IsConnectionServerRunning { get => Process.GetProcessesByName(Path.GetFileNameWithoutExtension(_serverPath)).Any(); }

        private string _serverPath;
        public string ConnectionServerPath { set => _serverPath = value; }

        public virtual void LaunchConnectionServer()
        {
            // Launch does nothing when a matching process already runs. Otherwise a missing file
            // throws FileNotFoundException.
            if (!IsConnectionServerRunning && File.Exists(_serverPath))
            {
                var psi = new ProcessStartInfo
                {
                    FileName = _serverPath,
                    Arguments = "b",
                    UseShellExecute = true,
                    WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(_serverPath)),
                    WindowStyle = ProcessWindowStyle.Minimized
                };
                var ep = Process.Start(psi);
            }
            else if (IsConnectionServerRunning) return;
            else throw new FileNotFoundException("Could not find " + _serverPath + ".", _serverPath);
        }

        public void KillConnectionServer()
        {
            Process.GetProcessesByName(Path.GetFileNameWithoutExtension(_serverPath)).ToList().ForEach(x => x.Kill());
            // Blocks the caller for one second after sending the kill requests.
            Task.Delay(1000).Wait();
        }
    }
}
