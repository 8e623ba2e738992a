// Stand-in for the interfaces a meter model uses: run state, clock, readings, settings, meter information,
// file blocks and deletion, and the Spartan dosimeter's text commands; all answered from the meter's state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace MeterStandIn
{
    public partial class MeterHttp
    {
        static readonly long Started = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        void AddModelStatus(JObject status)
        {
            status["TYPE"] = _meter.Type;
            status["FWVERSION"] = _meter.Firmware;
            status["RUNSTATE"] = _meter.RunState;
            status["BATTERY"] = _meter.Battery;
            status["CLOCK"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + _meter.ClockOffset;
            status["header"] = new JObject { ["QUEUE"] = 0 };
        }

        /// <summary>The reply to a model's interface, or null for one the meter does not have.</summary>
        JObject ModelInterface(string name, JObject body)
        {
            var reply = Code(0);
            switch (name)
            {
                case "run":
                    _meter.RunState = "Running";
                    return reply;
                case "pause":
                    if (_meter.RunState != "Running")
                        return Code(4);
                    _meter.RunState = "Paused";
                    return reply;
                case "stop":
                case "reset":
                    _meter.RunState = "Stopped";
                    return reply;
                case "store":
                    if (_meter.RunState == "Running")
                        return Code(4);
                    _meter.RunState = "StopStored";
                    return reply;
                case "setTime":
                    var command = (string)body?["cmd"];
                    if (command == null || !command.StartsWith("T=") || !long.TryParse(command.Substring(2), out long seconds))
                        return Code(2);
                    _meter.ClockOffset = seconds - DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    return reply;
                case "readings":
                    reply["READINGS"] = JObject.FromObject(_meter.Readings);
                    return reply;
                case "settings":
                    reply["UNITS"] = JObject.FromObject(_meter.Settings);
                    return reply;
                case "peripherals":
                    reply["PERIPHERALS"] = new JArray(_meter.Peripherals.Skip((int?)body?["index"] ?? 0));
                    return reply;
                case "meterInfo":
                    reply["TotalFileCacheCountInMeter"] = _meter.Files.Count;
                    return reply;
                case "block":
                    if (!_meter.Files.TryGetValue((string)body?["name"] ?? "", out var data))
                        return Code(5);
                    int offset = Math.Min((int?)body["offset"] ?? 0, data.Length);
                    reply["data"] = Convert.ToBase64String(data, offset, Math.Min((int?)body["size"] ?? 0, data.Length - offset));
                    return reply;
                case "delete":
                    if ((bool?)body?["all"] == true)
                        _meter.Files.Clear();
                    else if (!_meter.Files.Remove((string)body?["name"] ?? ""))
                        return Code(5);
                    return reply;
                case "spartan":
                    reply["REPLIES"] = new JArray(Spartan((string)body?["cmd"]).Cast<object>().ToArray());
                    return reply;
                default:
                    return null;
            }
        }

        /// <summary>The dosimeter's text replies: words parted by spaces, file names in base64.</summary>
        IEnumerable<string> Spartan(string command)
        {
            switch (command)
            {
                case "CON":
                    return new[] { $"CON {_meter.Firmware} {Started} {_meter.SerialNumber}" };
                case "DRV":
                    return new[] { "DRV E" };
                case "DFL":
                    return _meter.Files.Select(file =>
                        $"DFL 0 {_meter.Files.Count} name {Convert.ToBase64String(Encoding.UTF8.GetBytes($@"E:\Data\{file.Key}"))} 1 0 0 " +
                        $"{(_meter.FileTimes.TryGetValue(file.Key, out long time) ? time : Started)} size {file.Value.Length}");
                default:
                    return Enumerable.Empty<string>();
            }
        }
    }
}
