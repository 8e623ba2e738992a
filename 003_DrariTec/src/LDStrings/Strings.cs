using System.Collections.Generic;

namespace LDStrings
{
    /// <summary>
    /// The texts of the app's current language, by their IDS key (the localizer sets them from the language's file);
    /// a text the language lacks is the English one.
    /// </summary>
    public static class Strings
    {
        public static Dictionary<string, string> RESOURCES = new Dictionary<string, string>();

        public static string OK => Text("IDS_UNAMBIG_OK", "OK");

        public static string Exception => Text("IDS_UNAMBIG_EXCEPTION", "Exception");

        public static string Attachment => Text("IDS_UNAMBIG_ATTACHMENT", "Attachment");

        static string Text(string key, string english)
        {
            string text;
            return RESOURCES != null && RESOURCES.TryGetValue(key, out text) ? text : english;
        }
    }
}
