/*
 * Airborne, Facade and Impact, numbered 0 to 2.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum PartitionType
   {
      Airborne = 0x00,
      Facade = 0x01,
      Impact = 0x02,
   }
}
