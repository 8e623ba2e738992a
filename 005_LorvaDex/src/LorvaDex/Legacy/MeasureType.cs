/*
 * Measurement kinds numbered 0 through 5, with None as zero.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum MeasureType
   {
      None = 0x00,
      L1 = 0x01,
      L2 = 0x02,
      B2 = 0x03,
      T2 = 0x04,
      Fft = 0x05,
   }
}
