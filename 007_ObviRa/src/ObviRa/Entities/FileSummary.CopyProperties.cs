using System;
using System.IO;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.ObviRa.Entities
{
    public partial class FileSummary
    {
        /// <summary>
        /// Takes the record's meter and measurement; its FilePath names the file, Path its folder, Name the file.
        /// </summary>
        public void CopyProperties(ILDRecord record)
        {
            Model = record.Model;
            SerialNumber = record.SerialNumber;
            StartTime = record.StartTime;
            RunTime = record.RunTime;
            FilePath = record.FilePath;
            Path = System.IO.Path.GetDirectoryName(record.FilePath);
            Name = System.IO.Path.GetFileName(record.FilePath);
        }

        /// <summary>
        /// Takes the file's place, size and last write time (seconds since 1970, UTC).
        /// </summary>
        public void CopyProperties(FileInfo file)
        {
            FilePath = file.FullName;
            Path = file.DirectoryName;
            Name = file.Name;
            FileSize = file.Length;
            LastModifiedTime = new DateTimeOffset(file.LastWriteTimeUtc).ToUnixTimeSeconds();
        }
    }
}
