using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DrariTec.ViewModels
{
    /// <summary>
    /// The firmware files the app can install on a meter.
    /// </summary>
    public class FirmwareVersionPageViewModel
    {
        /// <summary>
        /// The name and date of each firmware file there is.
        /// </summary>
        public static IList<FileInformationModel> GetFirmwareInformation(IEnumerable<string> firmwareFiles)
        {
            return firmwareFiles
                .Select(path => new FileInfo(path))
                .Where(file => file.Exists)
                .Select(file => new FileInformationModel { FileName = file.Name, LastModified = file.LastWriteTime })
                .ToList();
        }
    }
}
