/*
 * Event data pairing an Id string with an LDBleAdvData value; both properties are set-only and
 * store a new value only when it differs from the current one.
 */
using System;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class BleAdvDataEventArgs : EventArgs
    {
        private string id;
        public string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (id != value)
                {
                    id = value;
                }
            }
        }

        private LDBleAdvData advData;
        public LDBleAdvData AdvData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Equality is decided by the stored value's Equals, so an equal value leaves the
                // field untouched.
                if (!advData.Equals(value))
                {
                    advData = value;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BleAdvDataEventArgs()
        {
        }
    }
}
