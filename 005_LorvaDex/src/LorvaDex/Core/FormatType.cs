/*
 * Display format choices for values, from None at 0 to EXP at 17.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum FormatType
    {
        None,
        dB,
        Date,
        Time,
        F00,
        Percent,
        F000,
        Permil,
        Fms,
        F0,
        F1,
        F2,
        F3,
        F4,
        F5,
        F6,
        N7,
        EXP
    }
}
