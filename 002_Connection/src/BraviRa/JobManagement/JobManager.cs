using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.BraviRa.JobManagement
{
    /// <summary>
    /// Keeps track of the processes the program started (daemons), and ends them when it closes.
    /// </summary>
    public class JobManager : IJobManager, IDisposable
    {
        readonly List<Process> _processes = new List<Process>();
        readonly List<string> _results = new List<string>();

        public LogType Logging { get; set; }

        /// <summary>
        /// What the processes wrote
        /// </summary>
        public IReadOnlyList<string> Results { get { lock (_results) return _results.ToList(); } }

        public bool AddProcess(int processId)
        {
            try
            {
                var process = Process.GetProcessById(processId);
                lock (_processes)
                    _processes.Add(process);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        public bool AddProcess(IntPtr processHandle)
        {
            var process = Process.GetProcesses().FirstOrDefault(p => { try { return p.Handle == processHandle; } catch { return false; } });
            return process != null && AddProcess(process.Id);
        }

        public void HandleResults(string output)
        {
            lock (_results)
                _results.Add(output);
        }

        public void Close()
        {
            lock (_processes)
            {
                foreach (var process in _processes)
                {
                    try
                    {
                        if (!process.HasExited)
                            process.Kill(true);
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                _processes.Clear();
            }
        }

        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>
    /// The running thread
    /// </summary>
    public static class Thread
    {
        public static int Thread_Id => Environment.CurrentManagedThreadId;
    }
}
