using System;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>Names the file an event is about.</summary>
    public class FileEventArgs : EventArgs
    {
        public FileEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }
    }

    /// <summary>A write of count bytes at offset into a file.</summary>
    public class FileWriteEventArgs : FileEventArgs
    {
        public FileWriteEventArgs(string fileName, int offset, int count) : base(fileName)
        {
            Offset = offset;
            Count = count;
        }

        public int Offset { get; }
        public int Count { get; }
    }

    /// <summary>Blocks read for a download, identified by its token.</summary>
    public class FileReadEventArgs : FileEventArgs
    {
        public FileReadEventArgs(string fileName, string token, byte[] data, int count, int blockSize) : base(fileName)
        {
            Token = token;
            Data = data;
            Count = count;
            BlockSize = blockSize;
        }

        public string Token { get; }
        public byte[] Data { get; }
        public int Count { get; }
        public int BlockSize { get; }
    }
}
