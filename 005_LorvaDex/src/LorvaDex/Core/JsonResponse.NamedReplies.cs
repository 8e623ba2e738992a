using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Core
{
    public partial class JsonResponse
    {
        string _sourceString;
        ErrorCode _code;

        /// <summary>
        /// The shape of a reply: a standard one built here, or a response the meter sent
        /// </summary>
        public enum ResponseType
        {
            STANDARD = 0,
            Response,
        }

        /// <summary>
        /// Named replies of the meter operations, each compared by identity
        /// </summary>
        public static readonly JsonResponse none = Named(nameof(none), false);
        public static readonly JsonResponse successfulCommand = Named(nameof(successfulCommand), true);
        public static readonly JsonResponse successfulUpdate = Named(nameof(successfulUpdate), true);
        public static readonly JsonResponse successfulBackup = Named(nameof(successfulBackup), true);
        public static readonly JsonResponse unsuccessfulUpdate = Named(nameof(unsuccessfulUpdate), false);
        public static readonly JsonResponse invalidUpdate = Named(nameof(invalidUpdate), false);
        public static readonly JsonResponse unknownResponse = Named(nameof(unknownResponse), false);
        public static readonly JsonResponse errorOccurred = Named(nameof(errorOccurred), false);
        public static readonly JsonResponse alreadyExists = Named(nameof(alreadyExists), false);
        public static readonly JsonResponse downloadTimeout = Named(nameof(downloadTimeout), false);
        public static readonly JsonResponse fileCorrupt = Named(nameof(fileCorrupt), false);
        public static readonly JsonResponse meterRunning = Named(nameof(meterRunning), false);

        static JsonResponse Named(string subject, bool success) => new JsonResponse { Subject = subject, WasSuccessful = success };

        public JsonResponse() { }

        /// <summary>
        /// A reply built from the text the meter sent; a successful reply's text is its JSON
        /// </summary>
        public JsonResponse(string source, bool success, ErrorCode code)
        {
            _sourceString = source;
            _code = code;
            Type = ResponseType.Response;
            Success = success;
            if (success && source != null)
                _json = JObject.Parse(source);
        }

        public JsonResponse(ResponseType type) { Type = type; }

        public ResponseType Type { get; }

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

        /// <summary>
        /// The value under key in the reply's JSON (the type's default when the reply has none)
        /// </summary>
        public T Value<T>(string key) => _json == null ? default : _json.Value<T>(key);

        /// <summary>
        /// The values of the reply's JSON, in its order (none when the reply has no JSON)
        /// </summary>
        public IEnumerable<JToken> Raw => _json?.Properties().Select(p => p.Value) ?? Enumerable.Empty<JToken>();
    }
}
