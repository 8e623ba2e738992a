using System.IO;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>String and stream helpers.</summary>
    public static class LDStringExt
    {
        /// <summary>The language code of a locale file named like "Strings.de.resx.txt" ("de"), or "" when it has none.</summary>
        public static string ExtractLangCode(string fileName)
        {
            var m = Regex.Match(fileName ?? "", @"\.([A-Za-z]{2,3}(?:-[A-Za-z0-9]{2,4})?)\.resx(?:\.txt)?$");
            return m.Success ? m.Groups[1].Value : "";
        }

        public static string ReplaceCaseInsensitive(this string text, string oldValue, string newValue)
        {
            return Regex.Replace(text, Regex.Escape(oldValue), (newValue ?? "").Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        public static byte[] StreamToByteArray(this Stream stream)
        {
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>The json text indented, one member a line.</summary>
        public static string Formatjson(this string json)
        {
            using (var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
                return JToken.Load(reader).ToString(Formatting.Indented);
        }
    }
}
