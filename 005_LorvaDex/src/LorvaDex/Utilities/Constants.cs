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

        // Spartan file list details: the reply's tag, its keys, the type of a data file.
        public const string LDPDataFileListDetailsAll_Res = "DFL";
        public const string kFileNameKey = "fileName";
        public const string path = "path";
        public const string FileModificationDateKey = "modified";
        public const int DATAFILE_TYPE = 1;

        public static class SpartanMemory
        {
            /// <summary>Download percent of a file not being downloaded.</summary>
            public const int kSpartanMemoryItemDownloadUndefinedPercent = -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Constants()
        {
        }
    }
}
