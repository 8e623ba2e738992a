using System;
using Xamarin.Forms;

namespace BrireTo.SDK.VelveDor.ViewModels.Dispatchers
{
    /// <summary>
    /// Runs work on the app's main thread, at once or after a delay.
    /// </summary>
    public static class SpartaDispatcher
    {
        /// <summary>
        /// Queues the action on the main thread; with a delay (milliseconds) above 0 it runs once that time has passed.
        /// </summary>
        public static void BeginInvoke(Action action, int delay)
        {
            if (delay <= 0)
            {
                Device.BeginInvokeOnMainThread(action);
                return;
            }

            Device.StartTimer(TimeSpan.FromMilliseconds(delay), () =>
            {
                action();
                return false;
            });
        }
    }
}
