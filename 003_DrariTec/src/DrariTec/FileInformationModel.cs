using System;

namespace DrariTec
{
    /// <summary>
    /// A file as a list of files shows it.
    /// </summary>
    public class FileInformationModel
    {
        public string FileName { get; set; }

        public DateTime LastModified { get; set; }
    }
}
