/*
 * Two numbering sets share one enum. Direct to Prm2103 use 0 to 11, then LxT1 to Unknownx reuse 1
 * to 7, so ToString on such a value may return either name.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum PreampType
   {
      Direct  = 0,
      Prm831  = 1,
      Icp     = 2,
      Unknown = 3,
      Prm2102 = 4,
      Prm2100 = 5,
      PrmLxT1 = 6,
      PrmLxT1L= 7,
      PrmLxT2 = 8,
      PrmLxT2L = 9,
      PrmLxT2B = 10,
      Prm2103 = 11,
      /// <summary>
      /// Values restart here: LxT1 equals Prm831, LxT2 equals Unknown, Prm831x equals PrmLxT1 and
      /// Unknownx equals PrmLxT1L.
      /// </summary>
      LxT1 = 1,
      LxT1L = 2,
      LxT2 = 3,
      LxT2L = 4,
      LxT2Bx = 5,
      Prm831x = 6,
      Unknownx = 7
   };
}
