using BrireTo.SDK.BraviRa.Base;

namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// Reads the encryption connections use
    /// </summary>
    public class EncryptionExtension
    {
        public static EncryptionExtension Instance { get; } = new EncryptionExtension();

        /// <summary>
        /// The encryption method (Ssl/Tls protocol) of the connection, null when it has none
        /// </summary>
        public string GetEncryptionResource(ConnectionBase connection) => connection?.Protocol;
    }
}
