/*
 * Helpers for building download paths: patterns that match characters not allowed in folder or
 * file names, and token substitution applied to both the folder path and the file name.
 */
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public static class CreateDownloadPath
    {
        /// <summary>
        /// Matches any character other than a space, an ASCII letter, a digit or an underscore; the
        /// file-name pattern also accepts periods.
        /// </summary>
        public static readonly Regex InvalidPathPattern = new Regex(@"[^ a-zA-Z_0-9]");        // only letters
                                                                                               // ReSharper disable once InconsistentNaming
        public static readonly Regex InvalidFileNamePattern = new Regex(@"[^ \.a-zA-Z_0-9]");  // also allow periods, more often

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void ReplaceToken(string token, string replacement, ref string filepath, ref string filename)
        {
            // A null replacement becomes an empty string, so the <token> placeholder is removed
            // from both strings.
            filepath = filepath.ReplaceCaseInsensitive('<' + token + '>', replacement ?? "");
            filename = filename.ReplaceCaseInsensitive('<' + token + '>', replacement ?? "");
        }
    }
}
