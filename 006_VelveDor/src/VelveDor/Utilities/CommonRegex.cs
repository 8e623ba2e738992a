using System.Linq;
using System.Text.RegularExpressions;

namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>Patterns for reading values out of the meters' text.</summary>
    public static class CommonRegex
    {
        /// <summary>A run of digits.</summary>
        public static readonly Regex NumberOnly = new Regex(@"\d+");

        /// <summary>The longest match of the pattern in the text; empty when there is none.</summary>
        public static string BestMatch(this Regex regex, string text) =>
            regex.Matches(text ?? string.Empty).Cast<Match>().Select(m => m.Value).OrderByDescending(v => v.Length).FirstOrDefault() ?? string.Empty;

        /// <summary>The text as an unsigned number; 0 when it is not one.</summary>
        public static uint ToUint(this string text) => uint.TryParse(text, out uint value) ? value : 0;

        /// <summary>A firmware number (its version's digits) without the build number: at most its first four digits.</summary>
        public static string FirmwareShorten(this string digits) => digits.Length > 4 ? digits.Substring(0, 4) : digits;
    }
}
