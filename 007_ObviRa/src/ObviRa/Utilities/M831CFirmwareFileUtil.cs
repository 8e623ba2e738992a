using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.Utility;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Model;
using BrireTo.SDK.ObviRa.Interface;
using static BrireTo.SDK.Utility.UtilityLogging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.ObviRa.Utilities
{
    /// <summary>
    /// Firmware update util for the M831C. The firmware payload file is zipped; this util unzips it
    /// and finds the firmware version together with the firmware and MD5 files.
    /// </summary>
    public class M831CFirmwareFileUtil : IZippedFirmwareFile
    {
        public enum VerCompare { Less, Same, Greater, Invalid };

        /// <summary>
        /// Unzip firmware payload file
        /// </summary>
        /// <param name="filePath">Target file path</param>
        /// <param name="extractPath">Folder the files are extracted to</param>
        /// <returns></returns>
        public async Task<IList<string>> FindFirmwareExtractfiles(string filePath, string extractPath)
        {
            return await ZipUtil.UnZipFiles(filePath, extractPath).ConfigureAwait(false);
        }

        /// <summary>
        /// Retrieve firmware version number for M831
        /// </summary>
        /// <param name="files">List of unzipped file name</param>
        /// <param name="currentVersion">Older fw version for comparison purpose</param>
        /// <returns></returns>
        public async Task<string> FindFirmwareVersionAsync(IList<string> files, string currentVersion)
        {
            string fwVersion = FirmwareVersion.VERSION_FAILURE;
            string uargBasename = string.Empty;
            string uargWithExe = string.Empty;
            string uarg = string.Empty;
            string branch = string.Empty;
            string fw = string.Empty;
            string md5 = string.Empty;
            string fileString = string.Empty;
            StreamReader streamReader = null;

            // Find the file with uarg in the name
            var exeFile = files.Where(f => f.Contains("uarg")).FirstOrDefault();

            if (exeFile == null)
            {
                DBG_LPCWSTR("Cannot find file with uarg in file name");
                return fwVersion;
            }
            else
            {
                uargBasename = Path.GetFileName(exeFile);
                uargWithExe = uargBasename.Split('_')[0];
                uarg = Path.GetFileNameWithoutExtension(uargWithExe);
                fileString = "";
                streamReader = File.OpenText(exeFile);
                // Scan the entire file one line at a time
                while (!streamReader.EndOfStream)
                {
                    fileString = await streamReader.ReadLineAsync();
                    // Set flags if name was found
                    if (fileString.Contains(Firmware.EPSR_BRANCH_NAME))
                    {
                        branch = Firmware.EPSR_BRANCH_NAME;
                        continue;
                    }
                }

                if (branch == Firmware.EPSR_BRANCH_NAME)
                {
                    var firmwareFile = JsonConvert.DeserializeObject<JObject>(fileString);
                    // Get the version from JSON
                    fwVersion = (string)firmwareFile["VERSION"]["VERSION"];
                }
                else
                {
                    DBG_LPCWSTR("Firmware branch name does not exist! Invalid firmware file");
                    return fwVersion;
                }

                // Verify the user log version is higher than current firmware
                if (Compare(fwVersion, currentVersion) != VerCompare.Greater)
                {
                    DBG_LPCWSTR("FW file is older or invalid");
                    return FirmwareVersion.VERSION_OLDER;
                }

                // If we've gotten this far we know the format of the file
                // and found the firmware branch and version, but we still
                // dont know if there's an MD5 file and a corresponding .fw.
                // Make a temp list of the files and filter it
                var tempFiles = new List<string>(files);
                tempFiles = tempFiles.Where(x => x.EndsWith(String.Format("4011299D01S{0}.fw", fwVersion))).ToList();

                // Check for .fw
                if (tempFiles.Count == 0)
                {
                    DBG_LPCWSTR("*.FW file is not found or wrong version!");
                    return FirmwareVersion.VERSION_OLDER;
                }

                fw = tempFiles.FirstOrDefault();

                // Repeat for MD5
                tempFiles = new List<string>(files);
                // Filter MD5 file
                tempFiles = tempFiles.Where(x => x.Contains(String.Format("4011299D01S{0}.fw.md5", fwVersion))).ToList();

                // Check for .md5
                if (tempFiles.Count == 0)
                {
                    DBG_LPCWSTR("*.MD5 file is not found or wrong version!");
                    return FirmwareVersion.VERSION_OLDER;
                }

                md5 = tempFiles.FirstOrDefault();

                streamReader.Dispose();
            }

            return fwVersion;
        }

        private static VerCompare Compare(string a, string b)
        {
            if (a == b) { return VerCompare.Same; }

            string[] aSplit = a.Split('.');
            string[] bSplit = b.Split('.');

            for (int i = 0; i < aSplit.Length; ++i)
            {
                uint ia, ib;

                if (i >= bSplit.Length) { return VerCompare.Greater; }

                if (uint.TryParse(aSplit[i], out ia) && uint.TryParse(bSplit[i], out ib))
                {
                    if (ia < ib) { return VerCompare.Less; }
                    else if (ia > ib) { return VerCompare.Greater; }
                }
                else
                {
                    return VerCompare.Invalid;
                }
            }

            return VerCompare.Less;
        }
    }
}
