/*
 * Extends a meter selection with a download trigger and a stale-file deletion flag, both
 * write-only. Two cases compare equal when their entry, trigger and flag all agree.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Container class to represent an individual auto download
    /// configuration in the settings list.
    /// </summary>
    public class IndividualAutoDownloadCase : MeterSelectionItem, IEquatable<IndividualAutoDownloadCase>
    {
        private DownloadEvent _downloadEvent;
        private bool _deleteStaleFiles;

        public DownloadEvent DownloadFileTrigger { [MethodImpl(MethodImplOptions.NoInlining)] set => _downloadEvent = value; }
        public bool DeleteStaleFiles { [MethodImpl(MethodImplOptions.NoInlining)] set => _deleteStaleFiles = value; }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        public IndividualAutoDownloadCase() : base() { }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        public IndividualAutoDownloadCase(KnownMeterEntry entry) : base(entry) { }

        public bool Equals(IndividualAutoDownloadCase other)
        {
            // Entries are compared with object.Equals, so they match when both are null or when
            // the entry's own Equals says so. A null other gives false.
            return other != null && Equals(Entry, other.Entry) && _downloadEvent == other._downloadEvent && _deleteStaleFiles == other._deleteStaleFiles;
        }
    }
}
