/*
 * Changes the base archive's encoding of several types to the layout of MFC's CArchive. Currency
 * is stored as a 64-bit count of ten-thousandths, bool as a 16-bit value and DateTime as raw
 * ticks. Strings get a variable-length prefix. The stream is also kept in _stream, so
 * EnsureAvailable can reject a count larger than what remains before any array is allocated. Extra
 * ReadX, ReadPosX and counted Write forms wrap the base overloads for callers that want return
 * values or byte counts.
 */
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
        /// <summary>
        /// Reads a 64-bit count of ten-thousandths: 12345 becomes 1.2345.
        /// </summary>
        public override void Read(out decimal d) {
            long cy;
            base.Read(out cy);
            d = cy;
            d *= (decimal)0.0001;
        }
        /// <summary>
        /// MFC stores bool as 16 bits, and any nonzero short is true; BaseRead below reads the
        /// one-byte form instead.
        /// </summary>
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
            // The long is read by the base overload and holds ticks, so the result always has a
            // value.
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

        public int ReadInt() { Read(out int n); return n; }
        public uint ReadUint() { Read(out uint n); return n; }
        public long ReadLong() { Read(out long n); return n; }
        public bool ReadBool() { Read(out bool b); return b; }
        public float ReadFloat() { Read(out float f); return f; }

        // The ReadPos forms check that the stream still holds the bytes before reading them.
        public int ReadPosInt() { EnsureAvailable(4); return ReadInt(); }
        public uint ReadPosUint() { EnsureAvailable(4); return ReadUint(); }
        public long ReadPosLong() { EnsureAvailable(8); return ReadLong(); }
        /// <summary>
        /// The count times 4 is computed as a long, so a large count cannot overflow before the
        /// check; values must have at least count slots.
        /// </summary>
        public void ReadPosUint(float[] values, int count) {
            EnsureAvailable((long)count * 4);
            for (int i = 0; i < count; i++) Read(out values[i]);
        }
        public void ReadPosUint(float[,] values, int count) {
            // Checks count rows times the array's column count times 4 bytes, then fills the array
            // row by row.
            EnsureAvailable((long)count * values.GetLength(1) * 4);
            for (int i = 0; i < count; i++)
                for (int j = 0; j < values.GetLength(1); j++) Read(out values[i, j]);
        }
        #endregion read methods

        #region Write methods
        public bool StoreFile => IsStoring();

        /// <summary>
        /// The product is cast to long, which truncates toward zero: 1.23456 stores 12345 and reads
        /// back as 1.2345.
        /// </summary>
        public override void Write(decimal d) {
            base.Write((long)(d * 10000));
        }
        public override void Write(bool b) {
            base.Write((short)(b ? 1 : 0));
        }
        public override void Write(DateTime dt) {
            base.Write(dt.Ticks);
        }
        /// <summary>
        /// The short form is used when the UTF-8 bytes number fewer than 255: one length byte and
        /// then the bytes, so "abc" becomes 03 61 62 63. Otherwise a 0xFF marker follows, then a
        /// UTF-16 unit count, then each unit. The count is 16-bit, or 0xFFFF plus a 32-bit count
        /// for 65535 or more units. A 300-unit string gives FF, 2C 01 and then 600 bytes. The Ansi
        /// flag is never written.
        /// </summary>
        public override void Write(string s) {
            s = s ?? "";
            byte[] utf8 = Encoding.UTF8.GetBytes(s);
            if (utf8.Length < StringLength.Extend) {
                base.Write((byte)utf8.Length);
                foreach (var b in utf8) base.Write(b);
                return;
            }
            base.Write((byte)StringLength.Extend);
            if (s.Length < 0xFFFF) {
                base.Write((ushort)s.Length);
            } else {
                base.Write((ushort)0xFFFF);
                base.Write((uint)s.Length);
            }
            foreach (var c in s) base.Write((ushort)c);
        }
        // These writes return the number of bytes they stored.
        public new int Write(int n) { base.Write(n); return 4; }
        /// <summary>
        /// Because these use new, a call through an Archive-typed reference binds to the base void
        /// overload instead and returns nothing.
        /// </summary>
        public new int Write(uint n) { base.Write(n); return 4; }
        public new int Write(long n) { base.Write(n); return 8; }
        public new int Write(float f) { base.Write(f); return 4; }
        public int Write(float[] values, int count) {
            for (int i = 0; i < count; i++) Write(values[i]);
            return count * 4;
        }
        public int Write(float[,] values, int count, int columns) {
            for (int i = 0; i < count; i++)
                for (int j = 0; j < columns; j++) Write(values[i, j]);
            return count * columns * 4;
        }
        #endregion write methods

        #region Archive Ops
        /// <summary>
        /// Mirrors Write(string): a first byte under 255 is a UTF-8 byte count. A first byte of 255
        /// is followed by a 16-bit UTF-16 count, and only a count of 0xFFFF falls through to a
        /// 32-bit length. In that 32-bit form a set top bit means single-byte text, which is masked
        /// and decoded as UTF-8; otherwise the length counts UTF-16 units.
        /// </summary>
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
            // A negative count is passed on unchanged, so EnsureAvailable throws
            // EndOfStreamException before the array allocation is reached; otherwise the check is
            // in bytes, two per unit.
            EnsureAvailable(count < 0 ? count : (long)count * 2);
            char[] chars = new char[count];
            for (int i = 0; i < count; i++) {
                ushort unit;
                base.Read(out unit);
                chars[i] = (char)unit;
            }
            return chars;
        }

        /// <summary>
        /// A negative count always fails; the remaining-length test runs only when the stream can
        /// seek, so a non-seekable stream gets only the sign check.
        /// </summary>
        private void EnsureAvailable(long byteCount) {
            if (byteCount < 0 ||
                (_stream.CanSeek && byteCount > _stream.Length - _stream.Position)) {
                throw new EndOfStreamException();
            }
        }
        #endregion archive ops

        #region Has a
        /// <summary>
        /// Used only by EnsureAvailable, which reads its Length and Position.
        /// </summary>
        private readonly Stream _stream;
        struct StringLength {
            public const uint Extend = 0xff;           // flags UNICODE string when read/written by MFC CArchive
            public const uint Ansi = (uint)0x80000000;// Indicates an ANSI encoded string
        }
        #endregion has a
    }
}
