/*
 * Adapts a SpartanFileViewModel's audio playback for bindable page controls. It reaches the file
 * view model's MobileWavePlayer, read again through Player on every access, and exposes position
 * and length in milliseconds while the player works in TimeSpan. Each TickUpdate from the player,
 * and each record switch or stop, raises PropertyChanged for Position and Length so bound controls
 * read them again. Play, Pause and Stop are handed to MeterDispatcher.BeginInvoke.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

using Plugin.SimpleAudioPlayer;

using BrireTo.SDK.VelveDor.Dispatchers;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Logging;
using BrireTo.SDK.VelveDor.ViewModels;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Utilities;

namespace DrariTec.Utilities
{
    public class MobileAudioPlayerBridge : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        SpartanFileViewModel _spartanFileVM;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RaisePropertyChanged([CallerMemberName] string propName = null)
        {
            Log.WriteLine("Img" + propName + " Raised");

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }

        DateTime lastSoundMove = DateTime.Now;

        /// <summary>
        /// The wave player of the file view model's audio player
        /// </summary>
        MobileWavePlayer WavePlayer => ((MobileAudioPlayer)_spartanFileVM.Player).WavePlayer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MobileAudioPlayerBridge(SpartanFileViewModel vm)
        {
            _spartanFileVM = vm;
            // Subscribed once, in the constructor, to the wave player present at that time.
            WavePlayer.TickUpdate += _player_TimesUpdated;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void _raiseAll()
        {
            RaisePropertyChanged(nameof(Position));
            RaisePropertyChanged(nameof(Length));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void _player_TimesUpdated(object sender, TimeUpdateEventArgs e)
        {
            RaisePropertyChanged(nameof(Position));
            RaisePropertyChanged(nameof(Length));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectSoundRecord(
               int recordNumber)
        {
            // Record numbers are 1-based while IndexSoundRec is 0-based: record 1 selects index 0,
            // and record 3 selects index 2.
            _spartanFileVM.IndexSoundRec = recordNumber-1;
            _raiseAll();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectSoundRecordAndPos(
              int recordNumber, double offset)
        {
            _spartanFileVM.IndexSoundRec = recordNumber-1;
            // The offset is in milliseconds and is applied after the record is chosen, so it seeks
            // within the new record; 2500 seeks to 2.5 s.
            Position = offset;
            _raiseAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Play()
        {
            MeterDispatcher.BeginInvoke(() =>
            {
                _spartanFileVM.Play();
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stop()
        {
            MeterDispatcher.BeginInvoke(() =>
            {
                _spartanFileVM.Stop();

                // Position and Length are raised after the stop, inside the dispatched call, so
                // bound controls see the position left by the stop.
                _raiseAll();
            });
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Pause()
        {
            MeterDispatcher.BeginInvoke(() =>
            {
                _spartanFileVM.Pause();
            });
        }

        public int Count { get => _spartanFileVM.Count; } // 0 based SOUND RECORD COUNT first record is 0

        public double Position
        {
            // Milliseconds become a TimeSpan; the wave player ignores the seek while CanAccess is
            // false.
            set => WavePlayer.CurrentTime = TimeSpan.FromMilliseconds(value);
            get => WavePlayer.CurrentTime.TotalMilliseconds;
        }

        public double Length { get => WavePlayer.TotalTime.TotalMilliseconds; }

        public double Volume
        {
            set => _player_SetVolume(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void _player_SetVolume(double val)
        {
            WavePlayer.Volume = (float)val;
        }
    }
}
