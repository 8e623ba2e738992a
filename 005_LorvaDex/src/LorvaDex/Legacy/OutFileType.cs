/*
 * Output file formats ldbin, xml, json and xlsx, numbered 0 to 3.
 */
namespace BrireTo.SDK.LorvaDex.Legacy
{
   public enum OutFileType
   {
      ldbin = 0,
      xml = 1,
      json = 2,
      xlsx = 3,
   };
}
