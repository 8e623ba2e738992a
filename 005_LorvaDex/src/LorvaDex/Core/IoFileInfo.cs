/*
 * One listed file's record; the name marshals inline in 16 chars, leaving 15 usable.
 */
using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Core
{
    public struct IoFileInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string fileName; //[MAX_FILE_NAME_SIZE];
        public int fileSize;
        public UInt32 fileTime;
        public int fileIndex;
    }
}
