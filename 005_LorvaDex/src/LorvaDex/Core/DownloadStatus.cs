/*
 * Download progress states, and a callback type reporting state, bytes so far and an LDError.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum DownloadState
    {
        Starting,
        Restarting,
        Downloading,
        Done,
        Fail,
        Cancelled,
        Waiting
    }

    public delegate bool DownloadStatusUpdate(DownloadState state, int bytesDownloaded, LDError error);
}
