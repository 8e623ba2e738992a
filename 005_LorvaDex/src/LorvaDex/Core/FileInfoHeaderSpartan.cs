/*
 * Header for one file: a fixed name, then tag, ver, size and crc.
 */
using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Core
{
    [Serializable]
    public struct FileInfoHeaderSpartan_t
    {
        /// <summary>
        /// Marshals as 16 inline chars including the terminator, so names over 15 chars are cut.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] //KCF_Name_Width
        public string name;
        public int tag;
        public int ver;
        public int size;
        public int crc;
    };
}
