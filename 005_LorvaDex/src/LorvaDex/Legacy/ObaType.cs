/*
 * Full is 0 and Third is 1, unlike ObaBandwidth, where FullOctave is 1.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum ObaType
   {
      Full  = 0x00,
      Third = 0x01,
   }
}
