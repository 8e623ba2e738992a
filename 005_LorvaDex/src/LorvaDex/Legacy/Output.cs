/*
 * Off, AcDc and HeadSet, numbered 0 to 2, with no Flags attribute.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum Output
   {
      Off     = 0x00,
      AcDc    = 0x01,
      HeadSet = 0x02,
   }
}
