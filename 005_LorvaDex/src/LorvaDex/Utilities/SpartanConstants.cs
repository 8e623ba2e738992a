namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>Tags and keys of the Spartan dosimeter's text replies.</summary>
    public static class ConstantsStd
    {
        public const string LDPConnectUSB_Res = "CON";
        public const string nameKey = "name";
        public const string sizeKey = "size";
    }

    /// <summary>Keys of a Spartan file's details.</summary>
    public static class ConstantsUpper
    {
        public const string FileNameKey = "FileName";
        public const string FileNameWithoutExtKey = "FileNameWithoutExt";
        public const string FileSizeKey = "FileSize";
    }

    public static class UnicodeControlCharacters
    {
        public const string SP = " ";
    }
}
