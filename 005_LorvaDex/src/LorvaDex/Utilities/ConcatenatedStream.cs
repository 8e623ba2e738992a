/*
 * Presents an ordered list of readable streams as one read-only stream, and also exposes that list
 * through IList<Stream>. Length, Position and the current stream index are cached fields, and Add,
 * Insert and RemoveAt change only the list, so Recalculate must be called afterwards to sum the
 * member lengths and re-place the position. Write, SetLength and the indexer's setter throw
 * NotSupportedException. Disposing this stream disposes every member, so it owns the streams it is
 * given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class ConcatenatedStream : Stream, IList<Stream>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcatenatedStream()
        {
        }

        public Stream this[int index]
        {
            get { return _streams[index]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { throw new NotSupportedException("writing streams not implemented yet"); }
        }

        public override bool CanRead
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Readable if at least one member is readable; an empty list reports false.
                foreach (var st in _streams)
                    if (st != null && st.CanRead)
                        return true;

                return false;
            }
        }

        public override bool CanSeek
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return !_writable; }
        }

        public override bool CanWrite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _writable; }
        }

        public override long Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _length; }
        }

        public override long Position
        {
            get { return _position; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!CanSeek)
                    throw new NotSupportedException();

                // With no content, any assignment is ignored rather than rejected, leaving
                // _position unchanged.
                if (_length == 0)
                    return;

                // Valid positions run from 0 to _length - 1, so setting Position to Length throws.
                if (value < 0 || value >= _length)
                {
                    throw new ArgumentOutOfRangeException("position", "position is out of range");
                }

                else
                {
                    //calc the current stream
                    long streamsLength = 0;
                    int i = 0;
                    // Walks the cumulative lengths until they pass value. For members of 10, 5 and
                    // 20 bytes and a value of 12, the totals are 10 and then 15, so _currentStream
                    // is 1; a value of 10 also lands in stream 1, because 10 is not greater than
                    // 10.
                    foreach (var s in _streams)
                    {
                        streamsLength += s.Length;
                        if (streamsLength > value)
                            break;
                        i++;
                    }

                    _currentStream = i;
                    // Only the cached fields move here; the member streams' own positions are not
                    // changed.
                    _position = value;
                }
            }
        }

        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _streams.Count; }
        }

        public bool IsReadOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return !_writable; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(Stream item)
        {
            if (null == item)
                throw new ArgumentNullException("item");
            if (!item.CanRead)
                throw new ArgumentException("cannot add a write-only stream");
            _streams.Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(byte[] buffer)
        {
            // The MemoryStream wraps the array rather than copying it, so later changes to buffer
            // show through.
            this.Add(new MemoryStream(buffer));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            this._streams.Clear();
            this._length = 0;
            this._position = 0;
            // Clear resets the cached fields itself, so no Recalculate is needed afterwards;
            // unlike Dispose, it does not dispose the removed streams.
            _writable = false;
        }

        // no error checking of any kind is done by this function
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(Stream[] array, int arrayIndex)
        {
            this._streams.CopyTo(array, arrayIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(int index, Stream item)
        {
            if (null == item)
                throw new ArgumentNullException("item");
            if (!item.CanRead)
                throw new ArgumentException("cannot add write-only streams");
            this._streams.Insert(index, item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(int index, byte[] buffer)
        {
            this.Insert(index, new MemoryStream(buffer));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAt(int index)
        {
            this._streams.RemoveAt(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLength(long value)
        {
            throw new NotSupportedException("writing streams not implemented yet");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException("writing streams not implemented yet");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Flush()
        {

        }

        /// <summary>
        /// You must call this to sync the calculated fields, probably after this stream has been exposed to the seek or position members
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Recalculate()
        {
            //check the position, calc the current stream and check the length
            //calc the length by going through each stream
            _length = 0;
            foreach (Stream s in _streams)
            {
                // Each member must report Length, which Stream throws NotSupportedException for
                // when a stream cannot seek.
                _length += s.Length;
            }
            // Clamps a stale position to the last byte: members totalling 10 bytes with a
            // _position of 12 give a Position of 9. If the total is 0, the setter returns early
            // and _position is left as it was.
            if (CanSeek)
            {
                if (_position >= _length)
                    Position = _length - 1;
                else
                    Position = _position;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (!_isDisposed && disposing)
            {
                foreach (var stream in _streams)
                {
                    stream.Dispose();
                }
                _streams.Clear();
                // _isDisposed guards against disposing the members twice.
                _isDisposed = true;
            }
        }

        List<Stream> _streams = new List<Stream>();
        long _length = 0;
        bool _writable = false;
        long _position = 0;
        int _currentStream = 0;
        bool _isDisposed = false;
    }
}
