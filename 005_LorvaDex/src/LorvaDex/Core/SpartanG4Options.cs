/*
 * Holds two process-wide static options: a no-motion warning period that the setter range-checks,
 * and a flag for excluding bumped data that is stored as given. Both have only setters.
 */
using BrireTo.SDK.LorvaDex.Legacy;
using System.Runtime.CompilerServices;


namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Implementation of meter's G4Option handling
    /// </summary>
    public static class SpartanG4Options
    {
        private static int _noMotionWarningPeriod;

        private static bool _excludeBumpedData;

        public static int NoMotionWarningPeriod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The valid range is 0 through (int)SpartanG4OptionsMask.NoWarningSecs, both
                // inclusive. A value outside it throws InvalidOperationException before any
                // assignment, so the previous period is kept.
                if (value < 0 || value > (int)SpartanG4OptionsMask.NoWarningSecs)
                {
                    throw new System.InvalidOperationException();
                }
                _noMotionWarningPeriod = value;
            }
        }

        public static bool ExcludeBumpedData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // No check is applied; the value simply replaces the shared flag for all callers.
                _excludeBumpedData = value;
            }
        }
    }
}
