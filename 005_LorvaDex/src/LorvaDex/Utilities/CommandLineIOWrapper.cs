/*
 * Starts a child process as soon as it is constructed, with standard input and output redirected,
 * and appends every output line to _output as the process's asynchronous reads deliver it. Callers
 * send text through WriteLine and block with WaitForExit. Dispose kills the process if it is still
 * running and then releases it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class CommandLineIOWrapper : IDisposable
    {
        Process _cmd;
        StreamWriter _input;
        StringBuilder _output;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommandLineIOWrapper(string executable = null, string args = null)
        {
            _output = new StringBuilder();
            _cmd = new Process();
            _cmd.StartInfo.FileName = executable;
            _cmd.StartInfo.Arguments = args;
            // Both redirections need UseShellExecute set to false.
            _cmd.StartInfo.RedirectStandardInput = true;
            _cmd.StartInfo.RedirectStandardOutput = true;
            _cmd.StartInfo.UseShellExecute = false;
            _cmd.OutputDataReceived += _cmd_OutputDataReceived;
            _cmd.Start();
            // AutoFlush makes each WriteLine reach the process at once instead of waiting in the
            // writer's buffer.
            _cmd.StandardInput.AutoFlush = true;
            // Must follow Start; output lines then arrive through OutputDataReceived.
            _cmd.BeginOutputReadLine();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void _cmd_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // At the end of output e.Data is null, which AppendLine turns into an empty line.
            _output.AppendLine(e.Data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteLine(string message = "")
        {
            try
            {
                _cmd.StandardInput.WriteLine(message);
            }
            catch (Exception e)
            {
                // Write failures, such as writing after the process has exited, are printed and
                // not passed on to the caller.
                Console.WriteLine("{0} Exception caught.", e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WaitForExit(TimeSpan timeout)
        {
            // Fractional milliseconds are truncated by the int cast, so 1.5009 s waits 1500 ms;
            // whether the process exited in time is not returned.
            _cmd.WaitForExit((int)timeout.TotalMilliseconds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WaitForExit()
        {
            _cmd.WaitForExit();
        }

        #region IDisposable Support
        private bool disposedValue = false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (!_cmd.HasExited)
                    {
                        _cmd.Kill();
                    }

                    _cmd.Dispose();
                }

                disposedValue = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion
    }
}
