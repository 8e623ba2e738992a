/*
 * Platform class for IHttpClientFactory that declares only an empty constructor.
 */
using System.Net.Http;
using Foundation;
using BrireTo.SDK.LorvaDex.Interface;
using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    public class HttpClientFactoryiOS : IHttpClientFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpClientFactoryiOS()
        {
        }
    }
}
