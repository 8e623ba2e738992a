/*
 * Implements IHttpClientFactory and keeps the IPersistenceManager passed to its constructor in a
 * read-only field.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class HttpClientFactoryPC : IHttpClientFactory
    {
        private readonly IPersistenceManager _options;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpClientFactoryPC(IPersistenceManager options)
        {
            _options = options;
        }
    }
}
