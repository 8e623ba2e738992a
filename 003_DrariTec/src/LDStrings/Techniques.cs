namespace LDStrings
{
    /// <summary>
    /// How this program is built: the mobile app (Xamarin), whose texts are C# format strings.
    /// </summary>
    public static class Techniques
    {
        /// <summary>Whether the program is the desktop (C#) one rather than the Xamarin app.</summary>
        public static bool IsCSharp => false;

        /// <summary>The format of the texts made from the language files.</summary>
        public static ResourceGenerationFormat Format => ResourceGenerationFormat.CSharp;
    }

    /// <summary>
    /// The formats texts are made in from the language files.
    /// </summary>
    public enum ResourceGenerationFormat
    {
        CSharp
    }
}
