/*
 * File operation codes; Unknown is -1, so Rename is 0 and SendAllFilesToCloud is 15.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum FileOperationCommand
    {
        /// <summary>
        /// default(FileOperationCommand) is 0, which is Rename, not Unknown.
        /// </summary>
        Unknown = -1,
        Rename,
        Copy,
        Move,
        Delete,
        CopyAll,
        MoveAll,
        DeleteAll,
        ViewFile,
        LoadSettings,
        CloseFile,
        CreateAverage,
        ContinueAverage,
        DeleteList,
        GetDisposition,
        SendFileToCloud,
        SendAllFilesToCloud
    }
}
