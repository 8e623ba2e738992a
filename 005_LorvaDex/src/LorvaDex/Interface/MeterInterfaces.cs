namespace BrireTo.SDK.LorvaDex.Interface
{
    // The parts of a meter model that IMeterModel gathers.

    /// <summary>A meter.</summary>
    public interface IMeter
    {
    }

    /// <summary>The properties a meter model reads from its meter.</summary>
    public interface IMeterProperties
    {
        string Name { get; set; }
        string SerialNumber { get; set; }
    }

    /// <summary>Logging in to a meter that asks for it.</summary>
    public interface IAuthentication
    {
        string UserName { get; }
        string Password { get; }

        /// <summary>Takes the credentials to log in with.</summary>
        void Credentials(string userName, string password);
    }
}
