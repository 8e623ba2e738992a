using System;
using System.IO;

namespace BrireTo.SDK.ObviRa.Models
{
    /// <summary>
    /// Where the app keeps the files it downloads: the index database named by the transport
    /// lives in the app's local data folder.
    /// </summary>
    public class FileTransport
    {
        /// <summary>
        /// The index database of the files downloaded to the mobile device.
        /// </summary>
        public const string MobileDeviceFile = "MobileDeviceFiles.db3";

        public FileTransport(string fileName)
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            DbFilePath = Path.Combine(folder, fileName);
        }

        /// <summary>
        /// The full path of the index database.
        /// </summary>
        public string DbFilePath { get; }
    }
}
