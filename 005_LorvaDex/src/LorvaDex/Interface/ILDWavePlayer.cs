using System;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.LorvaDex.Interface
{
    /// <summary>The platform's wave player that an AudioPlayer plays through.</summary>
    public interface ILDWavePlayer
    {
        float Volume { set; }
        TimeSpan CurrentTime { set; }
        TimeSpan TotalTime { get; }
        PlaybackState PlaybackState { get; }
        event EventHandler<EventArgs> PlayerStopped;
        void PlayerPlay();
        void PlayerPause();
        void PlayerStop();
    }
}
