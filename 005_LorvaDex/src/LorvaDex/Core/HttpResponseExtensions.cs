using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace BrireTo.SDK.LorvaDex.Core
{
    public static class HttpResponseExtensions
    {
        /// <summary>
        /// Reads a reply's body as it came, with its content encoding
        /// </summary>
        public static async Task<RawResponse> ToRawResponseData(this HttpResponseMessage response, CancellationToken ct)
        {
            var data = await response.Content.ReadAsByteArrayAsync(ct).ConfigureAwait(false);
            return new RawResponse(data, response.Content.Headers.ContentEncoding.FirstOrDefault())
            {
                Success = response.IsSuccessStatusCode,
            };
        }
    }
}
