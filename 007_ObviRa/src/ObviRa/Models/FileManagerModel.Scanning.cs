using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.ObviRa.Entities;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class FileManagerModel
    {
        /// <summary>
        /// The index in the transport's database.
        /// </summary>
        /// <param name="update_opener_if_target_is_open_file">Whether a view showing a file that is updated follows it; the model opens no file itself.</param>
        public FileManagerModel(FileTransport transport, bool update_opener_if_target_is_open_file) : this(transport.DbFilePath) { }

        /// <summary>
        /// The files of the indexed kinds in the folder and its subfolders; unless includeSkipped,
        /// a folder whose indexed files are marked to skip is passed over with its subfolders.
        /// </summary>
        private async Task<IEnumerable<FileInfo>> Scan(string folderPath, bool includeSkipped)
        {
            var files = new List<FileInfo>();
            var folders = new Queue<DirectoryInfo>(new[] { new DirectoryInfo(folderPath) });
            while (folders.Count > 0)
            {
                var folder = folders.Dequeue();
                if (!includeSkipped && (await _nodes.Read(node => node.Path == folder.FullName && node.SkipSubfolder)).Any())
                    continue;

                foreach (var subfolder in folder.GetDirectories())
                    folders.Enqueue(subfolder);
                files.AddRange(_extList.SelectMany(folder.EnumerateFiles));
            }

            return files;
        }

        /// <summary>
        /// The summary of a file found in the folder, read by the translator its extension names
        /// (file.hvm200: TranslateType.Hvm200); null when no record could be read from it.
        /// </summary>
        private async Task<FileSummary> GetFile(string folderPath, FileInfo file)
        {
            if (!Enum.TryParse(file.Extension.TrimStart('.'), true, out TranslateType type))
                return null;

            var translated = _transMgr.TranslateBinaryData(type, file.FullName, true, false, true);
            var newRecord = translated.Item2.FirstOrDefault();
            if (!translated.Item1.ServiceSucess || newRecord == null)
                return null;

            newRecord.FilePath = file.FullName;
            var record = await GetFile(file.FullName) ?? new FileSummary();
            record.CopyProperties(newRecord);
            record.CopyProperties(file);
            return record;
        }
    }
}
