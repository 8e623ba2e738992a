using System;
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
            FoundationEx.NSRunLoop.Main.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    action();
                }
                catch { }
            });
        }
    }
}
