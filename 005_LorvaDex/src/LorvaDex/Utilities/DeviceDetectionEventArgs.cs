/*
 * Event data describing a detected meter: its type, serial number, id, connection type, whether
 * authentication is required, and its known-meter entry.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class DeviceDetectionEventArgs : EventArgs
    {
        private MeterType _type;
        private string _serialNumber;
        private string _id;
        private string _connectionType;
        private bool _authRequired;
        private KnownMeterEntry _entry;

        /// <summary>
        /// Every property in this class is write-only and stores straight into its backing field;
        /// no member here reads the fields back.
        /// </summary>
        public MeterType MeterType { [MethodImpl(MethodImplOptions.NoInlining)] set => _type = value; }
        public string SerialNumber { [MethodImpl(MethodImplOptions.NoInlining)] set => _serialNumber = value; }
        public string Id { [MethodImpl(MethodImplOptions.NoInlining)] set => _id = value; }
        public string ConnectionType { [MethodImpl(MethodImplOptions.NoInlining)] set => _connectionType = value; }
        public bool AuthRequired { [MethodImpl(MethodImplOptions.NoInlining)] set => _authRequired = value; }
        public KnownMeterEntry Entry { [MethodImpl(MethodImplOptions.NoInlining)] set => _entry = value; }
    }
}
