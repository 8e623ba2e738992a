// Stand-in for the interfaces a meter model uses: run state, clock, readings, settings and their change, meter information,
// file blocks and deletion, file upload, and the Spartan dosimeter's text commands; all answered from the meter's state.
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

        /// <summary>The file being uploaded: its name and size, the blocks and bytes received so far.</summary>
        (string name, long size, int blocks, List<byte> data) _upload;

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
                case "setSettings":
                    if (!(body?["UNITS"] is JObject units))
                        return Code(2);
                    foreach (var setting in units.Properties())
                        _meter.Settings[setting.Name] = (string)setting.Value;
                    return reply;
                case "PUTSETUP":
                    if (!((body?["key"] as JValue)?.Value is string setup) || !(JObject.Parse(setup) is JObject pushed))
                        return Code(2);
                    foreach (var setting in pushed.Properties())
                        _meter.Settings[setting.Name] = setting.Value.ToString();
                    return reply;
                case "startUpload":
                    if (body?["name"] == null || body["size"] == null)
                        return Code(2);
                    _upload = ((string)body["name"], (long)body["size"], 0, new List<byte>());
                    return reply;
                case "upload":
                    if (_upload.data == null || body?["data"] == null || (int?)body["sequence"] != _upload.blocks)
                        return Code(2);
                    _upload.data.AddRange(Convert.FromBase64String((string)body["data"]));
                    _upload.blocks++;
                    return reply;
                case "endUpload":
                    if (_upload.data == null || _upload.data.Count != _upload.size)
                        return Code(2);
                    _meter.Files[_upload.name] = _upload.data.ToArray();
                    _upload = default;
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
