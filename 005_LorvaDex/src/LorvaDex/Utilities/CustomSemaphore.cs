/*
 * Wraps an AutoResetEvent that is either supplied by the caller or created here in the signaled
 * state, and records in _ownsMutex which of the two it is. A nested disposable signals the event
 * when it is disposed. The outer Dispose only marks the instance as disposed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class CustomSemaphore : IDisposable
    {
        private AutoResetEvent _mutex;

        /// <summary>
        /// False when the event came from the caller; true when the parameterless constructor
        /// created it.
        /// </summary>
        private bool _ownsMutex;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        public CustomSemaphore(AutoResetEvent mutex)
        {
            _mutex = mutex;
            _ownsMutex = false;
        }

        /// <summary>
        /// The created event starts signaled, so the first wait on it returns at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomSemaphore()
            : this(new AutoResetEvent(true))
        {
            _ownsMutex = true;
        }

        #region IDisposable Support

        /// <summary>
        /// Disposing it calls Set on the event, which lets one waiting thread proceed. With a null
        /// event, Dispose does nothing.
        /// </summary>
        private class CriticalSectionLifeSpan : IDisposable
        {
            private AutoResetEvent _mutex;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CriticalSectionLifeSpan(AutoResetEvent mutex)
            {
                _mutex = mutex;
            }

            #region IDisposable Support

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dispose()
            {
                if (_mutex != null)
                    _mutex.Set();
            }

            #endregion
        }

        private bool _disposedValue = false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // Only flips the flag, so calls after the first change nothing.
            if (!_disposedValue)
            {
                _disposedValue = true;
            }
        }
      
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
