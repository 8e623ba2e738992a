/*
 * Vibration, HandArm and WholeBody, numbered 0 to 2.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum OperatingMode
   {
      Vibration = 0x00,
      HandArm = 0x01,
      WholeBody = 0x02,
   }
}
