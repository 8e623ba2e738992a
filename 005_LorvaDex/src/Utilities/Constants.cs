using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class Constants
    {
        /// <summary>Name of the flag in the legacy-meter info telling whether the meters have been read.</summary>
        public const string CN_READ_METERS = "readMeters";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Constants()
        {
        }
    }
}
