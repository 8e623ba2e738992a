/*
 * Four uint counters: total, average, frequency band count and positions.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Legacy
{
   [Serializable]
   public struct RA_Common_t
   {
      public uint totalCount;
      public uint averageCount;
      public uint numFreqBands;
      public uint positions;
   }
}
