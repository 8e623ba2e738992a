using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Feature;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Model;
using BrireTo.SDK.LorvaDex.PreDrop;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public static class CalHistoryAccessor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalculateDeviations()
        {
        }
        public static CalibrationHistory CalHistory;
    }
}
