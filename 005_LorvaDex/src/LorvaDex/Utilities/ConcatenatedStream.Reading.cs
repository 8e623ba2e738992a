using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class ConcatenatedStream
    {
        // Reads on from the current stream, moving to the next one when a stream is exhausted.
        public override int Read(byte[] buffer, int offset, int count)
        {
            int total = 0;
            while (count > 0 && _currentStream < _streams.Count)
            {
                var s = _streams[_currentStream];
                if (s.CanSeek)
                    s.Position = _position - StartOf(_currentStream);
                int n = s.Read(buffer, offset, count);
                if (n == 0)
                {
                    _currentStream++;
                    continue;
                }
                offset += n;
                count -= n;
                total += n;
                _position += n;
            }
            return total;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            long target = origin == SeekOrigin.Begin ? offset
                        : origin == SeekOrigin.Current ? _position + offset
                        : StartOf(_streams.Count) + offset;
            Position = target;
            return _position;
        }

        public bool Contains(Stream item) => _streams.Contains(item);

        public int IndexOf(Stream item) => _streams.IndexOf(item);

        public bool Remove(Stream item) => _streams.Remove(item);

        public IEnumerator<Stream> GetEnumerator() => _streams.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private long StartOf(int index)
        {
            long start = 0;
            for (int i = 0; i < index; i++)
                start += _streams[i].Length;
            return start;
        }
    }
}
