using System;
using System.Runtime.InteropServices;
namespace BrireTo.SDK.LorvaDex.Legacy
{
   /// <summary>
   /// Sequential layout with inline fixed buffers. Field order and array sizes set the binary size.
   /// </summary>
   [Serializable]
   [StructLayout( LayoutKind.Sequential )]
   public unsafe struct Measurement_t
   {
      public slm               CurrentSlm;      // Current slm and overload counters
      /// <summary>
      /// When marshalled to native memory, the array must hold 5 elements.
      /// </summary>
      [MarshalAs( UnmanagedType.ByValArray, SizeConst = 5 )]
      public EventCounter_t[]  CurrentEventCounter;
      public Overload_t        CurrentOverloads;
      public fixed float       CurrentCentiles[ 6 ];   // current slm percentiles (auto-measure)
      public fixed float       CurrentPercent[ 6 ];    // current slm percentiles (spen usr selected meas)
      /// <summary>
      /// 120 floats stored inline, which is 480 bytes.
      /// </summary>
      public fixed float       CurrentProfile[ 120 ];
      public uint              THrecord;
      public uint              NumSR;
   }
}
