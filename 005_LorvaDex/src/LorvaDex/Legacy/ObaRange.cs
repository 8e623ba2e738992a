/*
 * Two ranges for Oba: High is 0 and Low is 1.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum ObaRange
   {
      High = 0x00,
      Low  = 0x01,
   }
}
