/*
 * Event history version numbers, fixed at 3 and 4 rather than 0-based.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum EventHistoryVersion
    {
        Base = 3,
        AnyData = 4
    }
}
