/*
 * Event data carrying a byte array, an Id string, and connection and advertising flags; each
 * property is set-only and stored only when the new value differs.
 */
using System;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class BleDataIdEventArgs : EventArgs
    {
        private byte[] data;
        public byte[] Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Static object.Equals on arrays compares references, not contents, so a new array
                // with the same bytes still replaces the old one; a null on either side is handled
                // without throwing.
                if (!Equals(data, value))
                {
                    data = value;
                }
            }
        }

        private string id;
        public string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // String inequality compares contents, so a separate string equal to the current
                // Id is not stored.
                if (id != value)
                {
                    id = value;
                }
            }
        }

        private bool isConnected;
        public bool IsConnected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (isConnected != value)
                {
                    isConnected = value;
                }
            }
        }

        private bool isAdvertisingData;
        public bool IsAdvertisingData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (isAdvertisingData != value)
                {
                    isAdvertisingData = value;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BleDataIdEventArgs()
        {
        }
    }
}
