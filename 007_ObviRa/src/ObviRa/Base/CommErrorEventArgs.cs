using System;

namespace BrireTo.SDK.ObviRa.Base
{
    /// <summary>A failed exchange with the named meter.</summary>
    public class CommErrorEventArgs : EventArgs
    {
        public CommErrorEventArgs(Exception exception, string name)
        {
            Exception = exception;
            Name = name;
        }

        public Exception Exception { get; }
        public string Name { get; }
    }
}
