/*
 * Actions for editing bands; UNKNOWN sits last at value 3.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum EditBandAction
    {
        Offset,
        Exclude,
        Remove,
        UNKNOWN
    }
}
