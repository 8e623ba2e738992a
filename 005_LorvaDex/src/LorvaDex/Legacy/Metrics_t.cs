/*
 * Plain min, max, current, sum and count fields; no aggregation logic is here.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Legacy
{
   [Serializable]
   public struct Metrics_t
   {
      public float min;
      public float max;
      public float current;
      public float sum;
      public int   count;
   }
}
