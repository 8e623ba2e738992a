/*
 * Rt60 and RA share value 1, so either name maps to it.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum MeterMode
   {
      Slm  = 0x00,
      Rt60 = 0x01,
      RA   = 0x01,
      Fft  = 0x02,
      AudCal = 0x03,
   }
}
