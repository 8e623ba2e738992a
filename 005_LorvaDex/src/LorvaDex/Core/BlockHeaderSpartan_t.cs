using System;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Serves as the header for Spartan blocks in the specified archive state.
    /// </summary>
    [Serializable]
    public struct BlockHeaderSpartan_t
    {
        /// <summary>
        /// Structs default to sequential layout, giving twelve bytes in field order.
        /// </summary>
        public int starttag;
        public int ver;
        public int length;
    }
}
