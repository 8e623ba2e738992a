using System;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.ObviRa.Base
{
    public abstract partial class HvmMeterModelBase
    {
        /// <summary>The clock command: its text is followed by the UTC time in seconds since 1970.</summary>
        private readonly string _writeTimeCommand = "T=";

        /// <summary>The program's HVM settings.</summary>
        public static class Settings
        {
            public static bool AutoPowerOn { get; set; }
            public static NotificationID NotificationID { get; set; }
            public static NotificationFlag NotificationFlag { get; set; }

            /// <summary>Bytes of the records downloaded so far.</summary>
            public static int RecordsDownloadStatus { get; set; }
        }

        private MeterCommand CommandFactory(string key, PayloadCommand payload) => new MeterCommand(key, payload.PayloadCmd);

        /// <summary>Sends the clock command and reads the meter's reply, after delayMs for the meter to take it.</summary>
        private async Task<JObject> SetTimeInternalAsync(MeterCommand command, int delayMs)
        {
            var reply = await _connection.RequestAsync(command.Key, new JObject { ["cmd"] = command.Payload }, RequestPriority.Normal).ConfigureAwait(false);
            await Task.Delay(delayMs).ConfigureAwait(false);
            return reply ?? throw new InvalidOperationException($"{Name} did not take the time.");
        }
    }
}
