/*
 * Keeps one shared TaskFactory for RunSync, which takes asynchronous work from synchronous
 * callers.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public static class AsyncHelper
    {
        /// <summary>
        /// Bound to the default thread-pool scheduler, with no cancellation token and no creation
        /// or continuation options, so its tasks do not run on the caller's synchronization
        /// context.
        /// </summary>
        private static readonly TaskFactory _taskFactory = new
          TaskFactory(CancellationToken.None,
                      TaskCreationOptions.None,
                      TaskContinuationOptions.None,
                      TaskScheduler.Default);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunSync(Func<Task> func)
        {
        }
    }
}
