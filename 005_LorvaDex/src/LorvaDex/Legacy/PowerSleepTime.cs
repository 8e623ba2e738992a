/*
 * Same members and values as PowerOffTime, from Min5 at 0 to Never at 4.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum PowerSleepTime
   {
      Min5 = 0,
      Min10,
      Min30,
      Min60,
      Never
   }
}
