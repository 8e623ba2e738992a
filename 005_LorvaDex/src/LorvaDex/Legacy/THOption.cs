namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>Time history columns: the column index of each metric of a time history record.</summary>
    public enum THOptionId
    {
        THLeq = 0,
        THSpl11OctaveOba = 140,
        THSpl13OctaveOba = 141,
        THMisc = 161,
        DurFrac = 269,
    }

    /// <summary>Value type of a time history column.</summary>
    public enum THOptionType
    {
        Float = 0,
        Int,
        Array,
    }

    /// <summary>Option flag word a time history column is enabled by.</summary>
    public enum THOptionFlag
    {
        Flags1 = 0,
        Flags2,
        Flags3,
    }
}
