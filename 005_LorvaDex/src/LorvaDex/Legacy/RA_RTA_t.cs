/*
 * A header plus 12 full-octave and 36 third-octave floats, laid out inline by ByValArray for
 * marshalling.
 */
using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Legacy
{
   [Serializable]
   public struct RA_RTA_t
   {
      public RA_Header_t hdr;
      /// <summary>
      /// The array must hold 12 elements before the struct is marshalled to native memory, since
      /// SizeConst fixes the inline length.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.R4)]
      public float[] fullOctave;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36, ArraySubType = UnmanagedType.R4)]
      public float[] thirdOctave;
   }
}
