using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class LanguageMapEntry
    {
        /// <summary>When the file of each language was written, as loaded.</summary>
        public Dictionary<string, DateTime> LastWriteTimes { get; } = new Dictionary<string, DateTime>();

        /// <summary>
        /// Loads a language pack in resx form: each data element's value overrides the translation of its name.
        /// </summary>
        private void LoadXmlFile(string file)
        {
            var doc = XDocument.Load(file);
            foreach (var data in doc.Root.Elements("data"))
            {
                var name = (string)data.Attribute("name");
                var value = (string)data.Element("value");
                if (name == null || value == null)
                    continue;
                Translations[name] = value;
                if (value.Length > Longest)
                    Longest = value.Length;
            }

            Files[file] = File.GetLastWriteTimeUtc(file);
        }
    }
}
