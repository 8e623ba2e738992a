using System.Collections.Generic;
using System.Threading.Tasks;

namespace BrireTo.SDK.ObviRa.Interface
{
    /// <summary>
    /// A firmware package that comes zipped: its files are extracted, then its version is found among them.
    /// </summary>
    public interface IZippedFirmwareFile
    {
        Task<IList<string>> FindFirmwareExtractfiles(string filePath, string extractPath);
        Task<string> FindFirmwareVersionAsync(IList<string> files, string currentVersion);
    }
}
