/*
 * Lets a caller start a task without awaiting it: async void wrappers await the task and pass any
 * exception to onException, or handle it themselves when no handler is given.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace BrireTo.SDK.LorvaDex.Extension
{
    public static class TaskExtensions
    {
        public static async void SafeFireAndForget(this Task task, bool keepContext = false, Action<Exception> onException = null)
        {
            try
            {
                // With keepContext false, the continuation does not return to the captured
                // context.
                await task.ConfigureAwait(keepContext);
            }
            catch (Exception ex) when (onException != null)
            {
                onException(ex);
            }
            catch (Exception ex) when (onException == null)
            {
            }
        }

        public static async void SafeFireAndForget<T>(this Task<T> task, bool keepContext = false, Action<Exception> onException = null)
            where T : IDisposable
        {
            try
            {
                // The generic form disposes the task's result as soon as it arrives; with no
                // handler it writes the exception message to Debug output, while the non-generic
                // form discards the exception silently.
                using (var result = await task.ConfigureAwait(keepContext)) { }
            }
            catch (Exception ex) when (onException != null)
            {
                onException(ex);
            }
            catch (Exception ex) when (onException == null)
            {
                // make sure the exception is logged somewhere...
                Debug.WriteLine($"SafeFireAndForget error: {ex.Message}");
            }
        }
    }
}
