using System.Globalization;
using System.IO;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class LocalizingStreamWriter
    {
        /// <summary>
        /// Writes text whose numbers use '.' with the culture's decimal separator instead.
        /// </summary>
        public LocalizingStreamWriter(Stream stream, CultureInfo culture) : base(stream)
        {
            DecimalDigit = culture.NumberFormat.NumberDecimalSeparator;
        }

        private string KeepTheseNumbers { get; } = DecimalNumberString;
        private const string DecimalNumberString = ".";
        private string DecimalDigit { get; }
    }

    public partial class NotifyingFileStream
    {
        public NotifyingFileStream(string path, FileMode mode, FileAccess access, FileShare share) : base(path, mode, access, share)
        {
        }
    }
}
