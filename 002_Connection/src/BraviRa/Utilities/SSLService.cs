using System.Net.Http;

namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// The HTTP handler the meter queries share.
    /// </summary>
    public class SSLService
    {
        public static SSLService Service { get; } = new SSLService();

        public HttpMessageHandler Handler { get; } = new HttpClientHandler();
    }
}
