/*
 * Converts between spreadsheet column letters and zero-based column numbers, splits a dotted
 * version string into four numbers, and builds a regex from the platform's invalid file-name
 * characters.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace BrireTo.SDK.LorvaDex.Extension
{
    public static class StringExtensions
    {
        private static readonly char[] VersionNumberSeparators = {'.'};

        /// <summary>
        /// The invalid characters are escaped inside one character class, so the regex matches a
        /// name that contains any one of them.
        /// </summary>
        public static readonly Regex InvalidNamePattern = new Regex("[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]");

        public static void SplitVersionString(this string version, out uint major, out uint minor, out uint revision, out uint build)
        {
            // Each output splits and parses the string again; missing parts become 0, so "2.5"
            // gives 2, 5, 0, 0, and a non-numeric part among the first four throws from
            // Convert.ToUInt32.
            major = version.Split(VersionNumberSeparators, StringSplitOptions.RemoveEmptyEntries).Select(n => Convert.ToUInt32(n)).ElementAtOrDefault(0);
            minor = version.Split(VersionNumberSeparators, StringSplitOptions.RemoveEmptyEntries).Select(n => Convert.ToUInt32(n)).ElementAtOrDefault(1);
            revision = version.Split(VersionNumberSeparators, StringSplitOptions.RemoveEmptyEntries).Select(n => Convert.ToUInt32(n)).ElementAtOrDefault(2);
            build = version.Split(VersionNumberSeparators, StringSplitOptions.RemoveEmptyEntries).Select(n => Convert.ToUInt32(n)).ElementAtOrDefault(3);
        }

        /// <summary>Spreadsheet column letters to a zero-based column number ("A" is 0, "AA" is 26).</summary>
        public static int AlphaColumnToInt32(this string column)
        {
            int n = 0;
            // Reads the letters as base 26 with A as 1: "AB" gives 1*26+2 = 28, and subtracting 1
            // returns 27.
            foreach (var c in column.ToUpperInvariant())
                n = n * 26 + (c - 'A' + 1);
            return n - 1;
        }

        /// <summary>A zero-based column number to spreadsheet column letters.</summary>
        public static string ToAlphaColumn(this int column)
        {
            var s = "";
            // Builds the letters from the right: 27 becomes n = 28, which prepends 'B' since
            // (28-1)%26 = 1, then n = 27/26 = 1 prepends 'A', giving "AB"; -1 gives "".
            for (int n = column + 1; n > 0; n = (n - 1) / 26)
                s = (char)('A' + (n - 1) % 26) + s;
            return s;
        }

        public static void GrantAccessToFile(this string fileName)
        {
        }

    }
}
