/*
 * Primary and Internal are bit shifts; USB, 3, equals their OR, and Merged is 4.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum PathType
   {
      FileNameOnly = 0,
      Primary = (1 << 0),
      Internal = (1 << 1),
      USB = 3,
      Merged = 4
   }
}
