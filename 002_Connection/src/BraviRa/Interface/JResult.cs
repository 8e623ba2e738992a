namespace BrireTo.SDK.BraviRa.Interface
{
    /// <summary>
    /// The "result" of a REST reply.
    /// </summary>
    public enum JResult
    {
        OK = 0,
        Error = 1,
    }
}
