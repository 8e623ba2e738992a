/*
 * Event data for reporting progress: a message, a percent, and a count out of a total, all set
 * through the constructor, whose defaults are null and zero.
 */
using System;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class ProgressEventArgs : System.EventArgs
    {
        private string _message;
        public string Message
        {
            get => _message;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_message != value)
                {
                    _message = value;
                }
            }
        }

        private int _percent;
        public int Percent
        {
            get => _percent;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Percent is not range-checked, so values below 0 or above 100 are kept as given.
                if (_percent != value)
                {
                    _percent = value;
                }
            }
        }

        private int _count;
        public int Count
        {
            // Count and Total have setters only, so their values cannot be read back through this
            // class.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_count != value)
                {
                    _count = value;
                }
            }
        }

        private int _total;
        public int Total
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_total != value)
                {
                    _total = value;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProgressEventArgs(string msg = null, int percent = 0, int count = 0, int total = 0)
        {
            // Goes through the setters; because fresh fields already hold null or 0, passing the
            // defaults changes nothing.
            Message = msg;
            Percent = percent;
            Count = count;
            Total = total;
        }
    }
}
