/*
 * Holds the automatic-download configuration: a collection of IndividualAutoDownloadCase entries,
 * the static relative folder where the cases are stored, and MigrateDefaults, which takes an
 * IPersistenceManager.
 */
using Newtonsoft.Json;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Interface;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class AutoDownloadServiceConfig
    {
        /// <summary>
        /// Ends with a backslash, so a file name can be appended to it directly.
        /// </summary>
        public static string StorageLocation { [MethodImpl(MethodImplOptions.NoInlining)] get; } = @"IndividualTestCases\";

        public BatchObservableCollection<IndividualAutoDownloadCase> Configurations { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        private readonly BatchObservableCollection<IndividualAutoDownloadCase> configs;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MigrateDefaults(IPersistenceManager options)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutoDownloadServiceConfig()
        {
        }
    }
}
