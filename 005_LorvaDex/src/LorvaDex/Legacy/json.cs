using System.Globalization;
using System.Text;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>Appends "name":value pairs to JSON text being built.</summary>
    public static class json
    {
        public static void AddPair(StringBuilder sb, string name, string value) => Add(sb, name, Quote(value));

        public static void AddPair(StringBuilder sb, string name, long value) => Add(sb, name, value.ToString(CultureInfo.InvariantCulture));

        public static void AddPair(StringBuilder sb, string name, double value) => Add(sb, name, value.ToString("R", CultureInfo.InvariantCulture));

        public static void AddPair(StringBuilder sb, string name, bool value) => Add(sb, name, value ? "true" : "false");

        private static void Add(StringBuilder sb, string name, string value)
        {
            if (sb.Length > 0 && sb[sb.Length - 1] != '{' && sb[sb.Length - 1] != '[')
                sb.Append(',');
            sb.Append(Quote(name)).Append(':').Append(value);
        }

        private static string Quote(string s) => "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }
}
