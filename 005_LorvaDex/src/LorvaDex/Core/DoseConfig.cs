/*
 * Dose criteria presets by named standard, with Custom last at 5.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum DoseConfig
    {
        OSHA_PEL,
        OSHA_HC,
        ACGIH,
        NIOSH,
        ISO_9612,
        Custom
    }
}
