// Stand-in for Plugin.SimpleAudioPlayer.ISimpleAudioPlayer: loads a sound and plays it; times in seconds.
using System;
using System.IO;

namespace Plugin.SimpleAudioPlayer
{
    public interface ISimpleAudioPlayer
    {
        event EventHandler PlaybackEnded;

        double Duration { get; }

        double CurrentPosition { get; }

        double Volume { get; set; }

        bool IsPlaying { get; }

        bool Load(Stream audioStream);

        void Play();

        void Pause();

        void Stop();

        void Seek(double position);
    }
}
