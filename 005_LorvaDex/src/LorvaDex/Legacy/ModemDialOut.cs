/*
 * Both, value 3, equals Excd | Alarm numerically, without a Flags attribute.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum ModemDialOut
   {
      None  = 0x00,
      Excd  = 0x01,
      Alarm = 0x02,
      Both  = 0x03,
   }
}
