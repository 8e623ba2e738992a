using System;
using System.Text;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>Writes numbers in base 62 (0-9, A-Z, a-z), as the meters' serial numbers and date codes are made.</summary>
    public static class Base62Encoder
    {
        const string Digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

        public static string Encode(ulong value)
        {
            var text = new StringBuilder();
            do
            {
                text.Insert(0, Digits[(int)(value % 62)]);
                value /= 62;
            } while (value > 0);
            return text.ToString();
        }

        /// <summary>
        /// The serial number (the prefix followed by the two numbers in base 62) and the date and time code (the first
        /// number, the seconds, in base 62) made from the numbers' decimal text.
        /// </summary>
        public static Task<Tuple<string, string>> FromString(object prefix, string seconds, string microseconds)
        {
            string code = Encode(ulong.Parse(seconds));
            return Task.FromResult(Tuple.Create($"{prefix}{code}{Encode(ulong.Parse(microseconds))}", code));
        }
    }
}
