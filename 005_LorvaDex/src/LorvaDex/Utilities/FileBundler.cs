/*
 * Declares a static read-only manifest size; with no initializer, it reads as zero.
 */
namespace BrireTo.SDK.LorvaDex.Utilities
{
    public static class FileBundler
    {
        private static readonly int SizeOfManifest;
    }
}
