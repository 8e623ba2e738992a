/*
 * Declares an empty static class for extension methods in this namespace.
 */
namespace BrireTo.SDK.LorvaDex.Extension
{
    public static class CommunicationExtensions
    {
    }
}
