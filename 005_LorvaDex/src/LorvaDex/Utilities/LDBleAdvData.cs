/*
 * Holds the values known about one Bluetooth LE meter seen in advertising: its address, signal
 * strength, serial number, dose and sound-level figures, battery, run state and advertised
 * services. Fields back plain properties, and several of those setters are private. Newtonsoft
 * JSON skips the TimeSpan runtime and the three service collections, so serialized output carries
 * the runtime only as the integer RunTime, in whole seconds.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class LDBleAdvData
    {
        /// <summary>
        /// The only field given an explicit initializer; its value matches the default of 0 that
        /// every other numeric field gets.
        /// </summary>
        ushort companyId = 0;
        string address;
        int rssi;
        int dose1Config;
        int dose1Mode;
        int alertState;
        int dose1Weight;
        string serialNumber;
        byte modelIndex;

        TimeSpan runtime;
        double dose;
        double projectedDose;
        double leq;
        byte batteryPercent;
        int discoveryCount;

        bool hasScanResponse;

        List<string> serviceUUIDs;
        List<string> serviceSolicitationUUIDs;
        Dictionary<string, byte[]> serviceData;

        byte runState;
        bool authNeeded;

        int fileCountInd;

        public ushort CompanyId { get => companyId; set => companyId = value; }
        public string Address { get => address; set => address = value; }
        public int Rssi { get => rssi; set => rssi = value; }
        public int Dose1Config { get => dose1Config; private set => dose1Config = value; }
        public int Dose1Mode { get => dose1Mode; private set => dose1Mode = value; }
        public int AlertState { get => alertState; private set => alertState = value; }
        public int Dose1Weight { get => dose1Weight; private set => dose1Weight = value; }
        public string SerialNumber { get => serialNumber; set => serialNumber = value; }
        public byte ModelIndex { get => modelIndex; private set => modelIndex = value; }

        /// <summary>
        /// Ignored by JSON so that the runtime is written once, as RunTime below, and not also as a
        /// TimeSpan.
        /// </summary>
        [JsonIgnore]
        public TimeSpan Runtime { get => runtime; set => runtime = value; }
        /// <summary>
        /// The cast drops the fraction, so a runtime of 90.9 seconds gives 90. Being get-only, it
        /// is written to JSON but not read back, so deserializing leaves runtime at zero.
        /// </summary>
        public int RunTime => (int)runtime.TotalSeconds;
        public double Dose { get => dose; set { dose = value; } }
        public double ProjectedDose { get => projectedDose; private set => projectedDose = value; }
        public double Leq { get => leq; set => leq = value; }
        public byte BatteryPercent { get => batteryPercent; set => batteryPercent = value; }
        public int DiscoveryCount { get => discoveryCount; set => discoveryCount = value; }

        public bool HasScanResponse { get => hasScanResponse; set => hasScanResponse = value; }
        /// <summary>
        /// The three collections have no initializer, so they stay null until assigned, which
        /// includes objects built by JSON deserialization.
        /// </summary>
        [JsonIgnore]
        public List<string> ServiceUUIDs { get => serviceUUIDs; set => serviceUUIDs = value; }
        [JsonIgnore]
        public List<string> ServiceSolicitationUUIDs { get => serviceSolicitationUUIDs; set => serviceSolicitationUUIDs = value; }
        [JsonIgnore]
        public Dictionary<string, byte[]> ServiceData { get => serviceData; set => serviceData = value; }

        public byte RunState { get => runState; private set => runState = value; }
        public bool AuthNeeded { get => authNeeded; set => authNeeded = value; }

        public int FileCountInd { get => fileCountInd; set => fileCountInd = value; }

        public LDBleAdvData() { }

        /// <summary>
        /// Sets only the address; every other field keeps its default.
        /// </summary>
        public LDBleAdvData(string address)
        {
            this.address = address;
        }

        public void Update(byte[] data)
        {

        }
    }
}
