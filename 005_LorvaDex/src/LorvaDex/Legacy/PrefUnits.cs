/*
 * UNITS_SI is 0 and UNITS_ENGLISH is 1.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum PrefUnits
   {
      UNITS_SI        = 0x00,
      UNITS_ENGLISH   = 0x01
   }
}
