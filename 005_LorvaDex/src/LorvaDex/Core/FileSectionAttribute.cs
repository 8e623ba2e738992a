/*
 * Two custom attributes that tag code with a SpartanFileBlock section or an integer version
 * number.
 */
using System;
using System.Reactive.Linq;
using System.Xml.Serialization;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core
{
    public class FileSectionAttribute : Attribute {
        public SpartanFileBlock Section;
    }

    public class FileVersionAttribute : Attribute {
        public int Version;
    }
}
