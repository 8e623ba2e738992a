/*
 * Defines two name-carrying attributes, TCP and USB device nodes that extend LDDeviceNode with
 * connection details, an UpgradingMeter holder for a meter's identity and its before-and-after
 * upgrade versions, and a method-only marker attribute. Every property in these classes has only a
 * setter, and each setter stores its value unchanged in a private field with no validation or
 * conversion.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Without an AttributeUsage of its own, this attribute takes the defaults: any target, at most
    /// once per target, and inherited.
    /// </summary>
    public class DisplayStringAttribute : Attribute
    {
        /// <summary>
        /// The name parameter defaults to an empty string, so [DisplayString] with no argument
        /// leaves Name as "" rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DisplayStringAttribute(string name = "")
        {
            Name = name;
        }
        /// <summary>
        /// Name is a public field, so a usage site can also set it as a named argument, for example
        /// [DisplayString(Name = "x")].
        /// </summary>
        public string Name;
    }
    /// <summary>
    /// Has the same shape as DisplayStringAttribute, including the empty-string default for Name
    /// and the default attribute usage.
    /// </summary>
    public class ConnectionStringAttribute : Attribute
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionStringAttribute(string name = "")
        {
            Name = name;
        }
        public string Name;
    }

    public class TcpDevice: LDDeviceNode
    {
        /// <summary>
        /// The serial number and meter type are passed straight to the LDDeviceNode constructor;
        /// the TCP details are assigned afterwards through the setters.
        /// </summary>
        public TcpDevice(string sn, MeterType type) : base(sn, type)
        {
        }

        // would love to refactor this so password is in superclass, but
        // wpf on android doesn't support properties in superclass? super weird, no error
        // just can't see it
        private string _password;
        public string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _password = value; }
        }

        private string _ipAddress;
        /// <summary>
        /// The address is kept as a string as given; it is not parsed or resolved here.
        /// </summary>
        public string IpAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ipAddress = value; }
        }

        private int _port;
        /// <summary>
        /// Any int is accepted, including negative values and values above 65535.
        /// </summary>
        public int Port
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _port = value; }
        }
    }
    /// <summary>
    /// Encapsulates upgrade info for upgrading a meter.
    /// </summary>
    public class UpgradingMeter
    {
        #region Meter Info

        /// <summary>
        /// These five fields identify the meter and where to reach it; they start at their defaults
        /// until the matching setter runs.
        /// </summary>
        private string _SN;
        private MeterType _Model;
        private string _Host;
        private int _Port;
        private int _projectId;

        public string SerialNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _SN = value; }
        }

        public MeterType Model
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Model = value; }
        }

        public string Host
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Host = value; }
        }

        public int Port
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Port = value; }
        }

        public int ProjectId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _projectId = value; }
        }

        #endregion

        #region Upgrade Info

        /// <summary>
        /// Firmware and BLE versions are held as strings, while the previous options version is a
        /// uint; this class does not compare old and new versions.
        /// </summary>
        private UpgradeType _TypeOfUpgrade;
        private string _PrevFirmwareVersion;
        private string _PrevBleVersion;
        private uint _PrevOptionsVersion;
        private string _NewFirmwareVersion;
        private string _NewBleVersion;

        public UpgradeType TypeOfUpgrade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _TypeOfUpgrade = value; }
        }

        public string PrevFirmwareVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _PrevFirmwareVersion = value; }
        }

        public string PrevBleVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _PrevBleVersion = value; }
        }

        public uint PrevOptionsVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _PrevOptionsVersion = value; }
        }

        public string NewFirmwareVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _NewFirmwareVersion = value; }
        }

        public string NewBleVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _NewBleVersion = value; }
        }

        #endregion

        /// <summary>
        /// Leaves every field at its default: strings null, numbers zero and the enums at their
        /// zero value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpgradingMeter()
        {
        }
    }

    public class UsbDevice: LDDeviceNode
    {
        /// <summary>
        /// As with TcpDevice, the serial number and type go to the base class, and the USB details
        /// are set afterwards.
        /// </summary>
        public UsbDevice(string sn, MeterType type) : base(sn, type)
        {
        }

        // would love to refactor this so password is in superclass, but
        // wpf on android doesn't support properties in superclass? super weird, no error
        // just can't see it
        private int _deviceId;
        public int DeviceID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _deviceId = value; }
        }
        private string _password;
        public string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _password = value; }
        }
        private int _catalogID;
        public int CatalogID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _catalogID = value; }
        }
        /// <summary>
        /// This field is separate from the type passed to the constructor, and setting Model does
        /// not change what the base class received, so the two can differ.
        /// </summary>
        private MeterType _model;
        public MeterType Model
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _model = value; }
        }
    }

    /// <summary>
    /// Restricts the marker to methods, allows it several times on one method, and keeps it from
    /// passing to overriding methods; being sealed, it cannot be subclassed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = true)]
    sealed public class UsedByJSAttribute : Attribute
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UsedByJSAttribute()
        {
        }
    }
}
