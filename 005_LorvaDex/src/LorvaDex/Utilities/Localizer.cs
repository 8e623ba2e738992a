/*
 * Loads translations from the *.resx.txt files in one folder, grouping them by a language code
 * taken from each file name, and serves string lookups. Each lookup first compares the files'
 * write times with those recorded at parse time, and reparses every file if they disagree. The
 * constructor does the first load, so the folder must already exist then.
 */
using BrireTo.SDK.MimeMex;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class Localizer
    {
        private string _localeFolder;
        private Dictionary<string, LanguageMapEntry> _languageMap;

        public Localizer(string localeFolder)
        {
            _localeFolder = localeFolder;
            UpdateIfNeeded();
        }

        void UpdateIfNeeded()
        {
            // A null map gives null, so == true fails and a load follows. A language counts as
            // current only if every file's language code and write time appear in that entry's
            // LastWriteTimes.
            bool uptodate = _languageMap?.All(kvp => {
                var f = Directory.GetFiles(_localeFolder, "*.resx.txt", SearchOption.TopDirectoryOnly);
                var entries = f.Select(fp => new FileInfo(fp))
                    .Select(fi => (lang: LDStringExt.ExtractLangCode(fi.Name), stamp: fi.LastWriteTimeUtc));
                return entries.All(fc => kvp.Value.LastWriteTimes.TryGetValue(fc.lang, out var time) && time == fc.stamp);
            }) == true;
            if (!uptodate)
            {
                // Every file is parsed again, not only the changed ones.
                var files = Directory.GetFiles(_localeFolder, "*.resx.txt", SearchOption.TopDirectoryOnly);
                foreach (var file in files)
                {
                    var lang = LDStringExt.ExtractLangCode(Path.GetFileName(file));
                    ParseLocalFile(file, lang);
                }
            }
        }

        void ParseLocalFile(string file, string lang)
        {
            if (_languageMap == null)
                _languageMap = new Dictionary<string, LanguageMapEntry>();
            // Files that share a language code feed the same entry.
            if (!_languageMap.TryGetValue(lang, out var entry))
                _languageMap[lang] = entry = new LanguageMapEntry();
            entry.ParseLocalFile(file);
            // The stamp is recorded after parsing, so a file is marked only once it has been read
            // without throwing.
            entry.LastWriteTimes[lang] = File.GetLastWriteTimeUtc(file);
        }

        /// <summary>
        /// The text of a string in a language, or null when no locale file of that language holds it.
        /// </summary>
        public string GetString(string lang, string key)
        {
            // Runs before each lookup, so Directory.GetFiles throws here if the folder has been
            // removed.
            UpdateIfNeeded();
            return _languageMap != null && _languageMap.TryGetValue(lang, out var entry)
                && entry.Translations.TryGetValue(key, out var text) ? text : null;
        }
    }
}
