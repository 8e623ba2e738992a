/*
 * Holds the details of one entry in a meter's file list. An entry is built either from a name,
 * index, size and start time, or from the meter's JSON details. The JSON constructor chains into
 * the first one and then marks the entry as a file on the meter. Public properties are write-only
 * setters over private fields, and the JSON is kept so the modification time can be read from it
 * later.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.TelvoTec;
using BrireTo.SDK.LorvaDex.Utilities;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.ObviRa.Base
{
    public class SpartanFileListItem
    {
        string fileName;
        int fileIndex;
        int downloadPercent;
        uint fileSize;
        uint startTime;
        string fileType;
        string dateModified;
        bool hasChild;
        bool isFile;
        bool onMeter;
        string filterPath;
        string permission;
        /// <summary>
        /// Each property has only a setter, which overwrites its backing field; NameWithExt is the
        /// one public read of a field.
        /// </summary>
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] set => fileName = value; }
        public int Index { [MethodImpl(MethodImplOptions.NoInlining)] set => fileIndex = value; }
        public int DownloadPercent { [MethodImpl(MethodImplOptions.NoInlining)] set => downloadPercent = value; }
        public uint Size { [MethodImpl(MethodImplOptions.NoInlining)] set => fileSize = value; }
        public uint StartTime { [MethodImpl(MethodImplOptions.NoInlining)] set => startTime = value; }
        public string Type { [MethodImpl(MethodImplOptions.NoInlining)] set => fileType = value; }
        public string DateModified { [MethodImpl(MethodImplOptions.NoInlining)] set => dateModified = value; }
        public bool HasChild { [MethodImpl(MethodImplOptions.NoInlining)] set => hasChild = value; }
        public bool IsFile { [MethodImpl(MethodImplOptions.NoInlining)] set => isFile = value; }
        public bool OnMeter { [MethodImpl(MethodImplOptions.NoInlining)] set => onMeter = value; }
        public string FilterPath { [MethodImpl(MethodImplOptions.NoInlining)] set => filterPath = value; }
        public string Permission { [MethodImpl(MethodImplOptions.NoInlining)] set => permission = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpartanFileListItem(string name, int index, uint fileSize, uint startTime)
        {
            fileName = name;
            fileIndex = index;
            // Download progress starts at the constant that marks it undefined, and hasChild and
            // isFile start false until a setter or the JSON constructor changes them.
            downloadPercent = Constants.SpartanMemory.kSpartanMemoryItemDownloadUndefinedPercent;
            this.fileSize = fileSize;
            this.startTime = startTime;
            fileType = "unknown";
            hasChild = false;
            isFile = false;
        }

        /// <summary>A file of the meter's file list details.</summary>
        public SpartanFileListItem(JObject details)
            : this((string)details[ConstantsUpper.FileNameWithoutExtKey], 0, (uint?)details[ConstantsUpper.FileSizeKey] ?? 0, 0)
        {
            // By this point the chained constructor has read the name from the
            // file-name-without-extension key and the size from the size key, using 0 when that
            // key is missing or null; index and start time are 0.
            Details = details;
            isFile = true;
            onMeter = true;
        }

        /// <summary>
        /// Null for entries built by the four-argument constructor, so CreationDateTime returns
        /// default(DateTime) for them; a modification date of 1000 gives one second past 1970.
        /// </summary>
        public JObject Details { get; }
        public string NameWithExt => fileName;

        /// <summary>The file's time as the meter gives it (milliseconds since 1970), or DateTime's default.</summary>
        public DateTime CreationDateTime =>
            Details?[Constants.FileModificationDateKey]?.Type == JTokenType.Integer
                ? DateTimeOffset.FromUnixTimeMilliseconds((long)Details[Constants.FileModificationDateKey]).DateTime
                : default(DateTime);
    }
}
