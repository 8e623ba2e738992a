using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace BrireTo.SDK.LorvaDex.Extension
{
    public static class StringExtensions
    {
        private static readonly char[] VersionNumberSeparators = {'.'};

        public static readonly Regex InvalidNamePattern = new Regex("[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]");

        public static void SplitVersionString(this string version, out uint major, out uint minor, out uint revision, out uint build)
        {
            major = version.Split(VersionNumberSeparators, StringSplitOptions.RemoveEmptyEntries).Select(n => Convert.ToUInt32(n)).ElementAtOrDefault(0);
            minor = version.Split(VersionNumberSeparators, StringSplitOptions.RemoveEmptyEntries).Select(n => Convert.ToUInt32(n)).ElementAtOrDefault(1);
            revision = version.Split(VersionNumberSeparators, StringSplitOptions.RemoveEmptyEntries).Select(n => Convert.ToUInt32(n)).ElementAtOrDefault(2);
            build = version.Split(VersionNumberSeparators, StringSplitOptions.RemoveEmptyEntries).Select(n => Convert.ToUInt32(n)).ElementAtOrDefault(3);
        }

        public static void GrantAccessToFile(this string fileName)
        {
        }

    }
}
