/*
 * Holds one static CalibrationHistory shared by all callers, alongside a static
 * CalculateDeviations entry point.
 */
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Legacy;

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
