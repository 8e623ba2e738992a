using System;
using System.Linq;
using System.Text;
using System.IO;

namespace BrireTo.SDK.LorvaDex.Archive {
    public class MfcArchive : Archive {
        public MfcArchive(Stream stream, ArchiveOp op) : base(stream, op) {
            _stream = stream;
        }

        #region Read methods
        public override void Read(out decimal d) {
            long cy;
            base.Read(out cy);
            d = cy;
            d *= (decimal)0.0001;
        }
        public override void Read(out bool b) {
            short i;
            base.Read(out i);
            b = (i != 0);
        }
        public void BaseRead(out bool b) {
            base.Read(out b);
        }
        public override void Read(out DateTime dt) {
            long ticks;
            base.Read(out ticks);
            dt = new DateTime(ticks);
        }
        /// <summary>
        /// Reads the time from the underlying stream which follows the structure
        /// TimeOrSpan.
        /// </summary>
        public void Read(out DateTime? dt) {
            long prop;
            Read(out prop);

            dt = new DateTime(prop);
        }
        public void Read(out CTime ct) {
            ct = new CTime();
            long prop;
            Read(out prop);
            ct.Time = prop;
        }
        #endregion read methods

        #region Archive Ops
        public override void Read(out string s) {
            byte ch;
            base.Read(out ch); // read first character
            if (ch == StringLength.Extend) // can't be here in UTF32
            {
                ushort n;
                base.Read(out n);
                if (n != 0xFFFF) {// real UTF16
                    char[] ach = ReadUtf16Chars(n);
                    s = new string(ach);
                    return;
                }
            } else if (ch < (int)StringLength.Extend) {
                // already have a non-trivial count
                byte[] ach = ReadBytes(ch);
                s = Encoding.UTF8.GetString(ach, 0, ach.Length);
                return;
            }

            uint length;
            Read(out length);
            if ((length & StringLength.Ansi) != 0) {
                length &= 0x7FFFFFFF;
                byte[] ach = ReadBytes((int)length);
                s = Encoding.UTF8.GetString(ach, 0, (int)length);
            } else {
                char[] ach = ReadUtf16Chars((int)length);
                s = new string(ach);
            }
        }

        private byte[] ReadBytes(int count) {
            EnsureAvailable(count);
            byte[] bytes = new byte[count];
            for (int i = 0; i < count; i++) {
                base.Read(out bytes[i]);
            }
            return bytes;
        }

        private char[] ReadUtf16Chars(int count) {
            EnsureAvailable(count < 0 ? count : (long)count * 2);
            char[] chars = new char[count];
            for (int i = 0; i < count; i++) {
                ushort unit;
                base.Read(out unit);
                chars[i] = (char)unit;
            }
            return chars;
        }

        private void EnsureAvailable(long byteCount) {
            if (byteCount < 0 ||
                (_stream.CanSeek && byteCount > _stream.Length - _stream.Position)) {
                throw new EndOfStreamException();
            }
        }
        #endregion archive ops

        #region Has a
        private readonly Stream _stream;
        struct StringLength {
            public const uint Extend = 0xff;           // flags UNICODE string when read/written by MFC CArchive
            public const uint Ansi = (uint)0x80000000;// Indicates an ANSI encoded string
        }
        #endregion has a
    }
}
