/*
 * Holds file-transfer helpers for a meter: two overridable flags, plus WriteToStream, which writes
 * each received block's whole Data buffer, from offset zero, to the caller's stream.
 */
using System.IO;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using Newtonsoft.Json.Linq;
using static BrireTo.SDK.LorvaDex.Core.CommandDefinitions;

namespace BrireTo.SDK.ObviRa.Base
{
    public class FileManagerHelperBase
    {
        /// <summary>
        /// Nothing here assigns it, so it reads false unless overridden.
        /// </summary>
        public virtual bool HasManifest { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public virtual bool IsFileListUpdateRequired { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>Appends a block read from the meter to the file's stream.</summary>
        public void WriteToStream(FileReadEventArgs block, Stream destination) => destination.Write(block.Data, 0, block.Data.Length);
    }
}
