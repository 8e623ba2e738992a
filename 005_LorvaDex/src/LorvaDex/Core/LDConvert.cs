/*
 * Metric-to-imperial conversion factors, used as multipliers, and a helper that splits a number of
 * seconds into days, hours, minutes and seconds.
 */
using System;
using static System.Single;

namespace BrireTo.SDK.LorvaDex.Core {
    public class LDConvert {
        public static readonly float MetersToFeet = 3.2808399f;
        public static readonly float MmToIn = 0.03937008f;
        public static readonly float Cm2ToIn2 = 0.15500031f;
        public static readonly float KphToMph = 1 / 1.609344f;
        public static readonly float MpsToMph = 1 / 0.44704f;

        /// <summary>
        /// Each unit is taken from the whole total and reduced by modulo. For example, 90061 gives
        /// 1 day, 1 hour, 1 minute and 1 second, and secs keeps any fraction.
        /// </summary>
        public static void SecondsToDDHHMMSS(float val, ref int days, ref int hours, ref int mins, ref float secs) {
            days = (int)(val / 86400);
            hours = (int)(val / 3600) % 24;
            mins = ((int)(val / 60)) % 60;
            secs = val % 60;
        }
    }
}
