/*
 * Same shape as RA_Common_t, but the third field is flags, not numFreqBands.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Legacy
{
   [Serializable]
   public struct RA_Header_t
   {
      public uint totalCount;
      public uint averageCount;
      public uint flags;
      public uint positions;
   }
}
