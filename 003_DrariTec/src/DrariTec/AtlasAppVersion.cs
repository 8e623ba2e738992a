/*
 * Exposes the app's version number as a fixed string.
 */
namespace DrariTec
{
    public class AtlasAppVersion
    {
        public static string Version => "10.7.0.6";
    }
}
