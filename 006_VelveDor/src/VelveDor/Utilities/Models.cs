namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>The kinds of sound level meter, as their view models tell them apart.</summary>
    public enum Models
    {
        SLM,
        LxT
    }
}
