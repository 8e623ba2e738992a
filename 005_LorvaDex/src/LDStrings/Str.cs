namespace LDStrings
{
    /// <summary>Texts put around a message; each is named after its character code.</summary>
    public static class Str
    {
        public const string _45_BEFORE = "-";
        public const string _44_AFTER = ",";
    }
}
