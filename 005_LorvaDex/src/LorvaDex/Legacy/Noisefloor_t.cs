/*
 * Sequential-layout block holding a preamp type, a weighting, an overload level and fixed float
 * arrays of under-range and noise-floor limits. The per-band arrays hold 3 broadband values, 12
 * full-octave and 36 third-octave values. The fixed buffers make the struct unsafe and fix its
 * byte size.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Legacy
{
   [Serializable]
   [StructLayout(LayoutKind.Sequential)]
   public unsafe struct Noisefloor_t
   {
      /// <summary>
      /// The two ushorts fill 4 bytes, so fOverload lands at offset 4 with no padding; the struct
      /// totals 8 bytes plus 105 floats times 4, which is 428 bytes.
      /// </summary>
      public ushort PreampType;
      public ushort Weighting;
      public float fOverload;
      public fixed float fUnderRangeLimitsRms[         3 ];
      public fixed float fUnderRangeLimitsPeak[        3 ];
      public fixed float fUnderNoiseFloor[             3 ];
      public fixed float fUnderRangeLimitsOctave[      12 ];
      public fixed float fUnderRangeLimitsThirdOctave[ 36 ];
      public fixed float fUnderNoiseFloorOctave[       12 ];
      public fixed float fUnderNoiseFloorThirdOctave[  36 ];
   }
}
