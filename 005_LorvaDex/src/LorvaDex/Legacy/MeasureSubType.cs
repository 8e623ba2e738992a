/*
 * Distinguishes None, Sample and Average, numbered upward from zero.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum MeasureSubType
   {
      None = 0x00,
      Sample = 0x1,
      Average = 0x2,
   }
}
