/*
 * Wraps an ILDWavePlayer in a small playback state machine whose subclasses implement Load and the
 * Paused, Stopped and Started hooks. Play, Pause, Resume and Stop each check the player's
 * PlaybackState first and do nothing when the state does not fit. Subscribers hear about position
 * changes through TimesUpdated, which subclasses raise with UpdateTimes, and about the end of
 * playback through PlaybackEnded, which is forwarded from the player's PlayerStopped event. Close
 * stops playback, hands the player to DisposeOfDeadPlayer and drops both subscriber lists, after
 * which the control methods do nothing while _player stays null.
 */
using BrireTo.SDK.LorvaDex.Interface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// The position and total length passed to TimesUpdated subscribers.
    /// </summary>
    public class TimeUpdateEventArgs : EventArgs
    {
        private TimeSpan _position;
        private TimeSpan _total;

        public TimeUpdateEventArgs(TimeSpan position, TimeSpan total)
        {
            _position = position;
            _total = total;
        }

        public TimeSpan Position
        {
            get { return _position; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value.TotalSeconds != _position.TotalSeconds)
                {
                    _position = value;
                }
            }
        }

        public TimeSpan Total
        {
            get { return _total; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value.TotalSeconds != _total.TotalSeconds)
                {
                    _total = value;
                }
            }
        }
    }

    public abstract class AudioPlayer
    {
        protected ILDWavePlayer _player;
        /// <summary>
        /// Holds players released by Close through DisposeOfDeadPlayer; because it is a set, the
        /// same player is recorded once.
        /// </summary>
        private HashSet<ILDWavePlayer> _deadPlayers = new HashSet<ILDWavePlayer>();
        private double _volume = 1.0;
        private TimeUpdates _timesUpdated;
        private EventHandler _playbackEnded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void Paused();
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void Stopped();
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract void Started();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract bool Load(byte[] buffer);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract bool Load(Stream source);

        public double Volume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Requires a loaded player, since _player is dereferenced without a null check;
                // the double is narrowed to float for the player, and the unnarrowed value is kept
                // in _volume.
                _player.Volume = (float)value;
                _volume = value;
            }
        }

        public virtual TimeSpan Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Like Volume, this is only valid while a player is loaded.
                _player.CurrentTime = value;
            }
        }

        public virtual TimeSpan Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _player.TotalTime; }
        }

        public event TimeUpdates TimesUpdated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Removing the handler before adding it keeps at most one copy, so a handler
                // subscribed twice is still invoked once per update.
                if (_timesUpdated != null)
                {
                    _timesUpdated -= value;
                }
                _timesUpdated += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                if (_timesUpdated != null)
                {
                    _timesUpdated -= value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateTimes(TimeUpdateEventArgs args)
        {
            // The null-conditional invoke means a call with no subscribers, or one made after
            // Close, does nothing.
            _timesUpdated?.Invoke(this, args);
        }

        public event EventHandler PlaybackEnded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Uses the same de-duplication as TimesUpdated: a handler added twice is kept
                // once.
                if (null != _playbackEnded)
                {
                    _playbackEnded -= value;
                }
                _playbackEnded += value;

                // Hooks the player's stop event so it reaches PlaybackEnded subscribers; while no
                // player is loaded, nothing is hooked here.
                if (null != _player)
                {
                    _player.PlayerStopped += Player_PlaybackStopped;
                    _player.PlayerStopped -= Player_PlaybackStopped;
                    _player.PlayerStopped += Player_PlaybackStopped;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                if (_playbackEnded != null)
                {
                    _playbackEnded -= value;
                }
                // The player is unhooked only once the last subscriber is gone, so the remaining
                // subscribers keep getting stop events.
                if (null != _player && null == _playbackEnded)
                {
                    _player.PlayerStopped -= Player_PlaybackStopped;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Pause()
        {
            // Only a playing player is paused; a null player compares unequal to Playing and is
            // skipped.
            if (_player?.PlaybackState == PlaybackState.Playing)
            {
                _player.PlayerPause();
                Paused();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stop()
        {
            // A missing player counts as Stopped, so Stop does nothing on an unloaded player;
            // Playing and Paused both lead to PlayerStop and the Stopped hook.
            if ((_player?.PlaybackState ?? PlaybackState.Stopped) != PlaybackState.Stopped)
            {
                _player.PlayerStop();
                Stopped();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Resume()
        {
            // Resume acts only from Paused, whereas Play also starts from Stopped.
            if (_player?.PlaybackState == PlaybackState.Paused)
            {
                _player.PlayerPlay();
                Started();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Play()
        {
            // Starts from any state except Playing, so calling Play twice fires Started once.
            if (null != _player && _player.PlaybackState != PlaybackState.Playing)
            {
                _player.PlayerPlay();
                Started();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            // Stop runs the Stopped hook only if playback was active; the player is then stopped
            // directly and released either way.
            Stop();
            if (null != _player)
            {
                _player.PlayerStop();
                DisposeOfDeadPlayer(_player);
                _player = null;
                // Dropping both subscriber lists discards handlers added before Close, so an
                // instance reused afterwards needs fresh subscriptions.
                _playbackEnded = null;
                _timesUpdated = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Player_PlaybackStopped(object sender, EventArgs e)
        {
            // The player, not this AudioPlayer, is passed on as the sender.
            _playbackEnded?.Invoke(sender, e);
        }

        /// <summary>
        /// Overridable; the base version only records the player in _deadPlayers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void DisposeOfDeadPlayer(ILDWavePlayer player)
        {
            _deadPlayers.Add(player);
        }

        /// <summary>The player's state: stopped when it has nothing loaded.</summary>
        public PlaybackState STState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _player?.PlaybackState ?? PlaybackState.Stopped; }
        }

        /// <summary>Loads a sound record's audio file and plays it; started is called once it plays.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlaySoundRec(string filePath, Action started)
        {
            // File.ReadAllBytes reads the whole file into memory and throws on a missing or
            // unreadable path; if Load returns false, nothing plays and started is not invoked,
            // otherwise started runs right after Play returns.
            if (Load(File.ReadAllBytes(filePath)))
            {
                Play();
                started?.Invoke();
            }
        }
    }
}
