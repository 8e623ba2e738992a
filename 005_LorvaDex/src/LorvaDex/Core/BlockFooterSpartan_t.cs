using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Serves as the footer for Spartan blocks in the specified archive state.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BlockFooterSpartan_t
    {
        /// <summary>
        /// Sequential layout with Pack = 1 gives eight bytes: crc, then endtag.
        /// </summary>
        public int crc; // computed CRC of the data
        public int endtag;
    }
}
