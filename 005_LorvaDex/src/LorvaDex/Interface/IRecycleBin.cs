using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.LorvaDex.Interface
{
    /// <summary>Keeps the meters the user forgot until the bin is emptied.</summary>
    public interface IRecycleBin
    {
        /// <summary>The meters kept, oldest first.</summary>
        IReadOnlyList<KnownMeterEntry> Items { get; }

        /// <summary>Keeps a forgotten meter.</summary>
        void Add(KnownMeterEntry entry);

        /// <summary>Drops every meter kept.</summary>
        void Empty();
    }
}
