using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class Constants
    {
        /// <summary>Name of the flag in the legacy-meter info telling whether the meters have been read.</summary>
        public const string CN_READ_METERS = "readMeters";

        /// <summary>Tag that ends the meta data appended to a record file ('MEND').</summary>
        public const int END_TAG = 0x4D454E44;

        /// <summary>Version of this program, stored with the meta data it writes.</summary>
        public static readonly string AppVersion = typeof(Constants).Assembly.GetName().Version.ToString();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Constants()
        {
        }
    }
}
