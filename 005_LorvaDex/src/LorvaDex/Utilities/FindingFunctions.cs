/*
 * Holds a regex matching a comma, optional whitespace, then a closing } or ].
 */
using System.Text.RegularExpressions;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public static class FindingFunctions
    {
        private static Regex _invalidJsonTokenPattern = new Regex(@"(\,\s*?(\}|\]))");
    }
}
