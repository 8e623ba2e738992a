/*
 * File-list states, from Offline at 0 to AutoDownloadEnabled at 4.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum FileState
    {
        Offline, //Waiting for connection
        NoFiles,
        HasFiles,
        Downloading,
        AutoDownloadEnabled
    }
}
