namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>State of a wave player; a loaded player that is not playing is Ready, which counts as stopped.</summary>
    public enum PlaybackState
    {
        Stopped = 0,
        Playing,
        Paused,
        Ready = Stopped,
    }
}
