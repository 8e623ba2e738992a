namespace BrireTo.SDK.LorvaDex.Legacy
{
   public struct RT60_QI_t
   {
      public float Cu;
      public float NL_T20;
      public float NL_T30;
      public float SD_T20;
      public float SD_T30;
   };
}
