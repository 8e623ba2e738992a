namespace BrireTo.SDK.LorvaDex.Core
{
    public static class LittleEndianWriter
    {
        /// <summary>Writes value with the tag bits set, as 4 bytes, lowest first.</summary>
        public static void WriteUInt32Bits(uint value, uint bits, int offset, byte[] buffer)
        {
            var word = value | bits;
            for (int i = 0; i < 4; i++)
                buffer[offset + i] = (byte)(word >> (8 * i));
        }

        public static void WriteUInt64(ulong value, byte[] buffer, int offset)
        {
            for (int i = 0; i < 8; i++)
                buffer[offset + i] = (byte)(value >> (8 * i));
        }
    }

    /// <summary>The signature bits of an .ldbin file's header.</summary>
    public static class LdBinSignature
    {
        public const int CiMaskAsInt = 0x80;
    }
}
