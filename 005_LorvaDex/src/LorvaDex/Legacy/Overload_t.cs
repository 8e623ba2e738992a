/*
 * Pairs a count with a duration twice: once plain and once OBA-prefixed.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Legacy
{
   [Serializable]
   public struct Overload_t
   {
      public int count;
      public float duration;

      public int OBAcount;
      public float OBAduration;
   }
}
