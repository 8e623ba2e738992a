using System.IO;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Names of the program's data files
    /// </summary>
    public static class LDData
    {
        /// <summary>
        /// The name a data file is shown by: its file name without folder and extension
        /// </summary>
        public static string GetFriendlyName(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }
    }
}
