// Stand-in for a meter's own state (the SLM/dosimeter firmware): its identity, its USB ids and the files on its disk.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace MeterStandIn
{
    public class MeterState
    {
        public string SerialNumber { get; set; } = "S1001";
        public string Type { get; set; } = "LxT";
        public string ProductName { get; set; } = "LxT SLM";
        public string Firmware { get; set; } = "2.4.0.2811";
        public string Name { get; set; } = "";

        /// <summary>The USB device id the daemon serves the meter under.</summary>
        public int UsbId { get; set; }
        public int VendorId { get; set; } = 0x0403;
        public int DeviceId { get; set; } = 0x6001;

        /// <summary>The files on the meter's disk, by name.</summary>
        public Dictionary<string, byte[]> Files { get; set; } = new Dictionary<string, byte[]>();

        /// <summary>When each file was made, in milliseconds since 1970 (files without one: when the meter started).</summary>
        public Dictionary<string, long> FileTimes { get; set; } = new Dictionary<string, long>();

        /// <summary>The measurement's state: Stopped, Running, Paused, StopStored.</summary>
        public string RunState { get; set; } = "Stopped";
        public int Battery { get; set; } = 100;

        /// <summary>The meter's clock less this machine's, in seconds.</summary>
        public long ClockOffset { get; set; }

        /// <summary>The meter's current readings, by name; its settings; the peripherals attached to it.</summary>
        public Dictionary<string, double> Readings { get; set; } = new Dictionary<string, double>();
        public Dictionary<string, string> Settings { get; set; } = new Dictionary<string, string>();
        public List<string> Peripherals { get; set; } = new List<string>();

        public static List<MeterState> LoadAll(string path) => JsonConvert.DeserializeObject<List<MeterState>>(File.ReadAllText(path));

        public static void SaveAll(string path, IEnumerable<MeterState> meters) => File.WriteAllText(path, JsonConvert.SerializeObject(meters));
    }
}
