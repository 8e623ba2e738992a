namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// Passwords the program logs in to meters with
    /// </summary>
    public static class Globals
    {
        public static string generalPassword { get; set; } = string.Empty;
    }
}
