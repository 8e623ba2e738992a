namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// Commands of the sound level meters' UDP discovery (hex codes). A query is
    /// [ServerCommandGetSLMs][05][first id, 2 bytes][last id, 2 bytes]; each meter answers
    /// [ServerReplySLM] followed by its identity as UTF-8 JSON (SN, TYPE, PORT, FW, SSL, ENCR).
    /// </summary>
    public static class SLMCommands
    {
        public const string ServerCommandGetSLMs = "53";
        public const string ServerReplySLM = "73";
    }
}
