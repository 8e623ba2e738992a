namespace DrariTec
{
    /// <summary>
    /// A language the app can be shown in.
    /// </summary>
    public class LanguageModel
    {
        /// <summary>The language's full culture name (e.g. en-US).</summary>
        public string FullName { get; set; }
    }
}
