/*
 * Four names per state: Off, No, False and Low are 0; the rest are 1.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum OptionEnable
   {
      Off = 0,
      No = 0,
      False = 0,
      Low = 0,
      On = 1,
      Yes = 1,
      True = 1,
      High = 1,
   }
}
