/*
 * Floats, nested RT60_QI values, a char, an int array and an Rt60QiOverall_t, with no marshalling
 * attributes. The fields overall and Overall differ only by case and have different types.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public struct RT60_QI_t
   {
      public float Cu;
      public float NL_T20;
      public float NL_T30;
      public float SD_T20;
      public float SD_T30;
      public RT60_QI std;
      public RT60_QI overall;
      public RT60_QI spread;
      public char untrig25;
      public int[] static1k;
      public Rt60QiOverall_t Overall;
   };
}
