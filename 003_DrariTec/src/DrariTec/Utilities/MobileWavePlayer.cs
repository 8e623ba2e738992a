/*
 * Implements ILDWavePlayer on top of Plugin.SimpleAudioPlayer, which measures positions in
 * seconds. Init loads a stream and sets CanAccess from the load result. CanAccess is cleared while
 * a load, play or stop is in progress, and seeks, plays and stops are skipped whenever it is
 * false. TickUpdate and PlayerStopped are raised when playback ends, and TickUpdate is also raised
 * on an explicit stop, both times with a zero current time.
 */
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Logging;
using System;
using System.IO;
using System.Threading.Tasks;

using Plugin.SimpleAudioPlayer;
using System.Runtime.CompilerServices;

namespace DrariTec.Utilities
{
    public class MobileWavePlayer : ILDWavePlayer, IDisposable
    {
        ISimpleAudioPlayer _player;
        bool _dynamicGainValue;
        bool disposedValue;

        public MobileWavePlayer()
        {
            _player = CrossSimpleAudioPlayer.CreateSimpleAudioPlayer();
            // The constructor's player holds the PlaybackEnded handler only until Init swaps in
            // the shared CrossSimpleAudioPlayer.Current.
            _player.PlaybackEnded += _player_PlaybackEnded;
        }

        event EventHandler<TimeUpdateEventArgs> _tickUpdate;
        public event EventHandler<TimeUpdateEventArgs> TickUpdate { add { _tickUpdate += value; } remove { _tickUpdate -= value; } }

        private void _player_PlaybackEnded(object sender, EventArgs e)
        {
            _tickUpdate?.Invoke(this, new TimeUpdateEventArgs(TimeSpan.Zero, TotalTime));

            _playbackStopped?.Invoke(this, new EventArgs());
        }

        public float Volume { set => _player.Volume = value; }

        public PlaybackState PlaybackState
        {
            get
            {
                if (_player.IsPlaying)
                    return PlaybackState.Playing;

                return PlaybackState.Ready;
            }
        }

        public TimeSpan CurrentTime
        {
            set
            {
                if ( CanAccess == false )
                    return;

                _player.Seek(value.TotalSeconds);
            }
            // Returns zero while the position or the duration is not positive: CurrentPosition 12
            // with Duration 0 gives zero, and 12 with Duration 60 gives 12 s.
            get => _player.CurrentPosition <= 0 || _player.Duration <= 0 ? TimeSpan.Zero : TimeSpan.FromSeconds(_player.CurrentPosition);
        }
        public TimeSpan TotalTime
        {
            get => _player.Duration <= 0 ? TimeSpan.Zero : TimeSpan.FromSeconds(_player.Duration);
        }

        public bool CanAccess { get; private set; }
        event EventHandler<EventArgs> _playbackStopped;
        public event EventHandler<EventArgs> PlayerStopped { add { _playbackStopped += value; } remove { _playbackStopped -= value; } }

        public void Init(Stream source, bool dynamicGain)
        {
            CanAccess = false;

            // The handler moves to the new player, so the end of playback is reported once, by the
            // player in use.
            _player.PlaybackEnded -= _player_PlaybackEnded;
            _player = CrossSimpleAudioPlayer.Current;
            _player.PlaybackEnded += _player_PlaybackEnded;
            _dynamicGainValue = dynamicGain;

            // A failed load leaves CanAccess false, so later seeks, plays and stops do nothing
            // until a load succeeds.
            CanAccess = _player.Load(source);
        }


        public void PlayerPause()
        {
            _player?.Pause();
        }
        public void PlayerPlay()
        {
            // Play_Async is started without being awaited, so this call returns at once.
            _ = Play_Async();
        }
        public void PlayerStop()
        {
            if ( CanAccess == false )
                return;

            CanAccess = false;

            Log.WriteLine("calling _player.Stop()");

            _player.Stop();
            // A tick with zero current time follows the stop, so listeners can reset their
            // position display.
            _tickUpdate?.Invoke(this, new TimeUpdateEventArgs(TimeSpan.Zero, TotalTime));

            Log.WriteLine("after calling _player.Stop()");

            CanAccess = true;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        async Task Play_Async()
        {
            if (CanAccess == false)
                return;

            CanAccess = false;

            _player.Play();

            CanAccess = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
