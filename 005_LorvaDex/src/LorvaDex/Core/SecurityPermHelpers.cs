namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Class to centralize some details on security and permissions for system files. Windows based.
    /// </summary>
    public class SecurityPermHelpers
    {
    }
}
