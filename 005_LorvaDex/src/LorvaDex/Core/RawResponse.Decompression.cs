using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;

namespace BrireTo.SDK.LorvaDex.Core
{
    public partial class RawResponse
    {
        string _encoding;

        public RawResponse() { }

        /// <summary>
        /// The reply's bytes as they came, and the content encoding they came in ("gzip" or none)
        /// </summary>
        public RawResponse(byte[] data, string encoding)
        {
            _responseRaw = data;
            _encoding = encoding;
        }

        public string Encoding => _encoding;

        public string ContentString => GetContentString();

        /// <summary>
        /// The reply as text (unzipped first when it came gzipped)
        /// </summary>
        public string GetContentString()
        {
            if (_responseRaw == null)
                return null;
            var bytes = _encoding == "gzip" ? TryDecompressAsync().GetAwaiter().GetResult() : _responseRaw;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// The reply unzipped; the bytes as they came when they are not gzip
        /// </summary>
        public async Task<byte[]> TryDecompressAsync()
        {
            try
            {
                using (var source = new GZipStream(new MemoryStream(_responseRaw), CompressionMode.Decompress))
                using (var target = new MemoryStream())
                {
                    await source.CopyToAsync(target).ConfigureAwait(false);
                    return target.ToArray();
                }
            }
            catch (InvalidDataException)
            {
                return _responseRaw;
            }
        }
    }
}
