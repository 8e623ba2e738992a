using System.Text;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Wrapper for returning JSON that was sent from the service in JObject form. Consumers can then 
    /// take it and do what they wish
    /// </summary>
    public partial class JsonResponse : RawResponse
    {
        JObject _json;
        bool _isDisposed;

        /// <summary>
        /// Return data from the Service as a JSON object
        /// </summary>
        public JObject Json { set { _json = value; } }

        /// <summary>
        /// The status of the reply
        /// </summary>
        public QueryResponse Result => this;

        /// <summary>
        /// The reply as a JSON object
        /// </summary>
        public JObject ResponseAsJson() => _json;

        /// <summary>
        /// Parses a JSON header that came with the reply (NUL padding is ignored)
        /// </summary>
        public JObject ResponseAsJson(string text) => JObject.Parse(text.TrimEnd('\0', ' '));

        /// <summary>
        /// The binary data of the reply
        /// </summary>
        public byte[] ResponseAsBytes() => _responseRaw;

        public void FromRawResponse(RawResponse raw)
        {
            _json = JObject.Parse(System.Text.Encoding.Default.GetString(raw._responseRaw));
        }

        /// <summary>
        /// Implementation of Dispose
        /// </summary>
        public override bool IsDisposed
        {
            set
            {
                _isDisposed = value;
                base.IsDisposed = value;
            }
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        
    }
}
