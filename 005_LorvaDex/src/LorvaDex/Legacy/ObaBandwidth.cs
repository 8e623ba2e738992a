/*
 * Both, value 3, equals FullOctave | ThirdOctave as bits.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum ObaBandwidth
   {
      Off         = 0x00,
      FullOctave  = 0x01,
      ThirdOctave = 0x02,
      Both        = 0x03,
   }
}
