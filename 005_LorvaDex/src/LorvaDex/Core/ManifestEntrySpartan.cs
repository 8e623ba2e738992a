using System;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Four 32-bit ints, 16 bytes per manifest entry.
    /// </summary>
    [Serializable]
    public struct ManifestEntrySpartan_t
    {
        public int tag;     // file tag
        public int startOffset; // physical block location for the file
        public int length;  // length of file block (blocksize * num of block for file)
        public int number;  // number of files that are stored
    };
}
