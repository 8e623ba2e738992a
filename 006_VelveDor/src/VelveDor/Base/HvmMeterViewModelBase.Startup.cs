using System;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.VelveDor.Base
{
    public abstract partial class HvmMeterViewModelBase
    {
        /// <summary>
        /// The view model starts when it is given its model: the model starts (setting the meter's clock) and the
        /// meter's status is read.
        /// </summary>
        protected HvmMeterViewModelBase()
        {
            Initialization = StartWithModelAsync();
        }

        /// <summary>Reads a reply's JSON text.</summary>
        protected Task<JObject> ProcessResponseAsync(string json) => Task.Run(() => JObject.Parse(json));

        /// <summary>
        /// The firmware the meter runs and the firmware its update status names (the meter's reply VERSION), when that
        /// differs; empty versions when the meter names none other. The time given is the meter's, when it answered.
        /// </summary>
        protected async Task<Tuple<string, string>> GetFirmwareVersionsAsync(uint seconds, uint microseconds)
        {
            var pending = (await MeterModel.GetUpdateStatusAsync(UpdateType.Firmware.ToString())).Value<string>("VERSION");
            return string.IsNullOrEmpty(pending) || pending == FirmwareVersion
                ? Tuple.Create(string.Empty, string.Empty)
                : Tuple.Create(FirmwareVersion, pending);
        }
    }
}
