/*
 * Byte-backed codes: A is 4, C is 2 and Z is 5, not in declaration order.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum PeakWeightId : byte
   {
      A = 4,
      C = 2,
      Z = 5
   }
}
