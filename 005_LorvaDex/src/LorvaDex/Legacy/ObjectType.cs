/*
 * Object kinds numbered from None, 0, through FftHistory, 6, one value each.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum ObjectType
   {
      None           = 0x00,
      RunRecord      = 0x01,
      VoiceData      = 0x02,
      AudioData      = 0x03,
      Interval       = 0x04,
      Exceedance     = 0x05,
      FftHistory     = 0x06,
   }
}
