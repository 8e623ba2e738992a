/*
 * Blocks the calling thread for timeMs milliseconds by waiting on a fresh event that is never set.
 */
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public static class Doze
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Delay(int timeMs)
        {
            var waitHandle = new System.Threading.ManualResetEvent(false);
            waitHandle.WaitOne(timeMs);    
        }
    }
}
