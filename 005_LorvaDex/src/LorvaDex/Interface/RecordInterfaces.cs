namespace BrireTo.SDK.LorvaDex.Interface
{
    // The kinds of record read from meter files; nothing reads a record through these yet.

    /// <summary>A record of a sound level meter (831, LxT).</summary>
    public interface ISlmRecord
    {
    }

    /// <summary>A record of an HVM100 or HVM200 vibration meter.</summary>
    public interface IHvmRecord
    {
    }

    /// <summary>A record of a Spartan dosimeter.</summary>
    public interface ISpartanRecord
    {
    }
}
