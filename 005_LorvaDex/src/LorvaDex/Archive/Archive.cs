/*
 * Wraps one stream for either reading or writing binary values, chosen once by the ArchiveOp given
 * to the constructor. The primitive Write and Read overloads forward to a BinaryWriter or a
 * BinaryReader. Every overload is virtual, so a subclass such as MfcArchive can change how single
 * types are encoded. Check and Serialize<T> let one routine both store and load: they test the
 * direction and then call the matching Write or Read, so a type's layout is defined in one place.
 * Dispose releases the reader or writer, and that also closes the stream.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Archive {
    /// <summary>
    /// An archive represents a normalized version of
    /// MFC archives.
    /// </summary>
    public class Archive : IArchive, IDisposable {

        #region Properties
        /// <summary>
        /// Setter only; the value goes into the writer field that every Write overload uses.
        /// </summary>
        protected BinaryWriter Writer {
            set {
                writer = value;
            }
        }
        public BinaryReader Reader {
            get {
                return reader;
            }
            set {
                reader = value;
            }
        }
        /// <summary>
        /// Setter only; the direction is read back through IsLoading, IsStoring or Direction.
        /// </summary>
        protected ArchiveOp Operation {
            set {
                op = value;
            }
        }
        #endregion properties

        #region Constructors
        /// <summary>
        /// Only the side that matches op is created and the other stays null. A Write call on a
        /// loading archive, or a Read call on a storing one, therefore fails with
        /// NullReferenceException.
        /// </summary>
        public Archive(Stream stream, ArchiveOp op) {
            Operation = op;

            if (op == ArchiveOp.Store) {
                Writer = new BinaryWriter(stream);
                Reader = null;
            } else {
                Reader = new BinaryReader(stream);
                Writer = null;
            }
        }

        #endregion constructors

        #region Write methods
        public virtual void Write(char ch) {
            writer.Write(ch);
        }
        public virtual void Write(byte n) {
            writer.Write(n);
        }
        public virtual void Write(ushort n) {
            writer.Write(n);
        }
        public virtual void Write(short n) {
            writer.Write(n);
        }
        public virtual void Write(uint n) {
            writer.Write(n);
        }
        public virtual void Write(int n) {
            writer.Write(n);
        }
        public virtual void Write(ulong n) {
            writer.Write(n);
        }
        public virtual void Write(long n) {
            writer.Write(n);
        }
        public virtual void Write(float d) {
            writer.Write(d);
        }
        public virtual void Write(double d) {
            writer.Write(d);
        }
        /// <summary>
        /// Stored as an 8-byte double through a cast; Read(out decimal) casts it back.
        /// </summary>
        public virtual void Write(decimal d) {
            writer.Write((double)d);
        }
        /// <summary>
        /// ToBinary packs the ticks and the Kind into one long, which Read(out DateTime) unpacks
        /// with FromBinary; MfcArchive replaces both sides with raw ticks.
        /// </summary>
        public virtual void Write(DateTime dt) {
            writer.Write(dt.ToBinary());
        }
        public virtual void Write(bool b) {
            writer.Write(b);
        }
        public virtual void Write(string s) {
            writer.Write(s);
        }
        /// <summary>
        /// Goes straight to the BinaryWriter, so the 16 bytes carry no length prefix; this matches
        /// the fixed 16-byte read in Read(out Guid).
        /// </summary>
        public virtual void Write(Guid guid) {
            writer.Write(guid.ToByteArray());
        }
        /// <summary>
        /// Writes an Int32 count and then each byte through the virtual Write(byte), which is the
        /// layout Read(out byte[], int) expects. An empty array writes only the count 0.
        /// </summary>
        public virtual void Write(byte[] buffer) {
            Write(buffer.Length);
            foreach (var elem in buffer) {
                Write(elem);
            }
        }
        #endregion write methods

        #region Read methods
        public virtual void Read(out string s) {
            s = reader.ReadString();
        }
        public virtual void Read(out byte n) {
            n = reader.ReadByte();
        }
        public virtual void Read(out ushort n) {
            n = reader.ReadUInt16();
        }
        public virtual void Read(out short n) {
            n = reader.ReadInt16();
        }
        public virtual void Read(out uint n) {
            n = reader.ReadUInt32();
        }
        public virtual void Read(out int n) {
            n = reader.ReadInt32();
        }
        public virtual void Read(out ulong n) {
            n = reader.ReadUInt64();
        }
        public virtual void Read(out long n) {
            n = reader.ReadInt64();
        }
        public virtual void Read(out char ch) {
            ch = reader.ReadChar();
        }
        public virtual void Read(out float d) {
            d = reader.ReadSingle();
        }

        public virtual void Read(out double d) {
            d = reader.ReadDouble();
        }

        public virtual void Read(out decimal d) {
            d = (decimal)reader.ReadDouble();
        }

        public virtual void Read(out DateTime dt) {
            dt = DateTime.FromBinary(reader.ReadInt64());
        }

        public virtual void Read(out bool b) {
            b = reader.ReadBoolean();
        }
        public virtual void Read(out Guid guid) {
            guid = new Guid(reader.ReadBytes(16));
       }

        /// <summary>
        /// The length comes from the Int32 prefix that Write(byte[]) stores. A negative count
        /// throws EndOfStreamException before anything is allocated, and so does a count larger
        /// than the bytes left on a seekable stream. Example: a prefix of 10 with 6 bytes left
        /// throws, while a prefix of 6 returns those 6 bytes.
        /// </summary>
        public virtual void Read(out byte[] buffer, int bufferSize) {
            bufferSize = reader.ReadInt32();
            Stream source = reader.BaseStream;
            if (bufferSize < 0 ||
                (source.CanSeek && bufferSize > source.Length - source.Position)) {
                throw new EndOfStreamException();
            }
            buffer = reader.ReadBytes(bufferSize);
        }
        #endregion read methods

        #region Archive Ops
        /// <summary>
        /// IsLoading is a property and IsStoring is a method; both only compare op.
        /// </summary>
        public bool IsLoading => op == ArchiveOp.Load;

        public bool IsStoring() => op == ArchiveOp.Store;

        public ArchiveOp Direction => op;

        /// <summary>
        /// Stores a class name or schema tag, or on load reads it and checks that it matches.
        /// </summary>
        public void Check(string name) {
            if (IsStoring()) {
                Write(name);
            } else {
                Read(out string s);
                // A mismatch stops loading with a FormatException that names both values.
                if (s != name) throw new FormatException($"Archive: expected '{name}', found '{s}'");
            }
        }

        /// <summary>
        /// Same store-or-verify pattern as Check(string), but for an Int32 schema number; on load,
        /// a stored 3 checked against an expected 4 throws FormatException.
        /// </summary>
        public void Check(int schema) {
            if (IsStoring()) {
                Write(schema);
            } else {
                Read(out int n);
                if (n != schema) throw new FormatException($"Archive: expected schema {schema}, found {n}");
            }
        }

        /// <summary>
        /// Reads the value on load, writes it on store: primitives through Read/Write,
        /// enums as their underlying type, other structs as their marshalled bytes.
        /// </summary>
        public void Serialize<T>(ref T value) {
            // On load the encoding is picked from T, and on store from the runtime type of value;
            // for value types the two agree. The boxed result of ReadValue is unboxed back to T.
            if (IsLoading) value = (T)ReadValue(typeof(T));
            else WriteValue(value);
        }

        /// <summary>
        /// Tries enums first, then the primitive type codes, and only then falls back to raw struct
        /// bytes. Each primitive case calls the virtual Read overload, so in an MfcArchive a bool
        /// reads two bytes and a string uses the MFC length prefix.
        /// </summary>
        private object ReadValue(Type t) {
            // An enum is read as its underlying integer and converted back; for example, an enum
            // over byte reads one byte.
            if (t.IsEnum) return Enum.ToObject(t, ReadValue(Enum.GetUnderlyingType(t)));
            switch (Type.GetTypeCode(t)) {
                case TypeCode.Boolean: { Read(out bool v); return v; }
                case TypeCode.Char: { Read(out char v); return v; }
                case TypeCode.Byte: { Read(out byte v); return v; }
                // An sbyte travels as a byte and is cast back unchecked: a stored byte of 200
                // returns -56, the value that WriteValue cast from.
                case TypeCode.SByte: { Read(out byte v); return (sbyte)v; }
                case TypeCode.Int16: { Read(out short v); return v; }
                case TypeCode.UInt16: { Read(out ushort v); return v; }
                case TypeCode.Int32: { Read(out int v); return v; }
                case TypeCode.UInt32: { Read(out uint v); return v; }
                case TypeCode.Int64: { Read(out long v); return v; }
                case TypeCode.UInt64: { Read(out ulong v); return v; }
                case TypeCode.Single: { Read(out float v); return v; }
                case TypeCode.Double: { Read(out double v); return v; }
                case TypeCode.Decimal: { Read(out decimal v); return v; }
                case TypeCode.DateTime: { Read(out DateTime v); return v; }
                case TypeCode.String: { Read(out string v); return v; }
            }
            // Any other type must be marshalable. Exactly Marshal.SizeOf(t) bytes are read, and a
            // short read throws EndOfStreamException. The array is pinned so PtrToStructure can
            // copy from its address, and the finally block frees the handle even when marshalling
            // throws.
            var bytes = reader.ReadBytes(Marshal.SizeOf(t));
            if (bytes.Length < Marshal.SizeOf(t)) throw new EndOfStreamException();
            var handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try { return Marshal.PtrToStructure(handle.AddrOfPinnedObject(), t); }
            finally { handle.Free(); }
        }

        private void WriteValue(object value) {
            switch (value) {
                // An enum is converted to its underlying integer type and dispatched again,
                // mirroring the enum step in ReadValue.
                case Enum e: WriteValue(Convert.ChangeType(e, Enum.GetUnderlyingType(e.GetType()))); return;
                case bool v: Write(v); return;
                case char v: Write(v); return;
                case byte v: Write(v); return;
                case sbyte v: Write((byte)v); return;
                case short v: Write(v); return;
                case ushort v: Write(v); return;
                case int v: Write(v); return;
                case uint v: Write(v); return;
                case long v: Write(v); return;
                case ulong v: Write(v); return;
                case float v: Write(v); return;
                case double v: Write(v); return;
                case decimal v: Write(v); return;
                case DateTime v: Write(v); return;
                case string v: Write(v); return;
                // A null value is written as an empty string, so a null string loads back as "".
                case null: Write(""); return;
            }
            // The struct bytes go to the BinaryWriter directly, with no length prefix, because
            // ReadValue reads a fixed Marshal.SizeOf count. Passing false to StructureToPtr frees
            // nothing at the destination, which is a fresh array.
            var bytes = new byte[Marshal.SizeOf(value.GetType())];
            var handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try { Marshal.StructureToPtr(value, handle.AddrOfPinnedObject(), false); }
            finally { handle.Free(); }
            writer.Write(bytes);
        }

        /// <summary>
        /// Acts on the archive passed in, not on this one's stream, but takes the direction from
        /// this archive's op. On load it reads one string from ar and drops it; on store it writes
        /// the fixed text "42" to ar.
        /// </summary>
        public virtual void Serialize(IArchive ar) {
            if (op == ArchiveOp.Load) {
                string s;
                ar.Read(out s);
            } else {
                ar.Write("42");
            }
        }
        #endregion archive ops

        #region IDisposable
        public void Dispose() {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes repeat calls do nothing. Disposing the reader or writer also
        /// closes the stream given to the constructor, since both were built without leaveOpen.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!_disposed) {
                if (disposing) {
                    // Free any other managed objects here.
                    if (writer != null) writer.Dispose();
                    if (reader != null) reader.Dispose();
                }

                _disposed = true;
            }
        }
        #endregion IDisposable

        #region Has a
        private BinaryWriter writer;
        private BinaryReader reader;
        private ArchiveOp op;
        bool _disposed = false;
        #endregion has a
    }
}
