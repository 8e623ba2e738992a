/*
 * Microphone positions First to Fifth are numbered from 26, not zero.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum Microphone
   {
      First  = 26,
      Second = 27,
      Third  = 28,
      Fourth = 29,
      Fifth  = 30,
   }
}
