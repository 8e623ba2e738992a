/*
 * Picks whether an archive reads (Load) or writes (Store) its stream.
 */
namespace BrireTo.SDK.LorvaDex.Archive {
    public enum ArchiveOp {
        Load, Store
    }
}
