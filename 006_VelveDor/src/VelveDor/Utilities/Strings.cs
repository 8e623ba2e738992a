namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>Texts the meters send that the view models look for.</summary>
    public static class Strings
    {
        /// <summary>The value an HVM's reply holds once its session is open.</summary>
        public const string ConnectHandshake = "connected";
    }
}
