using System;
using System.IO;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public static class WaveAudio
    {
        /// <summary>
        /// 12 bytes RIFF descriptor + 24 bytes fmt chunk + 8 bytes data chunk header = 44.
        /// </summary>
        public const int SizeOfEntireHeader = 44;
        /// <summary>
        /// The 44-byte header minus the 8 bytes of the "RIFF" tag and its size field.
        /// </summary>
        private const int sizeOfDescAndFmtHdr = 36;
        /// <summary>
        /// Byte offset of the sample rate in the layout written by WriteHeader.
        /// </summary>
        public const int SampleRateLocation = 24;

        /// <summary>
        /// Writes the header.
        /// This one now uses the riff header's dataSize to determine correct length
        /// </summary>
        /// <param name="dest">The stream holding a wav file</param>
        /// <param name="sampleRate">The sample rate setting</param>
        /// <param name="channels">The channel setting (mono/stereo)</param>
        /// <param name="bitsPerSample">The bits per sample setting</param>
        /// <param name="dataSize">The length of the samples</param>
        public static void WriteHeader(BinaryWriter dest, int sampleRate, int channels, int bitsPerSample, int dataSize)
        {
            // Each char must encode to one byte, as ASCII does under the writer's default UTF-8;
            // otherwise every later offset shifts.
            dest.Write(new[] { 'R', 'I', 'F', 'F' }); // 0     HEADER OF TYPE 'RIFF'
            // For example, dataSize 1000 gives 1036.
            dest.Write(sizeOfDescAndFmtHdr + dataSize); // 4     Length of whole file minus this header (8 bytes)
            dest.Write(new[] { 'W', 'A', 'V', 'E' }); // 8     Format of RIFF file 'WAVE'

            // FORMAT TABLE
            dest.Write(new[] { 'f', 'm', 't', ' ' }); // 12    The tag 'fmt '
            dest.Write(16); // 16    Size of fmt data 12 to 24
            dest.Write((short) 1); // 20    Compression code, 1 is PCM
            dest.Write((short) channels); // 22    Number of Channels
            dest.Write(sampleRate); // 24    Sample Rate (also recorded below)
            // For example, 16000 Hz, 1 channel, 16 bits gives 32000. bitsPerSample / 8 is integer
            // division, so 12 bits counts as 1 byte.
            dest.Write(sampleRate * channels * (bitsPerSample / 8)); // 28    Average Bytes Per Second
            // For example, 2 channels at 16 bits gives 4.
            dest.Write((short) (channels * bitsPerSample / 8)); // 32    Block Alignment
            dest.Write((short) (bitsPerSample)); // 34    Significant Bits Per Sample

            // DATA SECTION
            dest.Write(new[] { 'd', 'a', 't', 'a' }); // 36    The tag 'data'
            dest.Write(dataSize); // 40    Size of the rest of this WAV data
        }

        /// <summary>
        /// This reads the standard first 12 bytes (DWORDs) of a standard WAV file.
        /// </summary>
        /// <param name="source">The stream holding the wav file</param>
        /// <param name="sampleRate">The sample rate setting</param>
        /// <param name="channels">The channel setting (mono/stereo)</param>
        /// <param name="bitsPerSample">The bits per sample setting</param>
        /// <param name="dataSize">The length of the samples</param>
        /// <exception cref="FormatException">Invalid Wav File Format</exception>
        public static void ReadHeader(BinaryReader source, out int sampleRate, out int channels, out int bitsPerSample,
            out int dataSize)
        {
            // If fewer than 12 bytes remain, the array is shorter and indexing throws
            // IndexOutOfRangeException instead of FormatException.
            var data = source.ReadBytes(12);
            var i = 0;
            if (data[i++] != 'R' || data[i++] != 'I' || data[i++] != 'F' || data[i++] != 'F')
            {
                throw new FormatException("Invalid Wav File Format");
            }

            // The RIFF size field is skipped and not checked.
            i += sizeof(uint);   // Complete file size minus 8
            if (data[i++] != 'W' || data[i++] != 'A' || data[i++] != 'V' || data[i++] != 'E')
            {
                throw new FormatException("Invalid Wav File Format");
            }

            // The reader now sits at byte 12, where "fmt " starts.
            ReadRemainingHeader(source, out sampleRate, out channels, out bitsPerSample, out dataSize);
        }

        /// <summary>
        /// Reads a normal Wav file header beginning after the RIFF and Wav type. 
        /// </summary>
        /// <param name="source">The stream holding the wav file</param>
        /// <param name="sampleRate">The sample rate setting</param>
        /// <param name="channels">The channel setting (mono/stereo)</param>
        /// <param name="bitsPerSample">The bits per sample setting</param>
        /// <param name="dataSize">The length of the samples</param>
        /// <exception cref="FormatException">Invalid Wav File Format</exception>
        /// <exception cref="NotImplementedException">Invalid length of the wav data</exception>
        public static void ReadRemainingHeader(BinaryReader source, out int sampleRate, out int channels,
            out int bitsPerSample, out int dataSize)
        {
            if (new string(source.ReadChars(4)) != "fmt ")
            {
                throw new FormatException("Invalid Wav File Format");
            }

            // Length of fmt header section is usually 0x10 or 0x14 for older recorders
            var lengthOfFmt = source.ReadInt32();
            // Only the 16-byte PCM fmt chunk is accepted, which keeps the fixed 44-byte layout.
            if (lengthOfFmt != 16)
            {
                throw new NotImplementedException("Invalid length of fmt data within the wav data at offset " + 16);
            }

            // Read only to advance the stream; any compression code is accepted.
            source.ReadInt16(); // _compresionCode
            var readChannels = source.ReadInt16();
            var readSampleRate = source.ReadInt32();
            var readByteRate = source.ReadInt32();
            var blockAlignment = source.ReadInt16();
            var readBitsPerSample = source.ReadInt16();
            // Same formula as WriteHeader, so headers written there pass this check.
            if (readChannels * readBitsPerSample / 8 != blockAlignment)
            {
                throw new FormatException("Invalid Wav File Format");
            }

            // Uses the same integer division as WriteHeader's byte rate.
            if (readSampleRate * readChannels * (readBitsPerSample / 8) != readByteRate)
            {
                throw new FormatException("Invalid Wav File Format");
            }

            // If we still don't find the data id by now, throw.
            if (new string(source.ReadChars(4)) != "data")
            {
                throw new FormatException("Invalid Wav File Format");
            }

            sampleRate = readSampleRate;
            channels = readChannels;
            bitsPerSample = readBitsPerSample;
            // The reader is left at the first sample byte, offset 44.
            dataSize = source.ReadInt32();
        }

        /// <summary>
        /// Transfers the given number of bytes from the source stream to the dest stream
        /// </summary>
        /// <param name="source">An open WAV file</param>
        /// <param name="dest">An open typically-empty WAV file</param>
        /// <param name="numSamples">How many bytes to transfer from one to the other</param>
        public static void PipeData(BinaryReader source, BinaryWriter dest, int numSamples)
        {
            // numSamples counts bytes. At end of stream fewer bytes are returned, and only those
            // are written.
            var data = source.ReadBytes(numSamples);
            dest.Write(data);
        }
    }
}
