/*
 * Static holder for application-data and documents path slots, two read-only default path strings,
 * and a persistence manager assigned through a write-only property.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public static class GetPathProgData
    {
        private static string appDataPath = null;
        private static string myDocsPath = null;

        public static readonly string ConstDefAppPath;
        public static readonly string ConstDefFilesPath;

        private static IPersistenceManager _persistenceManager;
        public static IPersistenceManager PersistenceManager { set => _persistenceManager = value; }
    }
}
