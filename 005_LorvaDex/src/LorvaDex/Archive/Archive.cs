using System;
using System.IO;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Archive {
    /// <summary>
    /// An archive represents a normalized version of
    /// MFC archives.
    /// </summary>
    public class Archive : IArchive, IDisposable {

        #region Properties
        protected BinaryWriter Writer {
            set {
                writer = value;
            }
        }
        public BinaryReader Reader {
            set {
                reader = value;
            }
        }
        protected ArchiveOp Operation {
            set {
                op = value;
            }
        }
        #endregion properties

        #region Constructors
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
        public virtual void Write(decimal d) {
            writer.Write((double)d);
        }
        public virtual void Write(DateTime dt) {
            writer.Write(dt.ToBinary());
        }
        public virtual void Write(bool b) {
            writer.Write(b);
        }
        public virtual void Write(string s) {
            writer.Write(s);
        }
        public virtual void Write(Guid guid) {
            writer.Write(guid.ToByteArray());
        }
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
