using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Buffers
{
    /// <summary>
    /// LZMA compression of whole buffers, in the .xz container, by the system's liblzma
    /// </summary>
    public static class LZMAStream
    {
        const string LibLzma = "liblzma.so.5";
        const uint Preset = 6;
        const int CheckCrc64 = 4;
        const int LzmaOk = 0;
        const int LzmaBufError = 10;

        [DllImport(LibLzma)]
        static extern UIntPtr lzma_stream_buffer_bound(UIntPtr uncompressedSize);

        [DllImport(LibLzma)]
        static extern int lzma_easy_buffer_encode(uint preset, int check, IntPtr allocator, byte[] inBuf, UIntPtr inSize, byte[] outBuf, ref UIntPtr outPos, UIntPtr outSize);

        [DllImport(LibLzma)]
        static extern int lzma_stream_buffer_decode(ref ulong memlimit, uint flags, IntPtr allocator, byte[] inBuf, ref UIntPtr inPos, UIntPtr inSize, byte[] outBuf, ref UIntPtr outPos, UIntPtr outSize);

        /// <summary>
        /// Compresses the bytes
        /// </summary>
        public static byte[] Compress(byte[] data)
        {
            var output = new byte[(int)lzma_stream_buffer_bound((UIntPtr)data.Length)];
            var outPos = UIntPtr.Zero;
            var result = lzma_easy_buffer_encode(Preset, CheckCrc64, IntPtr.Zero, data, (UIntPtr)data.Length, output, ref outPos, (UIntPtr)output.Length);
            if (result != LzmaOk)
                throw new InvalidOperationException("LZMA compression failed: " + result);
            Array.Resize(ref output, (int)outPos);
            return output;
        }

        /// <summary>
        /// Decompresses bytes that <see cref="Compress"/> made
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            for (var size = Math.Max(data.Length * 4, 256); size > 0; size *= 2)
            {
                var output = new byte[size];
                var memlimit = ulong.MaxValue;
                var inPos = UIntPtr.Zero;
                var outPos = UIntPtr.Zero;
                var result = lzma_stream_buffer_decode(ref memlimit, 0, IntPtr.Zero, data, ref inPos, (UIntPtr)data.Length, output, ref outPos, (UIntPtr)output.Length);
                if (result == LzmaOk)
                {
                    Array.Resize(ref output, (int)outPos);
                    return output;
                }
                if (result != LzmaBufError)
                    throw new InvalidOperationException("LZMA data is not valid: " + result);
            }
            throw new InvalidOperationException("LZMA data is too large");
        }
    }
}
