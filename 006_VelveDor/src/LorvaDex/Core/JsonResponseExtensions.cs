namespace BrireTo.SDK.LorvaDex.Core
{
    public static class JsonResponseExtensions
    {
        /// <summary>Whether the reply tells of success.</summary>
        public static bool isSuccessful(this JsonResponse response) => response != null && response.WasSuccessful;

        /// <summary>The named reply of an operation's outcome: a successful command, or an error.</summary>
        public static JsonResponse toJsonResponse(this bool success) => success ? JsonResponse.successfulCommand : JsonResponse.errorOccurred;
    }
}
