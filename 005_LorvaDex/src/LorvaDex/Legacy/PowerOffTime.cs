/*
 * Implicit values: Min5 is 0, Min10 1, Min30 2, Min60 3 and Never 4.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum PowerOffTime
   {
      Min5 = 0,
      Min10,
      Min30,
      Min60,
      Never
   }
}
