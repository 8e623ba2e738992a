using System.IO;
using System.Security.Cryptography;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>A part of a meter update (its flash, DFU or bonding part): the file, its version and its SHA-256.</summary>
    public class UpdatePart
    {
        public UpdatePart(string file, string partVersion)
        {
            model = file;
            version = partVersion;
            sha = SHA256.HashData(File.ReadAllBytes(file));
        }

        public string model;
        public string version;
        public byte[] sha;
    }

    /// <summary>An item of a meter's backup: a file on the meter, or a set of forms (saved as <c>frms.frm</c>).</summary>
    public class ArrayIndex
    {
        public string file;
        public string frms;
    }
}
