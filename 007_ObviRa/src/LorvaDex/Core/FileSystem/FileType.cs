namespace BrireTo.SDK.LorvaDex.Core.FileSystem
{
    public enum FileType
    {
        Ld
    }
}
