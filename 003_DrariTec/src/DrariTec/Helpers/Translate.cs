using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Plugin.Multilingual;
using System.Text.RegularExpressions;
using System.Resources;
using System.IO;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.MimeMex;
using LDStrings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DrariTec.Helpers
{
    using System = global::System;
    /// <summary>
    /// Localizer class to create translations
    /// </summary>
    public class Localizer {
        #region Constants

        /// <summary>
        /// Regex for unambiguous IDS with definition
        /// IDS_UNAMBIG_APPLE=Apple comment on the fruit.
        /// </summary>
        private static readonly Regex IDSDefinition = new Regex("^(IDS_UNAMBIG_[_a-zA-Z0-9]+)=(.*$)", RegexOptions.Compiled);

        /// <summary>
        /// Regex for any use of an unambiguous IDS
        /// </summary>
        private static readonly Regex IDSUsage = new Regex("Strings.(IDS_UNAMBIG_[_a-zA-Z0-9]+)", RegexOptions.Compiled);

        #endregion Constants

        #region Private Fields

        /// <summary>
        /// Input folder for source material
        /// </summary>
        private static string s_localeFolder;

        /// <summary>
        /// Cool down on intiializing
        /// </summary>
        private static bool initializing;

        /// <summary>
        /// Whether localization has been intiialized
        /// </summary>
        private static bool initialized;

        /// <summary>
        /// Mutex locker for single thread operation
        /// </summary>
        private static object mutex = new object();

        /// <summary>
        /// Language map for source material
        /// </summary>
        private static Dictionary<string, (Dictionary<string, string> IDSData, string InputFile, DateTime LocaleFolderModified)> s_languageMap;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Gets the current number of languages: those the app's strings are shipped in
        /// </summary>
        public static IEnumerable<string> Languages { get; } = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures)
            .Where(c => c.Name != "" && new System.Resources.ResourceManager(ResourceProxy.ResourceManager.BaseName, typeof(ResourceProxy).Assembly).GetResourceSet(c, true, false) != null).Select(c => c.Name).ToList();

        #endregion Public Properties

        #region Private Properties

        /// <summary>
        /// Gets or sets the doc Root path
        /// </summary>
        private static string DocRoot { get; set; }

        /// <summary>
        /// Gets or sets the output Root path
        /// </summary>
        private static string OutRoot { get; set; }

        /// <summary>
        /// Gets or sets the current language
        /// </summary>
        private static string CurLang { get; set; }

        /// <summary>
        /// Gets the last saved application language file
        /// </summary>
        private static string AppLangFile { get; }

        #endregion Private Properties

        #region Public Methods

        /// <summary>
        /// Load the application initial locale
        /// </summary>
        public static void LoadAppLocale()
        {
            InitLocalizer(null, null);
            SetCurrentLanguage(AppLangFile);
        }

        /// <summary>
        /// Performa any initialization necessary on the localization if it is not already intiialized
        /// </summary>
        /// <param name="docRoot">Document root path for localizing</param>
        /// <param name="outputRoot">Output root path for localizing</param>
        public static void InitLocalizer(string docRoot, string outputRoot)
        {
            docRoot = docRoot ?? DocRoot;
            outputRoot = outputRoot ?? OutRoot;
            if (initialized && !initializing) return;
            lock (mutex)
            {
                if (initialized && !initializing) return;
                initializing = true;

                try
                {
                    s_languageMap = new Dictionary<string, (Dictionary<string, string> IDSData, string InputFile, DateTime LocaleFolderModified)>();

                    foreach (string file in Directory.EnumerateFiles(docRoot))
                    {
                        if (!file.EndsWith(".md"))
                        {
                            continue;
                        }

                        ParseLocalFile(file, Path.GetFileNameWithoutExtension(file).Substring(0, 3), File.GetLastWriteTime(file));
                    }

                    SetCurrentLanguage(0, docRoot, CrossMultilingual.Current.CurrentCultureInfo.Name);
                    initialized = true;
                }
                finally
                {
                    initializing = false;
                }
            }
        }

        /// <summary>
        /// Set the current language
        /// </summary>
        /// <param name="lang">Language to change to</param>
        public static void SetCurrentLanguage(string lang)
        {
            if (s_languageMap.TryGetValue(lang, out var data))
            {
                Strings.RESOURCES = data.IDSData;
            }
            else
            {
                throw new InvalidOperationException("Language does not exist: " + lang);
            }
        }

        /// <summary>
        /// Sets the current language.
        /// </summary>
        /// <param name="val">Value to check</param>
        /// <param name="docRoot">Document root path</param>
        /// <param name="lang">Language to change to</param>
        private static void SetCurrentLanguage(int val, string docRoot, string lang)
        {
            // Load source file if something changed with it successfully, or it needs to be parsed for the first time.
            var file = Directory.EnumerateFiles(docRoot).FirstOrDefault(f => f.EndsWith(".md") && lang.StartsWith(Path.GetFileNameWithoutExtension(f).Substring(0, 3)));
            if (file != null && (!s_languageMap.TryGetValue(lang.Substring(0, 3), out var data) ||
                data.InputFile != file
                || data.LocaleFolderModified != File.GetLastWriteTime(file)))
            {
                ParseLocalFile(file, Path.GetFileNameWithoutExtension(file).Substring(0, 3), File.GetLastWriteTime(file));
            }

            s_languageMap.TryGetValue(lang.Substring(0, 3), out data);

            if (data.IDSData == null && CrossMultilingual.Current.CurrentCultureInfo.Name.Length > 2)
            {
                if (s_languageMap.TryGetValue(CrossMultilingual.Current.CurrentCultureInfo.Name.Substring(0, 2), out data))
                {
                    Strings.RESOURCES = data.IDSData;
                }
                else
                {
                    throw new InvalidDataException("language does not exist: " + lang);
                }
            }
            else
            {
                Strings.RESOURCES = data.IDSData;
            }
        }

        /// <summary>
        /// Performa any localization to the directory
        /// </summary>
        /// <param name="dir">Input dirctory info</param>
        /// <param name="langCode">Language code to localize to</param>
        /// <param name="outputFolder">Output folder when localizing</param>
        private static void LocalizeDirectory(DirectoryInfo dir, string langCode, string outputFolder)
        {
            string absoluteActualOutputFolder;

            if (outputFolder.StartsWith("."))
            {
                if (outputFolder.StartsWith("./"))
                {
                    outputFolder = outputFolder.Substring(2);
                    absoluteActualOutputFolder = Path.Combine(dir.FullName, outputFolder);
                }
                else
                {
                    absoluteActualOutputFolder = Path.Combine(dir.FullName, outputFolder);
                }
            }
            else
            {
                absoluteActualOutputFolder = outputFolder;
            }

            foreach (FileSystemInfo itemInfo in dir.EnumerateFileSystemInfos("*.cs"))
            {
                if (itemInfo is FileInfo file)
                {
                    Debug.WriteLine("Translating " + file.FullName);
                }
                else if (itemInfo is DirectoryInfo subdir)
                {
                    LocalizeDirectory(subdir, langCode, outputFolder);
                }
            }
        }

        /// <summary>
        /// Parses the local file.
        /// </summary>
        /// <param name="file">Fie to parse</param>
        /// <param name="lang">Language</param>
        /// <param name="modDate">Modification date of file</param>
        private static void ParseLocalFile(string file, string lang, DateTime modDate)
        {
            var data = new Dictionary<string, string>();
            using (StreamReader sr = File.OpenText(file))
            {
                string str;
                while ((str = sr.ReadLine()) != null)
                {
                    var match = IDSDefinition.Match(str);
                    if (!match.Success)
                    {
                        continue;
                    }

                    string value = match.Groups[2].Value;

                    if (Techniques.Format == ResourceGenerationFormat.CSharp)
                    {
                        value = value.Replace(@"{", @"{{");
                        value = value.Replace(@"}", @"}}");
                        int pos = -1;
                        while ((pos = value.IndexOf('%', pos + 1)) >= 0 && pos + 1 < value.Length)
                        {
                            value = value.Substring(0, pos) + "{" + value[++pos] + "}" + value.Substring(++pos);
                        }
                    }

                    data[match.Groups[1].Value] = value;
                }
            }

            s_languageMap[lang] = (data, file, modDate);
        }
    }

    #endregion Private Methods

    /// <summary>
    /// Markup extension to translate text within XAML
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        /// <summary>
        /// Resource identifier for the translated strings
        /// </summary>
        private const string ResourceId = "BrireTo.SDK.LorvaDex.Properties";

        /// <summary>
        /// Gets or sets the text to translate
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The text in the current language, or the text itself where the language has none for it
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return Strings.RESOURCES.TryGetValue(Text, out string translated) ? translated : Text;
        }
    }
}
