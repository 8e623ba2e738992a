using System;
using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Legacy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Core {
    public partial class KnownMeterEntry : IDisposable {
        public KnownMeterEntry() { }

        /// <summary>
        /// An entry of the known meters list (meterList.json): its address, serial number, port and id (the "serialNumber" of ends)
        /// </summary>
        public KnownMeterEntry(string ipAddress, string serialNumber, string communicationNetwork, string port, bool known,
            string modbusAddress, string keyNumbers, string readingOptions, string additionalConnectionString, Dictionary<string, int> ends) {
            _activeHost = ipAddress;
            _serialNumber = serialNumber;
            _activePort = ushort.TryParse(port, out var p) ? p : (ushort)0;
            _id = ends != null && ends.TryGetValue("serialNumber", out var id) ? id : 0;
        }

        // The entry as the connection server and the device monitors report it
        public string STATE { get; set; }
        public bool AUTHREQ { get; set; }
        public string UID { get; set; }
        public int PARENTID { get; set; }
        public DeviceType DEVICETYPE { get; set; }
        public string KEY { get; set; }
        public string DEVTYPE { get; set; }
        public string SSLCAPABLE { get; set; }
        public string ENCR { get; set; }
        public string CERTHASH { get; set; }

        /// <summary>
        /// Occurs when the entry's device has died for good
        /// </summary>
        public event EventHandler DiedCompletely;

        public static KnownMeterEntry FromJson(JObject obj) => obj?.ToObject<KnownMeterEntry>();

        public void Dispose() {
            DiedCompletely = null;
        }

        public object Clone() => MemberwiseClone();

        /// <summary>
        /// What the device is to the app: a meter, or a device that only hands over files
        /// </summary>
        public LDDeviceClass DeviceClass { get; set; }
    }
}
