using System.IO;
using System.Text;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class LanguageMapEntry
    {
        #region Properties

        /// <summary>
        /// Matches key:text|number at the start of a line. "A:B|12 rest" gives groups A, B and 12,
        /// and the remainder comes after the digits.
        /// </summary>
        private static readonly Regex IDSDefinition = new Regex("^([^:]*):([^|]*)\\|(\\d+)");

        public Dictionary<string, string> Translations { [MethodImpl(MethodImplOptions.NoInlining)] set; get; }
               = new Dictionary<string, string>();

        public Dictionary<string, DateTime> Files { [MethodImpl(MethodImplOptions.NoInlining)] set; get; }
               = new Dictionary<string, DateTime>();

        /// <summary>
        /// Length of the longest stored text, counting the line-break characters joined into it.
        /// </summary>
        public int Longest { [MethodImpl(MethodImplOptions.NoInlining)] set; get; } = 0;

        #endregion // Properties

        #region API

        /// <summary>
        /// This will reload the Translations dictionary.
        /// </summary>
        ///  <param name="file">Path to the standard meter strings file to load.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ParseStdStringsFile(string file)
        {
            string[] lines;
            using (FileStream inputStream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Read as UTF-16 and split on \n only, so CRLF lines keep a trailing \r until it
                // is trimmed.
                lines = System.Text.Encoding.Unicode.GetString(inputStream.StreamToByteArray()).Split('\n');
            }

            //parse every line of the ids. search for a single line starting with IDS:
            for (var i = 0; i < lines.Length; i++)
            {
                // Text after the first ';' is a comment and is dropped.
                var line = lines[i];

                //remove comments
                line = line.Split(';').FirstOrDefault();

                //see if this new line is a stringTableEntryA backed to XML string
                var match = IDSDefinition.Match(line);
                // Only the text after the number is kept, e.g. "A:B|12 Hello" keeps " Hello".
                if (match != null && match.Success)
                {
                    //shift line to the remaining text
                    line = line.Substring(match.Captures[0].Value.Length);
                    line = line.TrimEnd('\r'); //remove the line feed endings

                    //attempt to join the next lines until the string isn't returned
                    var builder = new StringBuilder();
                    builder.Append(line);
                    // Following lines are appended until one starts with a number or the file
                    // ends.
                    while ((line.Length == 0 || line[0] == ';' || !char.IsNumber(line[0])))
                    {
                        i = i + 1;

                        // Continuation lines are trimmed, and a comma before a comment goes with
                        // the comment, so "more, ; note" becomes "more".
                        if (i >= lines.Length)
                            break;

                        //In the legacy format, if the string is longer than a single line, the following
                        //lines still require a comma before continuation.
                        line = lines[i].Trim().Replace(", ;", ";").Replace(",;", ";");

                        // A line starting with a number belongs to the next entry. Stepping i back
                        // lets the outer loop read it again.
                        if (line.Length > 0 && char.IsNumber(line[0]))
                        {
                            i = i - 1;
                            break;
                        }

                        //If there is a comment, remove it and parse the rest of the line as normal
                        // -- we can skip cases where we dont need to lookup where the string begins.
                        line = line.Split(';').FirstOrDefault(); ;

                        //Append the remaining of the matching line to the previously parsed line.
                        builder.Append("\n");
                        // A continuation line holding only a comment still adds an empty line to
                        // the text.
                        builder.Append(line);
                    }

                    //normalize toString
                    Translations[match.Groups[3].Value] = builder.ToString();
                    // Entries are keyed by the number after the pipe. A repeated number overwrites
                    // the earlier text.
                    if (builder.Length > Longest)
                        Longest = builder.Length;

                    // The inner loop reached the end of the file, so no lines remain.
                    if (i >= lines.Length)
                        break;
                }
            }

            // Dictionary.Add throws ArgumentException when the same path is parsed twice, after
            // Translations has already been updated.
            Files.Add(file, File.GetLastWriteTimeUtc(file));
        }

        public void ParseHelpStringsFile(string file)
        {
            string[] lines;
            using (FileStream inputStream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                lines = Encoding.Unicode.GetString(inputStream.StreamToByteArray()).Split('\n');
            }

            //parse every line of the ids. search for a single line starting with IDS:
            for (var i = 0; i < lines.Length; i++)
            {
                var line = lines[i];

                //see if this new line is a stringTableEntryA backed to XML string
                var match = IDSDefinition.Match(line);
                // Keyed by the text between the colon and the pipe. The value is the whole next
                // line, untrimmed and with any trailing \r. A match on the last line is ignored,
                // and the value line is still tested as an entry itself.
                if (match.Success && i + 1 < lines.Length)
                {
                    Translations[match.Groups[2].Value] = lines[i + 1];

                    if (lines[i + 1].Length > Longest)
                        Longest = lines[i + 1].Length;
                }
            }

            // Parsing the same path twice throws here as well.
            Files.Add(file, File.GetLastWriteTimeUtc(file));
        }


        /// <summary>
        /// A display language can be backed by a set of local language pack files, which will override individual translation cases.
        /// </summary>
        ///  <param name="file">Path to the local XML file to load.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ParseLocalFile(string file)
        {
            LoadXmlFile(file);
        }

        #endregion // API

        /// <summary>
        /// An explicit static constructor makes IDSDefinition initialise on first use of the type,
        /// not at a time the runtime picks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LanguageMapEntry()
        {

        }
    }
}
