using System;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Container for a class that is used to lock access to a unmanaged critical global resource locking
    /// this to access from only one application instance to allow easy single threaded access to that
    /// shared but underlying global object.
    /// </summary>
    public class SingleAccessResource : IDisposable
    {
        /// <summary>
        /// Every instance built without a resource ID waits on this same named mutex, so they all
        /// exclude one another.
        /// </summary>
        static string DefaultResourceId = "SSLmGl0b!lMut3xStrinQ";
        System.Threading.Mutex _mutex;
        /// <summary>
        /// False when the wait timed out. The constructor does not throw in that case, and Dispose
        /// releases only when this is true.
        /// </summary>
        bool _hasHandle = false;
        bool isDisposed = false;

        /// <summary>
        /// Creates the class with a default wait timeout and default resource string ID
        /// </summary>
        public SingleAccessResource() : this(1000, DefaultResourceId) { }

        /// <summary>
        /// Creates the class with a default resource string ID and custom timeout
        /// </summary>
        /// <param name="timeOut">Number of milliseconds to wait for another application to release the resource</param>
        public SingleAccessResource(int timeOut) : this(timeOut, DefaultResourceId) { }

        /// <summary>
        /// Create the class with the custom resource string ID (for different global
        /// resources) and custom timeout.
        /// </summary>
        /// <param name="timeOut">Number of milliseconds to wait for another application to release the resource</param>
        /// <param name="resourceId">String ID for the global resource if not using the default</param>
        public SingleAccessResource(int timeOut, string resourceId)
        {
            // A named mutex is visible to other processes on the machine. Created with
            // initiallyOwned false, it is owned only through WaitOne, which throws
            // AbandonedMutexException when a previous owner ended without releasing.
            _mutex = new System.Threading.Mutex(false, resourceId);

            // Do not wait forever, just wait the default
            _hasHandle = _mutex.WaitOne(timeOut);
        }
        
        /// <summary>
        /// Release functionality when the object ends. Explicitly release the resource critical
        /// section lock using the mutex.
        /// </summary>
        /// <param name="disposing"></param>
        protected void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    // ReleaseMutex throws unless called on the thread that acquired the mutex, so
                    // Dispose must run on that same thread.
                    if (null != _mutex && _hasHandle)
                        _mutex.ReleaseMutex();
                }
            }

            // Set even when disposing is false, so a later Dispose(true) releases nothing.
            isDisposed = true;
        }

        /// <summary>
        /// Expose a dispose method for consumers
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
    }
}
