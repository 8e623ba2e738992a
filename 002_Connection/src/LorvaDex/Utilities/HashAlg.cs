using System.Linq;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Hash algorithms, as bits of a mask.
    /// </summary>
    public static class HashAlg
    {
        public const int SHA1 = 1;
        public const int SHA256 = 2;
        public const int SHA512 = 4;

        static readonly (int bit, string name)[] _names = { (SHA1, "SHA1"), (SHA256, "SHA256"), (SHA512, "SHA512") };

        /// <summary>
        /// The names of the algorithms in the mask
        /// </summary>
        public static JArray FromMask(int mask) => new JArray(_names.Where(n => (mask & n.bit) != 0).Select(n => n.name));
    }
}
