namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// How a request made of a meter ended.
    /// </summary>
    public enum ErrorCode
    {
        Ok = 0,
        ConnectFailure,
        CmdFailure,
        ParseFailure,
    }
}
