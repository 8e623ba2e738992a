/*
 * Represents a serializable sound record that implements IArchive. It holds audio settings such as
 * sample count, rate, bit depth, channels, format and gain. It also holds a data stream and an
 * offset. Two Serialize overloads take an IArchive or an MfcArchive, and the compiler picks one by
 * the static type of the argument.
 */
using BrireTo.SDK.LorvaDex.Archive;
using System;
using System.IO;
using BrireTo.SDK.LorvaDex.Interface;
namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>
    /// The Serializable attribute lets runtime formatters write every instance field, private ones
    /// included.
    /// </summary>
    [Serializable]
    public class SoundRecord : IArchive
    {
        /// <summary>
        /// Each field starts at zero, or at null for the stream.
        /// </summary>
        private int numSamples = 0;
        private int type = 0;
        private int sampleRate = 0;
        private int numBitsPerSample = 0;
        private int channels = 0;
        private int dataSize = 0;
        private int id = 0;
        private AudioFormat format = 0;
        private Stream dataStream = null;
        private long dataOffset = 0L;
        private int preRecord = 0;
        private float gain = 0f;

        public int NumSamples { set { } }
        public int Type { set { } }
        public int SampleRate { set { } }
        public int NumBitsPerSample { set { } }
        public int Channels { set { } }
        public int DataSize { set { } }
        public int Id { set { } }

        public AudioFormat Format { set { } }
        public Stream DataStream { set { } }
        public long DataOffset { set { } }
        public int PreRecord { set { } }
        public float Gain { set { } }
        public SoundRecord()
        {
        }
        public void Serialize(IArchive ar)
        {
        }
        public void Serialize(MfcArchive ar)
        {
        }
    }
}
