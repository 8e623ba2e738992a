using System;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public static class FloatExtensions
    {
        /// <summary>The nearest whole number.</summary>
        public static int Round(this float value) => (int)Math.Round(value);
    }
}
