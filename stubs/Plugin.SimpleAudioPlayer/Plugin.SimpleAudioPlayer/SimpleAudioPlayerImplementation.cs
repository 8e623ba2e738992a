// Stand-in for Plugin.SimpleAudioPlayer's platform player: this machine plays nothing aloud. Load reads a WAV stream's
// own header (the "fmt " chunk's byte rate and the "data" chunk's length) for its duration; while playing, the position
// advances with the clock, and at the end the position returns to the start (the app reports zero then) and
// PlaybackEnded is raised.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Plugin.SimpleAudioPlayer
{
    sealed class SimpleAudioPlayerImplementation : ISimpleAudioPlayer
    {
        readonly object _lock = new object();
        readonly Stopwatch _clock = new Stopwatch();
        Timer _endTimer;
        double _startPosition;
        double _duration;

        public event EventHandler PlaybackEnded;

        public double Duration => _duration;

        public double CurrentPosition
        {
            get
            {
                lock (_lock)
                    return Math.Min(_startPosition + _clock.Elapsed.TotalSeconds, _duration);
            }
        }

        public double Volume { get; set; } = 0.5;

        public bool IsPlaying => _clock.IsRunning;

        public bool Load(Stream audioStream)
        {
            Stop();
            var bytes = new MemoryStream();
            audioStream.CopyTo(bytes);
            var duration = WaveDuration(bytes.ToArray());
            _duration = duration ?? 0;
            return duration != null;
        }

        // Seconds of sound in a RIFF/WAVE file, or null when the bytes are not one.
        static double? WaveDuration(byte[] wave)
        {
            if (wave.Length < 12 || Encoding.ASCII.GetString(wave, 0, 4) != "RIFF" || Encoding.ASCII.GetString(wave, 8, 4) != "WAVE")
                return null;
            uint byteRate = 0;
            for (int pos = 12; pos + 8 <= wave.Length;)
            {
                string id = Encoding.ASCII.GetString(wave, pos, 4);
                long size = BitConverter.ToUInt32(wave, pos + 4);
                if (id == "fmt " && pos + 20 <= wave.Length)
                    byteRate = BitConverter.ToUInt32(wave, pos + 16);
                else if (id == "data")
                    return byteRate == 0 ? null : Math.Min(size, wave.Length - pos - 8) / (double)byteRate;
                pos += 8 + (int)Math.Min(size + (size & 1), int.MaxValue - pos - 8);
            }
            return null;
        }

        public void Play()
        {
            lock (_lock)
            {
                if (_duration <= 0)
                    return;
                if (_clock.IsRunning)
                    _startPosition = 0;
                _clock.Restart();
                ScheduleEnd();
            }
        }

        public void Pause()
        {
            lock (_lock)
            {
                _startPosition = CurrentPosition;
                _clock.Reset();
                _endTimer?.Dispose();
                _endTimer = null;
            }
        }

        public void Stop()
        {
            lock (_lock)
            {
                Pause();
                _startPosition = 0;
            }
        }

        public void Seek(double position)
        {
            lock (_lock)
            {
                _startPosition = Math.Clamp(position, 0, _duration);
                if (_clock.IsRunning)
                {
                    _clock.Restart();
                    ScheduleEnd();
                }
            }
        }

        void ScheduleEnd()
        {
            _endTimer?.Dispose();
            _endTimer = new Timer(timer => Ended((Timer)timer));
            _endTimer.Change(TimeSpan.FromSeconds(_duration - _startPosition), Timeout.InfiniteTimeSpan);
        }

        void Ended(Timer timer)
        {
            lock (_lock)
            {
                if (timer != _endTimer)
                    return;
                Stop();
            }
            PlaybackEnded?.Invoke(this, EventArgs.Empty);
        }
    }
}
