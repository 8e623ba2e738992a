using System;
using GalaSoft.MvvmLight;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Base class for Device DTOs
    /// </summary>
    public abstract class LDDeviceNode
    {
        string _sn;
        string _meterName;
        MeterType _meterType;
        DateTime _lastConnected;

        /// <summary>
        /// Device Serial Number
        /// </summary>
        public string SerialNumber { set { _sn = value; } }

        /// <summary>
        /// Meter Name friendly name of the device
        /// </summary>
        public string MeterName { set { _meterName = value; } }

        /// <summary>
        /// Type of Meter device
        /// </summary>
        public MeterType MeterType { set { _meterType = value; } }

        /// <summary>
        /// When was the device last connected
        /// </summary>
        public DateTime LastConnected { set { _lastConnected = value; } }

        /// <summary>
        /// Constructor requires Serial Number and Meter Type at minimum. Others can be filled in with
        /// Properties
        /// </summary>
        /// <param name="sn">Device Serial Number</param>
        /// <param name="type">Meter Type</param>
        public LDDeviceNode(string sn, MeterType type)
        {
            _sn = sn;
            _meterType = type;
        }
    }
}
