using System;
using Xamarin.Forms;

namespace BrireTo.SDK.VelveDor.Dispatchers
{
    /// <summary>
    /// Runs the meter views' actions on the app's main thread
    /// </summary>
    public static class MeterDispatcher
    {
        public static void BeginInvoke(Action action)
        {
            Device.BeginInvokeOnMainThread(action);
        }
    }
}
