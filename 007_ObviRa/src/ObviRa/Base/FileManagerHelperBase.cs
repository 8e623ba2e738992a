using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using BrireTo.SDK.LorvaDex.Interface;
using Newtonsoft.Json.Linq;
using static BrireTo.SDK.LorvaDex.Core.CommandDefinitions;

namespace BrireTo.SDK.ObviRa.Base
{
    public class FileManagerHelperBase
    {
        public virtual bool HasManifest { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public virtual bool IsFileListUpdateRequired { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
