/*
 * Seven metric choices: ldn and lden, plus each one's period parts.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum CommunityNoiseMetric
    {
        ldn,
        ldnDay,
        ldnNight,
        lden,
        ldenDay,
        ldenEvening,
        ldenNight
    }
}
