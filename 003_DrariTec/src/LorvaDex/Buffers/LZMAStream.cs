using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace BrireTo.SDK.LorvaDex.Buffers
{
    /// <summary>
    /// LZMA compression of whole buffers: the encoder properties (5 bytes), the uncompressed size (64-bit) and the LZMA data
    /// </summary>
    public static class LZMAStream
    {
        /// <summary>
        /// Compresses the bytes
        /// </summary>
        public static byte[] Compress(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                using (var lzma = LzmaStream.Create(new LzmaEncoderProperties(), false, output))
                {
                    output.Write(lzma.Properties, 0, lzma.Properties.Length);
                    output.Write(BitConverter.GetBytes((long)data.Length), 0, sizeof(long));
                    lzma.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }

        /// <summary>
        /// Decompresses bytes that <see cref="Compress"/> made
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            const int header = 5 + sizeof(long);
            var size = BitConverter.ToInt64(data, 5);
            var properties = new byte[5];
            Array.Copy(data, properties, properties.Length);
            using (var input = new MemoryStream(data, header, data.Length - header))
            using (var lzma = LzmaStream.Create(properties, input, input.Length, size, false))
            {
                var result = new byte[size];
                var read = 0;
                int n;
                while (read < size && (n = lzma.Read(result, read, (int)(size - read))) > 0)
                    read += n;
                if (read != size)
                    throw new InvalidDataException("LZMA data is not valid");
                return result;
            }
        }
    }
}
