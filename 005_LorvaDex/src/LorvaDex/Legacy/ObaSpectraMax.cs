namespace BrireTo.SDK.LorvaDex.Legacy
{
   /// <summary>
   /// Selects between AtMax, value 0, and BinMax, value 1.
   /// </summary>
   public enum ObaSpectraMax
   {
      AtMax = 0x00,
      BinMax = 0x01,
   };
}
