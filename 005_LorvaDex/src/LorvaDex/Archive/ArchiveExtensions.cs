using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Archive {
    /// <summary>
    /// The archive operations that Serialize(IArchive) bodies call on the archive they are handed.
    /// </summary>
    public static class ArchiveExtensions {
        extension(IArchive ar) {
            public bool IsLoading => ((Archive)ar).IsLoading;
        }

        public static void Check(this IArchive ar, string name) => ((Archive)ar).Check(name);

        public static void Check(this IArchive ar, int schema) => ((Archive)ar).Check(schema);

        public static void Serialize<T>(this IArchive ar, ref T value) => ((Archive)ar).Serialize(ref value);

        public static void Read(this IArchive ar, out string s) => ((Archive)ar).Read(out s);

        public static void Write(this IArchive ar, string s) => ((Archive)ar).Write(s);
    }
}
