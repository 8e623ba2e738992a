/*
 * Defines three processing modes; NotEnabled, as the first member, is the enum's default value.
 */
namespace BrireTo.SDK.LorvaDex.Utilities
{
    public enum ProcessingType
    {
        NotEnabled,
        ExtractEvents,
        SingleStrikeEvents,
    }
}
