/*
 * Serves localized text from the assembly's resources through static read-only properties of the
 * partial Resources class. Each getter passes a key, spelled exactly as its property name, with
 * the resourceCulture field to ResourceManager.GetString. Every read therefore does a fresh
 * lookup, and the answer follows whatever culture is set at that moment. Nothing is cached,
 * defaulted or validated here, so a key absent from every resource set in the fallback chain comes
 * back as null. The properties are listed in the order of their keys compared ordinally after
 * lowercasing.
 */
namespace BrireTo.SDK.MimeMex.Properties
{
    public partial class Resources
    {

        /// <summary>
        /// Each read calls GetString anew with the current resourceCulture, so switching that
        /// culture between two reads can give two different texts from this one property.
        /// </summary>
        public static string GIDS_FAILED_TO_IMPORT_PROPERTY_FILE
        {
            // NoInlining keeps the JIT from folding this getter into its callers, so each access
            // stays a real call into this accessor.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // When resourceCulture is null, GetString uses the calling thread's
                // CurrentUICulture; otherwise it searches that culture, then its parent cultures,
                // then the neutral resources.
                return ResourceManager.GetString("GIDS_FAILED_TO_IMPORT_PROPERTY_FILE", resourceCulture);
            }
        }

        /// <summary>
        /// The result is null when no resource set in the fallback chain holds this key; passing
        /// that null as the format to string.Format throws ArgumentNullException.
        /// </summary>
        public static string GIDS_FAILED_TO_LOAD_SPREADSHEET
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // GetString throws InvalidOperationException if this key holds a non-string value,
                // and MissingManifestResourceException if no neutral resources can be found at
                // all.
                return ResourceManager.GetString("GIDS_FAILED_TO_LOAD_SPREADSHEET", resourceCulture);
            }
        }

        /// <summary>
        /// This static, parameterless property can be read from any thread; ResourceManager lookups
        /// may run concurrently, so the getter takes no lock.
        /// </summary>
        public static string GIDS_FAILED_TO_MOVE_FOLDER
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FAILED_TO_MOVE_FOLDER", resourceCulture);
            }
        }

        /// <summary>
        /// This key is upper case with underscores, unlike the camel-case keys further down; the
        /// lookup uses the exact spelling, so the resource entry must match it.
        /// </summary>
        public static string GIDS_FAILED_TO_OPEN_DATA_FILE
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FAILED_TO_OPEN_DATA_FILE", resourceCulture);
            }
        }

        /// <summary>
        /// The getter neither trims nor formats the text. If the stored string holds placeholders,
        /// filling them is left to the caller.
        /// </summary>
        public static string GIDS_FAILED_TO_READ_CAL_SETTINGS
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FAILED_TO_READ_CAL_SETTINGS", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FAILED_TO_READ_DATE_TIME_FROM_METER follows GIDS_FAILED_TO_READ_CAL_SETTINGS
        /// because 'd' sorts after 'c' once both keys are lowercased.
        /// </summary>
        public static string GIDS_FAILED_TO_READ_DATE_TIME_FROM_METER
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FAILED_TO_READ_DATE_TIME_FROM_METER", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FAILED_TO_RENAME and GIDS_FAILED_TO_RENAME_FOLDER are separate entries; GetString
        /// matches whole keys, so neither returns the other's text.
        /// </summary>
        public static string GIDS_FAILED_TO_RENAME
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FAILED_TO_RENAME", resourceCulture);
            }
        }

        public static string GIDS_FAILED_TO_RENAME_FOLDER
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FAILED_TO_RENAME_FOLDER", resourceCulture);
            }
        }

        /// <summary>
        /// Nothing is cached in this class; the resource manager keeps its loaded per-culture
        /// resource sets, and that is what makes repeated reads cheap.
        /// </summary>
        public static string GIDS_FAILED_TO_SAVE
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FAILED_TO_SAVE", resourceCulture);
            }
        }

        /// <summary>
        /// A missing translation for the current culture is not an error. The lookup falls back to
        /// the neutral text, and only an entry absent everywhere yields null.
        /// </summary>
        public static string GIDS_FAILED_TO_TRANSLATE_FILE
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FAILED_TO_TRANSLATE_FILE", resourceCulture);
            }
        }

        /// <summary>
        /// This key begins the camel-case run with a lowercase 'f', while GIDS_FailedToReboot below
        /// uses a capital 'F'; each spelling must match its resource entry exactly.
        /// </summary>
        public static string GIDS_failedSecureSession
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_failedSecureSession", resourceCulture);
            }
        }

        /// <summary>
        /// Under the lowercase ordering, GIDS_failedSecureSession comes before this key because
        /// "faileds" compares less than "failedt".
        /// </summary>
        public static string GIDS_failedToApplyEditBandOffset
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_failedToApplyEditBandOffset", resourceCulture);
            }
        }

        /// <summary>
        /// Unless the manager's IgnoreCase is set, the lookup is case-sensitive, so
        /// GIDS_FAILEDTOIMPORTHOSTSTABLE would not find this entry.
        /// </summary>
        public static string GIDS_failedToImportHostsTable
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_failedToImportHostsTable", resourceCulture);
            }
        }

        /// <summary>
        /// No argument checking is needed here, because the key is a compile-time constant and
        /// resourceCulture is the only input that varies.
        /// </summary>
        public static string GIDS_failedToPushSettings
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_failedToPushSettings", resourceCulture);
            }
        }

        /// <summary>
        /// The capital 'F' is part of the key. GIDS_failedToReboot would look up a different entry
        /// and, unless one exists, return null.
        /// </summary>
        public static string GIDS_FailedToReboot
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FailedToReboot", resourceCulture);
            }
        }

        /// <summary>
        /// The text returned is that of the culture in effect at the moment of the call; code that
        /// stores the result keeps that text after a later culture change.
        /// </summary>
        public static string GIDS_FailedToResetMeterWhileFormatting
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FailedToResetMeterWhileFormatting", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FailedToStopAndReboot is a different entry from GIDS_FailedToReboot, and neither
        /// lookup borrows the other's text when one is missing.
        /// </summary>
        public static string GIDS_FailedToStopAndReboot
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FailedToStopAndReboot", resourceCulture);
            }
        }

        /// <summary>
        /// The property name and the key agree exactly, so a search for either one finds both the
        /// accessor and the resource entry.
        /// </summary>
        public static string GIDS_failedToUpdateSettings
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_failedToUpdateSettings", resourceCulture);
            }
        }

        /// <summary>
        /// The mixed-case "Xlsx" and "Csv" in this key are matched literally against the resource
        /// name, like every other character.
        /// </summary>
        public static string GIDS_failedToWriteXlsxFileSoCsvNotCreated
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_failedToWriteXlsxFileSoCsvNotCreated", resourceCulture);
            }
        }

        /// <summary>
        /// This key sits after the failedTo group because "failedtr" compares greater than
        /// "failedto" at the 'r'.
        /// </summary>
        public static string GIDS_failedTransferSettings
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_failedTransferSettings", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fast, GIDS_fault and GIDS_favorite follow one another because the letters after
        /// "fa" ('s', 'u' and 'v') sort in that order.
        /// </summary>
        public static string GIDS_fast
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fast", resourceCulture);
            }
        }

        /// <summary>
        /// A null result from a missing key adds nothing when concatenated, because C# string
        /// concatenation treats null as empty.
        /// </summary>
        public static string GIDS_fault
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fault", resourceCulture);
            }
        }

        /// <summary>
        /// How long or short a key is has no bearing on the lookup; the cost is the same search in
        /// the culture's resource set.
        /// </summary>
        public static string GIDS_favorite
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_favorite", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FFT_DATA_CORRUPTED and GIDS_FFT_MODE use upper case and underscores, while the fft
        /// keys that follow use camel case; each is looked up exactly as written.
        /// </summary>
        public static string GIDS_FFT_DATA_CORRUPTED
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FFT_DATA_CORRUPTED", resourceCulture);
            }
        }

        /// <summary>
        /// Once keys are lowercased, '_' sorts before every letter, so these two upper-case
        /// GIDS_FFT_ keys come ahead of every GIDS_fft camel-case key.
        /// </summary>
        public static string GIDS_FFT_MODE
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FFT_MODE", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fftAverageCount and GIDS_fftAverageSpectrum share a prefix but are fetched as two
        /// independent entries.
        /// </summary>
        public static string GIDS_fftAverageCount
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftAverageCount", resourceCulture);
            }
        }

        /// <summary>
        /// Each getter stands alone, so a failure to find this key affects only this property and
        /// none of its neighbours.
        /// </summary>
        public static string GIDS_fftAverageSpectrum
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftAverageSpectrum", resourceCulture);
            }
        }

        /// <summary>
        /// The result for GIDS_fftCount is unrelated to GIDS_fftAverageCount or
        /// GIDS_fftOverallCount; a shared ending has no effect on matching.
        /// </summary>
        public static string GIDS_fftCount
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftCount", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fftFrequencySpan and GIDS_frequencySpan further down are separate keys, so changing
        /// the text of one leaves the other unchanged.
        /// </summary>
        public static string GIDS_fftFrequencySpan
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftFrequencySpan", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fftFrequencyWeighting is distinct from GIDS_frequencyWeighting; only the exact key
        /// passed here decides which text comes back.
        /// </summary>
        public static string GIDS_fftFrequencyWeighting
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftFrequencyWeighting", resourceCulture);
            }
        }

        /// <summary>
        /// Because this getter cannot be inlined, a profiler or stack trace shows get_GIDS_fftLines
        /// as its own frame.
        /// </summary>
        public static string GIDS_fftLines
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftLines", resourceCulture);
            }
        }

        /// <summary>
        /// 'a' sorts before 'e', which places GIDS_fftMaxSpectrum ahead of the
        /// GIDS_fftMeasurementHistory group.
        /// </summary>
        public static string GIDS_fftMaxSpectrum
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftMaxSpectrum", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fftMeasurementHistory is a prefix of the three keys that follow; keys are compared
        /// whole, so this lookup returns only its own entry.
        /// </summary>
        public static string GIDS_fftMeasurementHistory
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftMeasurementHistory", resourceCulture);
            }
        }

        /// <summary>
        /// The Avg, Max and Rms variants follow the alphabetical order of their suffixes after the
        /// shared GIDS_fftMeasurementHistory prefix.
        /// </summary>
        public static string GIDS_fftMeasurementHistoryAvg
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftMeasurementHistoryAvg", resourceCulture);
            }
        }

        /// <summary>
        /// The lookup returns the culture's text if present, otherwise the nearest parent
        /// culture's, otherwise the neutral resource's, and otherwise null.
        /// </summary>
        public static string GIDS_fftMeasurementHistoryMax
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftMeasurementHistoryMax", resourceCulture);
            }
        }

        /// <summary>
        /// Every accessor in this list calls the same ResourceManager with the same
        /// resourceCulture; only the key string differs between them.
        /// </summary>
        public static string GIDS_fftMeasurementHistoryRms
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftMeasurementHistoryRms", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fftOverall sits before GIDS_fftOverallCount because a key that is a prefix of
        /// another sorts first.
        /// </summary>
        public static string GIDS_fftOverall
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftOverall", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fftOverallCount is fetched as its own entry; it does not combine GIDS_fftOverall
        /// with any other text.
        /// </summary>
        public static string GIDS_fftOverallCount
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftOverallCount", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fftOverload comes after GIDS_fftOverallCount because the 'l' in "overlo" sorts
        /// after the 'a' in "overal".
        /// </summary>
        public static string GIDS_fftOverload
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftOverload", resourceCulture);
            }
        }

        /// <summary>
        /// Strings are immutable, so handing the returned instance to several callers cannot let
        /// one of them change another's copy.
        /// </summary>
        public static string GIDS_fftOverloadsDuration
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftOverloadsDuration", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fftRange and GIDS_frequencyRange are different keys, because the fft prefix is part
        /// of the name that GetString matches.
        /// </summary>
        public static string GIDS_fftRange
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftRange", resourceCulture);
            }
        }

        /// <summary>
        /// The getter takes no lock and has no side effect beyond the manager loading resource sets
        /// when they are first needed.
        /// </summary>
        public static string GIDS_fftRecordCount
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftRecordCount", resourceCulture);
            }
        }

        /// <summary>
        /// If resourceCulture names a culture with no satellite resources, GetString still succeeds
        /// by falling back; this property returns null only when the neutral entry is missing too.
        /// </summary>
        public static string GIDS_fftResolution
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftResolution", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fftRmsSpectrum sorts after GIDS_fftResolution because 'm' follows 'e' in the letter
        /// after "fftR".
        /// </summary>
        public static string GIDS_fftRmsSpectrum
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftRmsSpectrum", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fftRunMode and GIDS_FFT_MODE are separate entries, because their case and
        /// underscores make them different keys.
        /// </summary>
        public static string GIDS_fftRunMode
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftRunMode", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fftSettings comes before GIDS_fftsInAverage under the lowercase ordering because
        /// "fftse" compares less than "fftsi".
        /// </summary>
        public static string GIDS_fftSettings
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftSettings", resourceCulture);
            }
        }

        /// <summary>
        /// The lowercase 's' after "fft" in GIDS_fftsInAverage is part of the key and must be kept
        /// wherever the entry is referenced.
        /// </summary>
        public static string GIDS_fftsInAverage
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftsInAverage", resourceCulture);
            }
        }

        /// <summary>
        /// No default text is supplied, so if GetString returns null, callers of GIDS_fftTime
        /// receive null.
        /// </summary>
        public static string GIDS_fftTime
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftTime", resourceCulture);
            }
        }

        /// <summary>
        /// The accessor is public and static, so code reads this text without creating a Resources
        /// instance.
        /// </summary>
        public static string GIDS_fftTonality
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftTonality", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fftWindow ends the run of fft camel-case keys; GIDS_FILE_CONTAINS_NO_VALID_DATA
        /// follows because "fi" sorts after "ff".
        /// </summary>
        public static string GIDS_fftWindow
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fftWindow", resourceCulture);
            }
        }

        /// <summary>
        /// The upper-case GIDS_FILE_ group sorts before GIDS_fileAverage because, once lowercased,
        /// the '_' after "FILE" is lower than any letter.
        /// </summary>
        public static string GIDS_FILE_CONTAINS_NO_VALID_DATA
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILE_CONTAINS_NO_VALID_DATA", resourceCulture);
            }
        }

        /// <summary>
        /// Two reads under an unchanged culture give equal text; C# == on strings compares
        /// contents, so that holds whether or not the two instances coincide.
        /// </summary>
        public static string GIDS_FILE_DOWNLOAD_WAS_CANCELED
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILE_DOWNLOAD_WAS_CANCELED", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FILE_FILTER_TXT_ALL and GIDS_FILE_FILTER_ZIP_PEM differ only after "FILTER_", where
        /// 'T' before 'Z' sets their order.
        /// </summary>
        public static string GIDS_FILE_FILTER_TXT_ALL
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILE_FILTER_TXT_ALL", resourceCulture);
            }
        }

        /// <summary>
        /// Whatever structure the stored text has, this getter returns it unparsed; any splitting
        /// is done by the code that reads it.
        /// </summary>
        public static string GIDS_FILE_FILTER_ZIP_PEM
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILE_FILTER_ZIP_PEM", resourceCulture);
            }
        }

        /// <summary>
        /// CurrentUICulture is set per thread and is used only when resourceCulture is null. A
        /// culture change therefore reaches other threads' reads only through resourceCulture.
        /// </summary>
        public static string GIDS_FILE_MAY_BE_OPEN
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILE_MAY_BE_OPEN", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FILE_NAME_TOO_LONG and GIDS_fileName are separate keys, kept apart by their
        /// underscores and case.
        /// </summary>
        public static string GIDS_FILE_NAME_TOO_LONG
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILE_NAME_TOO_LONG", resourceCulture);
            }
        }

        /// <summary>
        /// The key is resolved on each call rather than when the type loads, so a missing entry
        /// shows up only when this property is read.
        /// </summary>
        public static string GIDS_FILE_OPERATION_ERROR
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILE_OPERATION_ERROR", resourceCulture);
            }
        }

        /// <summary>
        /// The key, including "INT32", is an opaque name here; the getter checks and computes no
        /// size.
        /// </summary>
        public static string GIDS_FILE_SIZE_GREATER_THAN_INT32_RANGE
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILE_SIZE_GREATER_THAN_INT32_RANGE", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FILE_TOO_LARGE comes before GIDS_FILE_TOO_LARGE_OPEN_EXCEL because a key that is a
        /// prefix of another sorts first; both are fetched independently.
        /// </summary>
        public static string GIDS_FILE_TOO_LARGE
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILE_TOO_LARGE", resourceCulture);
            }
        }

        /// <summary>
        /// A lookup for this longer key never falls back to GIDS_FILE_TOO_LARGE; if
        /// GIDS_FILE_TOO_LARGE_OPEN_EXCEL is missing, the result is simply null.
        /// </summary>
        public static string GIDS_FILE_TOO_LARGE_OPEN_EXCEL
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILE_TOO_LARGE_OPEN_EXCEL", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FILE_TYPE_UNKNOWN and GIDS_fileType are different entries; only the exact spelling
        /// passed to GetString matters.
        /// </summary>
        public static string GIDS_FILE_TYPE_UNKNOWN
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILE_TYPE_UNKNOWN", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fileAverage starts the camel-case file keys, which follow all GIDS_FILE_ keys under
        /// the lowercase ordering.
        /// </summary>
        public static string GIDS_fileAverage
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileAverage", resourceCulture);
            }
        }

        /// <summary>
        /// An exception from the lookup, such as one for missing neutral resources, passes straight
        /// out of this getter to the caller.
        /// </summary>
        public static string GIDS_fileFoldersFailedToDelete
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileFoldersFailedToDelete", resourceCulture);
            }
        }

        /// <summary>
        /// Each getter body is a single expression with no branching, so its behaviour is entirely
        /// that of GetString for this key and culture.
        /// </summary>
        public static string GIDS_fileHasBeenMerged
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileHasBeenMerged", resourceCulture);
            }
        }

        /// <summary>
        /// resourceCulture is read at call time. When it is null, the calling thread's
        /// CurrentUICulture is used, and that can differ between a UI thread and a worker thread.
        /// </summary>
        public static string GIDS_fileMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileMenuItem", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fileName is a prefix of GIDS_fileNameOnMeter and GIDS_fileNameOnPC; each of the
        /// three keys is matched whole and resolved separately.
        /// </summary>
        public static string GIDS_fileName
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileName", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fileNameOnMeter sorts before GIDS_fileNameOnPC because 'm' comes before 'p'.
        /// </summary>
        public static string GIDS_fileNameOnMeter
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileNameOnMeter", resourceCulture);
            }
        }

        /// <summary>
        /// The upper-case "PC" ending is part of the key; lowercasing it would name a different
        /// entry.
        /// </summary>
        public static string GIDS_fileNameOnPC
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileNameOnPC", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fileOptions lies between the fileNameOn keys and GIDS_fileRegisters because "fileo"
        /// falls between "filen" and "filer".
        /// </summary>
        public static string GIDS_fileOptions
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileOptions", resourceCulture);
            }
        }

        /// <summary>
        /// These accessors only read and have no setters; nothing is written back to the resources.
        /// </summary>
        public static string GIDS_fileRegisters
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileRegisters", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FILES and GIDS_filesLowerCase are different entries, and without IgnoreCase on the
        /// manager, case alone keeps GIDS_FILES from matching a key such as GIDS_files.
        /// </summary>
        public static string GIDS_FILES
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILES", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FILES_DOWNLOADED_TO_FOLDER comes right after GIDS_FILES because the prefix key
        /// sorts first and '_' is the lowest character once lowercased.
        /// </summary>
        public static string GIDS_FILES_DOWNLOADED_TO_FOLDER
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FILES_DOWNLOADED_TO_FOLDER", resourceCulture);
            }
        }

        /// <summary>
        /// 'i' sorts before 'w', so GIDS_filesFoldersInsideProjectFolder comes before
        /// GIDS_filesFoldersWillRemain; the two share a prefix but are separate lookups.
        /// </summary>
        public static string GIDS_filesFoldersInsideProjectFolder
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_filesFoldersInsideProjectFolder", resourceCulture);
            }
        }

        /// <summary>
        /// When the current culture lacks this key, the fallback returns a parent culture's text,
        /// with no marker telling the caller which culture answered.
        /// </summary>
        public static string GIDS_filesFoldersWillRemain
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_filesFoldersWillRemain", resourceCulture);
            }
        }

        /// <summary>
        /// filesLowerCase is a literal key; the getter never changes the case of the text it
        /// returns.
        /// </summary>
        public static string GIDS_filesLowerCase
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_filesLowerCase", resourceCulture);
            }
        }

        /// <summary>
        /// The text is fetched only when the property is read, so code that copies it once keeps
        /// the culture that was active at that time.
        /// </summary>
        public static string GIDS_filesOnMeterIconTooltip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_filesOnMeterIconTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_filesWillBeOverwritten comes before GIDS_fileSystem because "filesw" is less than
        /// "filesy".
        /// </summary>
        public static string GIDS_filesWillBeOverwritten
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_filesWillBeOverwritten", resourceCulture);
            }
        }

        /// <summary>
        /// Lowercased, the capital 'S' in GIDS_fileSystem compares as 's', so this key sorts among
        /// the "files" keys rather than after GIDS_fileType.
        /// </summary>
        public static string GIDS_fileSystem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileSystem", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fileType comes after the "files" group because 't' follows 's' at the fifth letter.
        /// </summary>
        public static string GIDS_fileType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileType", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fileUploadFailed is a prefix of GIDS_fileUploadFailedStart; GetString matches whole
        /// keys, so each returns only its own entry.
        /// </summary>
        public static string GIDS_fileUploadFailed
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileUploadFailed", resourceCulture);
            }
        }

        /// <summary>
        /// The getter hands back GetString's result unchanged and does not build it from
        /// GIDS_fileUploadFailed and another text.
        /// </summary>
        public static string GIDS_fileUploadFailedStart
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileUploadFailedStart", resourceCulture);
            }
        }

        /// <summary>
        /// The digit in GIDS_fileWillBeSavedAsHvm2 is part of the key and is matched like any
        /// letter.
        /// </summary>
        public static string GIDS_fileWillBeSavedAsHvm2
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileWillBeSavedAsHvm2", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fileWithMultRecordsTooLarge follows GIDS_fileWillBeSavedAsHvm2 because "filewit"
        /// compares greater than "filewil".
        /// </summary>
        public static string GIDS_fileWithMultRecordsTooLarge
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fileWithMultRecordsTooLarge", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_Filter starts with a capital 'F' but sorts after the "file" keys, because only the
        /// lowercased form decides the order and "filt" follows "file".
        /// </summary>
        public static string GIDS_Filter
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_Filter", resourceCulture);
            }
        }

        /// <summary>
        /// The getter does not catch the exceptions GetString can throw, such as
        /// InvalidOperationException for a non-string entry under this key.
        /// </summary>
        public static string GIDS_finishedPushingSettingsToSelected
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_finishedPushingSettingsToSelected", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FIRMUPG_FAIL starts a group of upper-case keys that all share the prefix
        /// GIDS_FIRMUPG_; their suffixes select the entry.
        /// </summary>
        public static string GIDS_FIRMUPG_FAIL
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FIRMUPG_FAIL", resourceCulture);
            }
        }

        /// <summary>
        /// The G4 keys sort after GIDS_FIRMUPG_FAIL because "_g" follows "_f" once lowercased.
        /// </summary>
        public static string GIDS_FIRMUPG_G4_FAIL
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FIRMUPG_G4_FAIL", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FIRMUPG_G4_SAME and GIDS_FIRMUPG_SAME further down are different entries; dropping
        /// "G4_" changes which one GetString finds.
        /// </summary>
        public static string GIDS_FIRMUPG_G4_SAME
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FIRMUPG_G4_SAME", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FIRMUPG_G4_SUCCESS is a prefix of GIDS_FIRMUPG_G4_SUCCESS_DWNGRADE; the two are
        /// fetched independently.
        /// </summary>
        public static string GIDS_FIRMUPG_G4_SUCCESS
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FIRMUPG_G4_SUCCESS", resourceCulture);
            }
        }

        /// <summary>
        /// DWNGRADE is matched letter for letter, so the resource entry must carry the same
        /// spelling.
        /// </summary>
        public static string GIDS_FIRMUPG_G4_SUCCESS_DWNGRADE
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FIRMUPG_G4_SUCCESS_DWNGRADE", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FIRMUPG_SAME sorts after the whole G4 group because 's' follows 'g' after
        /// "FIRMUPG_".
        /// </summary>
        public static string GIDS_FIRMUPG_SAME
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FIRMUPG_SAME", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FIRMUPG_SUCCESS ends this group; GIDS_firmware comes next because the 'u' in
        /// "firmu" sorts before the 'w' in "firmw".
        /// </summary>
        public static string GIDS_FIRMUPG_SUCCESS
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FIRMUPG_SUCCESS", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_firmware is a prefix of the keys that follow; each of them is looked up whole, so
        /// this entry never stands in for them.
        /// </summary>
        public static string GIDS_firmware
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_firmware", resourceCulture);
            }
        }

        /// <summary>
        /// Because '_' is the lowest character once lowercased, GIDS_FIRMWARE_NOT_SUPPORTED and
        /// GIDS_FIRMWARE_VERSION sit between GIDS_firmware and the camel-case firmware keys.
        /// </summary>
        public static string GIDS_FIRMWARE_NOT_SUPPORTED
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FIRMWARE_NOT_SUPPORTED", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FIRMWARE_VERSION returns stored text only; it performs no read other than the
        /// resource lookup.
        /// </summary>
        public static string GIDS_FIRMWARE_VERSION
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FIRMWARE_VERSION", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_firmwareFailedToUpdate and GIDS_firmwareFailedToUpload first differ at "Upd" versus
        /// "Upl", and 'd' before 'l' decides their order.
        /// </summary>
        public static string GIDS_firmwareFailedToUpdate
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_firmwareFailedToUpdate", resourceCulture);
            }
        }

        /// <summary>
        /// A missing entry here returns null even if a similar key such as
        /// GIDS_firmwareFailedToUpdate exists, because no near match is tried.
        /// </summary>
        public static string GIDS_firmwareFailedToUpload
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_firmwareFailedToUpload", resourceCulture);
            }
        }

        /// <summary>
        /// The text comes from the resource set for resourceCulture, or from a parent culture's set
        /// when this key is not translated there.
        /// </summary>
        public static string GIDS_firmwareInstalled
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_firmwareInstalled", resourceCulture);
            }
        }

        /// <summary>
        /// After the first lookup for a culture, reading GIDS_firmwareProcessingFailure is cheap,
        /// because the manager keeps the resource sets it has loaded.
        /// </summary>
        public static string GIDS_firmwareProcessingFailure
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_firmwareProcessingFailure", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_firmwareUpdateFailed and GIDS_firmwareUpdateSuccessful share the prefix
        /// GIDS_firmwareUpdate, which no property in this list uses on its own.
        /// </summary>
        public static string GIDS_firmwareUpdateFailed
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_firmwareUpdateFailed", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_firmwareUpdateSuccessful sorts before GIDS_firmwareUpgradeReqToEnAcct because "upd"
        /// is less than "upg".
        /// </summary>
        public static string GIDS_firmwareUpdateSuccessful
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_firmwareUpdateSuccessful", resourceCulture);
            }
        }

        /// <summary>
        /// The lookup for GIDS_firmwareUpgradeReqToEnAcct succeeds only if the resources spell the
        /// key exactly this way.
        /// </summary>
        public static string GIDS_firmwareUpgradeReqToEnAcct
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_firmwareUpgradeReqToEnAcct", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_firmwareVersionNotRead and GIDS_FIRMWARE_VERSION are separate keys, despite the
        /// words they share.
        /// </summary>
        public static string GIDS_firmwareVersionNotRead
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_firmwareVersionNotRead", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fishCumulative sorts after the firmware keys because 's' follows 'r' after "fi".
        /// </summary>
        public static string GIDS_fishCumulative
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fishCumulative", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FOLDER_ALREADY_EXISTS comes before GIDS_folders because the '_' after "FOLDER" is
        /// lower than the 's' of "folders".
        /// </summary>
        public static string GIDS_FOLDER_ALREADY_EXISTS
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FOLDER_ALREADY_EXISTS", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_folders is a lowercase key, distinct from any upper-case FOLDER key; default
        /// case-sensitive matching keeps them apart.
        /// </summary>
        public static string GIDS_folders
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_folders", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FORCE_REFRESH_OF_OLD_FILES and GIDS_FORCE_REFRESH_TOOLTIP share their first words;
        /// 'O' before 'T' sets the order, and each is its own entry.
        /// </summary>
        public static string GIDS_FORCE_REFRESH_OF_OLD_FILES
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FORCE_REFRESH_OF_OLD_FILES", resourceCulture);
            }
        }

        /// <summary>
        /// A caller that copies this text into a control keeps it after a culture change; reading
        /// the property again is what picks up the new culture.
        /// </summary>
        public static string GIDS_FORCE_REFRESH_TOOLTIP
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FORCE_REFRESH_TOOLTIP", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_forget is a prefix of the keys that follow, and each one is matched whole.
        /// </summary>
        public static string GIDS_forget
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_forget", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FORGET_OTHER and GIDS_FORGET_THIS come before GIDS_forgetMeter because '_' is lower
        /// than 'm' once keys are lowercased.
        /// </summary>
        public static string GIDS_FORGET_OTHER
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FORGET_OTHER", resourceCulture);
            }
        }

        /// <summary>
        /// If resourceCulture is a specific culture such as fr-FR, the lookup tries fr-FR, then fr,
        /// then the neutral resources for this key.
        /// </summary>
        public static string GIDS_FORGET_THIS
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FORGET_THIS", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_forgetMeter is a prefix of GIDS_forgetMeterButtonTooltip and
        /// GIDS_forgetMeterTooltip; each of the three is a separate entry.
        /// </summary>
        public static string GIDS_forgetMeter
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_forgetMeter", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_forgetMeterButtonTooltip comes before GIDS_forgetMeterTooltip because 'b' sorts
        /// before 't'.
        /// </summary>
        public static string GIDS_forgetMeterButtonTooltip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_forgetMeterButtonTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// The returned text is not escaped or encoded in any way, so any markup characters it
        /// holds reach the caller unchanged.
        /// </summary>
        public static string GIDS_forgetMeterTooltip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_forgetMeterTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_format is a prefix of both the upper-case FORMAT_ keys and the camel-case format
        /// keys below; all of them are fetched by exact key.
        /// </summary>
        public static string GIDS_format
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_format", resourceCulture);
            }
        }

        /// <summary>
        /// The upper-case GIDS_FORMAT_ keys sort ahead of GIDS_formatAndRestore because '_' is
        /// lower than 'a' once lowercased.
        /// </summary>
        public static string GIDS_FORMAT_NOT_WIFI_WARN
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FORMAT_NOT_WIFI_WARN", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FORMAT_RESTORE_SENT_TO_METER and GIDS_FORMAT_SENT_TO_METER are different keys; the
        /// extra "RESTORE_" selects a different entry.
        /// </summary>
        public static string GIDS_FORMAT_RESTORE_SENT_TO_METER
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FORMAT_RESTORE_SENT_TO_METER", resourceCulture);
            }
        }

        /// <summary>
        /// The three FORMAT_RESTORE_ keys follow the order of the letter after that prefix: 'S',
        /// 'U' and 'W'.
        /// </summary>
        public static string GIDS_FORMAT_RESTORE_UNSUCCESSFUL
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FORMAT_RESTORE_UNSUCCESSFUL", resourceCulture);
            }
        }

        /// <summary>
        /// "WIFI" here must match the case used in the resource entry, as it does in
        /// GIDS_FORMAT_NOT_WIFI_WARN.
        /// </summary>
        public static string GIDS_FORMAT_RESTORE_WITH_WIFI
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FORMAT_RESTORE_WITH_WIFI", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FORMAT_SENT_TO_METER follows the FORMAT_RESTORE_ group because 'S' comes after 'R'.
        /// </summary>
        public static string GIDS_FORMAT_SENT_TO_METER
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FORMAT_SENT_TO_METER", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FORMAT_UNSUCCESSFUL and GIDS_FORMAT_RESTORE_UNSUCCESSFUL are separate entries, so a
        /// missing one does not borrow the other's text.
        /// </summary>
        public static string GIDS_FORMAT_UNSUCCESSFUL
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FORMAT_UNSUCCESSFUL", resourceCulture);
            }
        }

        /// <summary>
        /// "MICROSD" is matched as written; the getter does no normalization of either the key or
        /// the text.
        /// </summary>
        public static string GIDS_FORMAT_USER_MICROSD_CARD
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FORMAT_USER_MICROSD_CARD", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_formatAndRestore and GIDS_FormatRestoreWARNING differ by "And" as well as by case,
        /// so neither lookup finds the other.
        /// </summary>
        public static string GIDS_formatAndRestore
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_formatAndRestore", resourceCulture);
            }
        }

        /// <summary>
        /// The capital 'F' in GIDS_FormatRestoreWARNING is part of the key;
        /// GIDS_formatRestoreWARNING would be a different name.
        /// </summary>
        public static string GIDS_FormatRestoreWARNING
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FormatRestoreWARNING", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FormatWARNING follows GIDS_FormatRestoreWARNING because 'w' sorts after 'r'.
        /// </summary>
        public static string GIDS_FormatWARNING
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FormatWARNING", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_forNormalizedAudioData follows the format keys because "forn" compares greater than
        /// "form".
        /// </summary>
        public static string GIDS_forNormalizedAudioData
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_forNormalizedAudioData", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_foundBadFileHeader and GIDS_foundDfuMeterFinishUpgrading follow the shared "found"
        /// in 'b'-before-'d' order.
        /// </summary>
        public static string GIDS_foundBadFileHeader
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_foundBadFileHeader", resourceCulture);
            }
        }

        /// <summary>
        /// A stored text that is empty rather than absent comes back as an empty string, not null,
        /// so the two cases can be told apart.
        /// </summary>
        public static string GIDS_foundDfuMeterFinishUpgrading
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_foundDfuMeterFinishUpgrading", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FREE_MEMORY sits between the found keys and GIDS_frequency, because "fr" follows
        /// "fo" and "free" comes before "freq".
        /// </summary>
        public static string GIDS_FREE_MEMORY
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FREE_MEMORY", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_frequency is a prefix of GIDS_frequency_Hz, GIDS_frequencyRange, GIDS_frequencySpan
        /// and GIDS_frequencyWeighting; each is resolved on its own.
        /// </summary>
        public static string GIDS_frequency
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_frequency", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_frequency_Hz comes before GIDS_frequencyRange because '_' is lower than 'r' once
        /// lowercased; the capital 'H' is still matched exactly.
        /// </summary>
        public static string GIDS_frequency_Hz
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_frequency_Hz", resourceCulture);
            }
        }

        /// <summary>
        /// The property holds no state of its own. What it returns depends only on the key,
        /// resourceCulture and the resources available at that moment.
        /// </summary>
        public static string GIDS_frequencyRange
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_frequencyRange", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_frequencySpan sorts after GIDS_frequencyRange because 's' follows 'r'.
        /// </summary>
        public static string GIDS_frequencySpan
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_frequencySpan", resourceCulture);
            }
        }

        /// <summary>
        /// With a neutral culture such as "de" in resourceCulture, there is no region step; the
        /// lookup goes from that culture straight to the neutral resources.
        /// </summary>
        public static string GIDS_frequencyWeighting
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_frequencyWeighting", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fromVersionToVersion is returned as stored; if its text holds format items, they
        /// stay unfilled until the caller formats it.
        /// </summary>
        public static string GIDS_fromVersionToVersion
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fromVersionToVersion", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fullAndThirdOctave starts a group sharing "full"; the next letters, 'a', 'o' and
        /// 's', give the group its order.
        /// </summary>
        public static string GIDS_fullAndThirdOctave
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fullAndThirdOctave", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fullObaRefSpectra comes before GIDS_fullObaUnderRange because 'r' sorts before 'u'
        /// after "fullOba".
        /// </summary>
        public static string GIDS_fullObaRefSpectra
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fullObaRefSpectra", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fullObaUnderRange comes before GIDS_fullOctave because the 'b' in "fullob" sorts
        /// before the 'c' in "fulloc".
        /// </summary>
        public static string GIDS_fullObaUnderRange
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fullObaUnderRange", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fullOctave is a prefix of GIDS_fullOctaveBandAnalysis, and the two are fetched
        /// independently.
        /// </summary>
        public static string GIDS_fullOctave
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fullOctave", resourceCulture);
            }
        }

        /// <summary>
        /// The getter forwards the manager's result as is; a null is not replaced by the key name
        /// or by any default text.
        /// </summary>
        public static string GIDS_fullOctaveBandAnalysis
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fullOctaveBandAnalysis", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_FullSpectra has a capital 'F' but still sorts after the fullO keys, because only
        /// the lowercased form sets the order and 's' follows 'o'.
        /// </summary>
        public static string GIDS_FullSpectra
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_FullSpectra", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fundamental follows every "full" key because 'n' comes after 'l' at the third
        /// letter.
        /// </summary>
        public static string GIDS_fundamental
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fundamental", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fwFileFailedToUnzip only returns text; the getter unzips nothing and reports no
        /// error itself.
        /// </summary>
        public static string GIDS_fwFileFailedToUnzip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fwFileFailedToUnzip", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_fwUpdateNegatesPtbApproval sorts before GIDS_fwUpgradeNotAllowed because "upd" is
        /// less than "upg".
        /// </summary>
        public static string GIDS_fwUpdateNegatesPtbApproval
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fwUpdateNegatesPtbApproval", resourceCulture);
            }
        }

        /// <summary>
        /// Several threads can read this key at once, because ResourceManager.GetString may be
        /// called concurrently.
        /// </summary>
        public static string GIDS_fwUpgradeNotAllowed
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_fwUpgradeNotAllowed", resourceCulture);
            }
        }

        /// <summary>
        /// The "g4" keys come before GIDS_gain because the digit '4' sorts before any letter.
        /// </summary>
        public static string GIDS_g4ManualsHelpMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_g4ManualsHelpMenuItem", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_G4OptionsDialog has an upper-case "G4" while its neighbours use "g4"; the lookup
        /// keeps each spelling exactly.
        /// </summary>
        public static string GIDS_G4OptionsDialog
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_G4OptionsDialog", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_g4RelHistManualsHelpMenuItem and GIDS_g4ManualsHelpMenuItem share an ending but
        /// differ earlier, so they are distinct entries.
        /// </summary>
        public static string GIDS_g4RelHistManualsHelpMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_g4RelHistManualsHelpMenuItem", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_g4TransitionHelpMenuItem follows GIDS_g4RelHistManualsHelpMenuItem because 't'
        /// follows 'r' after "g4".
        /// </summary>
        public static string GIDS_g4TransitionHelpMenuItem
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_g4TransitionHelpMenuItem", resourceCulture);
            }
        }

        /// <summary>
        /// A change to resourceCulture applies to GIDS_gain from the next read onward; earlier
        /// results keep their old text.
        /// </summary>
        public static string GIDS_gain
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_gain", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_general is a prefix of GIDS_generalInformation, and the two are separate entries.
        /// </summary>
        public static string GIDS_general
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_general", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_generalInformation comes before GIDS_generatedOverallData because the 'l' in
        /// "general" sorts before the 't' in "generat".
        /// </summary>
        public static string GIDS_generalInformation
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_generalInformation", resourceCulture);
            }
        }

        /// <summary>
        /// If the GIDS_generatedOverallData entry is missing, this property is null, and the getter
        /// neither logs nor throws.
        /// </summary>
        public static string GIDS_generatedOverallData
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_generatedOverallData", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_getStatusOnceTooltip follows the "gene" keys because 't' after "ge" sorts after
        /// 'n'.
        /// </summary>
        public static string GIDS_getStatusOnceTooltip
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_getStatusOnceTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// The three gps keys follow the order of the letter after "gps": 'c', 'n' and then 't'.
        /// </summary>
        public static string GIDS_gpsCorrection
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_gpsCorrection", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_gpsNotSynchronized keeps its mixed case; a lookup for an all-lowercase form would
        /// miss it unless IgnoreCase is enabled on the manager.
        /// </summary>
        public static string GIDS_gpsNotSynchronized
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_gpsNotSynchronized", resourceCulture);
            }
        }

        /// <summary>
        /// The result is a string for every culture; only its content changes with resourceCulture.
        /// </summary>
        public static string GIDS_gpsTimeSync
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_gpsTimeSync", resourceCulture);
            }
        }

        /// <summary>
        /// GIDS_graphs is the last key in this list, because "gr" sorts after "gp".
        /// </summary>
        public static string GIDS_graphs
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GIDS_graphs", resourceCulture);
            }
        }
    }
}
