/*
 * Runs delegates on the iOS main thread through the main run loop in three styles: queue and
 * forget, queue and block for a result, or queue and get a Task back. The generic BeginInvokeOnUi
 * is the core of the Task style, because it completes a TaskCompletionSource from the main thread.
 * The Action overloads wrap into it, and the CheckBeginInvokeOnUi pair skips the queue when the
 * caller is already on the main thread.
 */
using System;
using System.Threading.Tasks;
using FoundationEx = Foundation;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Utilities;

namespace DrariTec.Utilities
{
    public class DispatcherHelperEx : IDispatcherHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckInvokeOnUi(Action action)
        {      
            // Queued without waiting. Any exception from the action is caught and discarded, so
            // the caller never learns that it failed.
            FoundationEx.NSRunLoop.Main.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    action();
                }
                catch { }
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T CheckInvokeOnUi<T>(Func<T> function)
        {
            T result = default(T);
            // Blocks the calling thread until the function has run on the main thread, and the
            // lambda stores the captured result before this returns.
            FoundationEx.NSRunLoop.Main.InvokeOnMainThread(() => result = function());
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task CheckBeginInvokeOnUi(Action action)
        {
            // On the main thread the action runs inline, so an exception from it reaches the
            // caller directly instead of a faulted Task.
            if (FoundationEx.NSThread.IsMain)
            {
                action();
                return Task.CompletedTask;
            }
            return BeginInvokeOnUi(action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<T> CheckBeginInvokeOnUi<T>(Func<T> function)
        {
            if (FoundationEx.NSThread.IsMain)
            {
                return Task.FromResult(function());
            }
            return BeginInvokeOnUi(function);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task BeginInvokeOnUi(Action action)
        {
            return BeginInvokeOnUi(() =>
            {
                action();
                return true;
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<T> BeginInvokeOnUi<T>(Func<T> function)
        {
            // A throwing function faults the returned Task instead of escaping on the main thread,
            // so callers see the exception when they await it.
            var done = new TaskCompletionSource<T>();
            FoundationEx.NSRunLoop.Main.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    done.SetResult(function());
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            });
            return done.Task;
        }
    }
}
