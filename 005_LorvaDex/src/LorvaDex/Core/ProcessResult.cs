namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Container for gathering all details from the shell process execution
    /// </summary>
    public struct ProcessResult
    {
        bool _completed;
        int? _exitCode;
        string _output;
        string _error;

        /// <summary>
        /// Indicator that the process completed running.
        /// </summary>
        public bool Completed { set { _completed = value; } }

        /// <summary>
        /// The returned exit code from the process
        /// </summary>
        public int? ExitCode { set { _exitCode = value; } }

        /// <summary>
        /// The output stream returned from the process
        /// </summary>
        public string Output { set { _output = value; } }

        /// <summary>
        /// The error stream returned from the process
        /// </summary>
        public string Error { set { _error = value; } }
    }
}
