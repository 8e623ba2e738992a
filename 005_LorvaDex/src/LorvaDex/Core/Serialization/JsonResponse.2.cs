using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Core
{
    public partial class JsonResponse
    {
        string _sourceString;
        ErrorCode _code;

        public JsonResponse() { }

        /// <summary>
        /// A reply built from the text the meter sent; a successful reply's text is its JSON
        /// </summary>
        public JsonResponse(string source, bool success, ErrorCode code)
        {
            _sourceString = source;
            _code = code;
            Success = success;
            if (success && source != null)
                _json = JObject.Parse(source);
        }

        public JsonResponse(ResponseType type) { }

        /// <summary>
        /// The text the reply was built from
        /// </summary>
        public string SourceString => _sourceString;

        public ErrorCode Code => _code;

        public bool WasSuccessful { get => Success; set => Success = value; }

        /// <summary>
        /// What the reply is about
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// The reply in its standard JSON form
        /// </summary>
        public string JSON => new JObject { ["success"] = WasSuccessful, ["subject"] = Subject }.ToString(Formatting.None);
    }
}
