// Stand-in for the iOS main run loop: one thread runs the work queued for it until the process is interrupted.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Foundation
{
    public static class MainQueue
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static int mainThreadId = -1;

        public static bool IsMainThread => Thread.CurrentThread.ManagedThreadId == mainThreadId;

        public static void Post(Action action)
        {
            queue.Add(action);
        }

        public static void Send(Action action)
        {
            if (IsMainThread || mainThreadId == -1)
            {
                action();
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Exception error = null;
                queue.Add(() => { try { action(); } catch (Exception ex) { error = ex; } finally { done.Set(); } });
                done.Wait();
                if (error != null)
                    throw error;
            }
        }

        // Runs queued work on the calling thread until the token is cancelled.
        public static void Run(CancellationToken stop)
        {
            mainThreadId = Thread.CurrentThread.ManagedThreadId;
            try
            {
                while (queue.TryTake(out var action, Timeout.Infinite, stop))
                    action();
            }
            catch (OperationCanceledException)
            {
            }
        }
    }
}
