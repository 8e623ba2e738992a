namespace BrireTo.SDK.LorvaDex.Interface
{
    /// <summary>Values shared by the record meta data readers and writers.</summary>
    public static class Constants
    {
        /// <summary>Tag that ends the meta data appended to a record file ('MEND').</summary>
        public const int END_TAG = 0x4D454E44;

        /// <summary>Version of this program, stored with the meta data it writes.</summary>
        public static readonly string AppVersion = typeof(Constants).Assembly.GetName().Version.ToString();
    }
}
