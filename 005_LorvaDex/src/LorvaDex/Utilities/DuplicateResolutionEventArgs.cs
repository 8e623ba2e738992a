/*
 * Event data pairing an original with its duplicate: their integer IDs go in write-only
 * properties, and their known-meter entries in read-write auto-properties.
 */
using System;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class DuplicateResolutionEventArgs : EventArgs
    {
        private int _originalID;
        private int _duplicateID;

        public int OriginalID { [MethodImpl(MethodImplOptions.NoInlining)] set => _originalID = value; }
        public int DuplicateID { [MethodImpl(MethodImplOptions.NoInlining)] set => _duplicateID = value; }

        public Core.KnownMeterEntry Original { get; set; }
        public Core.KnownMeterEntry Duplicate { get; set; }
    }
}
