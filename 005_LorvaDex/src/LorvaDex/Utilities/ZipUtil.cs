using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.IO.Compression;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Zip Utility class
    /// </summary>
    public static class ZipUtil
    {
        /// <summary>
        ///     Decompress all the files contained within the provided archive
        /// </summary>
        /// <param name="filePath">
        ///     The file path to archive
        /// </param>
        public static async Task<IList<string>> ExtractArchiveAsync(string filePath)
        {
            return await ExtractArchiveAsync(filePath, Path.GetDirectoryName(filePath)).ConfigureAwait(false);
        }

        /// <summary>
        ///     Decompress all the files contained within the provided archive
        /// </summary>
        /// <param name="filePath">
        ///     The file path to archive
        /// </param>
        /// <param name="extractPath">
        ///     The path where decompressed file(s) will be placed
        /// </param>
        public static async Task<IList<string>> ExtractArchiveAsync(string filePath, string extractPath)
        {
            return await DecompressArchiveAsync(filePath, extractPath).ConfigureAwait(false);
        }

        /// <summary>
        ///     Extracts every file of a zip archive
        /// </summary>
        /// <param name="filePath">
        ///     The file path to the zip archive
        /// </param>
        /// <param name="extractPath">
        ///     The path where the extracted file(s) will be placed
        /// </param>
        /// <returns>The paths of the extracted files</returns>
        public static async Task<IList<string>> UnZipFiles(string filePath, string extractPath)
        {
            IList<string> result = new List<string>();

            await Task.Run(() =>
            {
                using (ZipArchive archive = ZipFile.OpenRead(filePath))
                {
                    string basePath = Path.GetFullPath(extractPath);
                    if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        basePath += Path.DirectorySeparatorChar;

                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        if (string.IsNullOrEmpty(entry.Name))
                            continue;

                        string tempPath = Path.GetFullPath(Path.Combine(extractPath, entry.FullName));
                        if (!tempPath.StartsWith(basePath, StringComparison.Ordinal))
                            throw new InvalidDataException("Archive entry resolves outside the extraction folder: " + entry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(tempPath));
                        entry.ExtractToFile(tempPath, true);
                        result.Add(tempPath);
                    }
                }
            });

            return result;
        }

        private static async Task<IList<string>> DecompressArchiveAsync(string filePath, string extractPath)
        {
            IList<string> result = new List<string>();

            await Task.Run(() =>
            {
                using (FileStream fileStreamIn = new FileStream(filePath, FileMode.Open))
                {
                    using (GZipStream zipInStream = new GZipStream(fileStreamIn, CompressionMode.Decompress))
                    {
                        string fileName = Path.GetFileNameWithoutExtension(filePath);
                        string tempPath = Path.Combine(extractPath, fileName);

                        using (FileStream fileStreamOut = new FileStream(tempPath, FileMode.Create))
                        {
                            zipInStream.CopyTo(fileStreamOut);
                            fileStreamOut.Close();
                            result.Add(tempPath);
                        }
                        zipInStream.Close();
                    }
                    fileStreamIn.Close();
                }
            });

            return result;
        }
    }
}
