/*
 * A block header followed by a name marshalled inline as a fixed 16-character string.
 */
using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Legacy
{
   [Serializable]
   [StructLayout(LayoutKind.Sequential)]
   public struct PropertyHeaderBlock_t
   {
      public BlockHeader_t BlockHead;
      /// <summary>
      /// ByValTStr with SizeConst 16 reserves the name inline, so the block's size does not depend
      /// on the name's length.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
      public string name;
   }
}
