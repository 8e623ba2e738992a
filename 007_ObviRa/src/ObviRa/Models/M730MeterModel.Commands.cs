using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using Newtonsoft.Json.Linq;
using ReactiveUI;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class M730MeterModel
    {
        Task<JsonResponse> _settingsRequest;

        public M730MeterModel(IConnection connection) : base(connection)
        {
            BluetoothResetCmd = MeterCommand("bluetoothReset");
            CalibrateDefaultCmd = MeterCommand("calibrateDefault");
            CalibrateFactoryCmd = MeterCommand("calibrateFactory");
            EnterDFUModeCmd = MeterCommand("enterDfu");
            GetFileCmd = ReactiveCommand.CreateFromTask<string, byte[]>(name => GetDataBlock(name, 0, int.MaxValue));
            InstrumentResetCmd = MeterCommand("instrumentReset");
            ResetToDefaultsCmd = MeterCommand("resetDefaults");
            ScreenShotCmd = MeterCommand("screenShot");
            SendMarkerCmd = MeterCommand("marker");
            SetConfigurationCmd = MeterCommand("setConfiguration");
            SetSettingsCmd = ReactiveCommand.CreateFromTask(() => CallSdkAsync("setSettings", Settings?.ToObject<Dictionary<string, object>>()));
            TimeSynchCmd = ReactiveCommand.CreateFromTask(() =>
                CallSdkAsync(CommandDefinitions.SetMeterTimeDateCmdKey, new Dictionary<string, object> { ["cmd"] = $"T={DateTimeOffset.UtcNow.ToUnixTimeSeconds()}" }));
            this.WhenActivated(d => Init(d));
            _initialization = base._initialization;
        }

        public ReactiveCommand<Unit, JsonResponse> BluetoothResetCmd { get; }
        public ReactiveCommand<Unit, JsonResponse> CalibrateDefaultCmd { get; }
        public ReactiveCommand<Unit, JsonResponse> CalibrateFactoryCmd { get; }
        public ReactiveCommand<Unit, JsonResponse> EnterDFUModeCmd { get; }
        public ReactiveCommand<string, byte[]> GetFileCmd { get; }
        public ReactiveCommand<Unit, JsonResponse> InstrumentResetCmd { get; }
        public ReactiveCommand<Unit, JsonResponse> ResetToDefaultsCmd { get; }
        public ReactiveCommand<Unit, JsonResponse> ScreenShotCmd { get; }
        public ReactiveCommand<Unit, JsonResponse> SendMarkerCmd { get; }
        public ReactiveCommand<Unit, JsonResponse> SetConfigurationCmd { get; }
        public ReactiveCommand<Unit, JsonResponse> SetSettingsCmd { get; }
        public ReactiveCommand<Unit, JsonResponse> TimeSynchCmd { get; }

        /// <summary>The meter's settings as last read.</summary>
        public JObject Settings { get; private set; }

        /// <summary>The settings request, sent once.</summary>
        Task _settings => _settingsRequest ?? (_settingsRequest = CallSdkAsync("settings"));

        async Task SetSettings() => Settings = (await _settingsRequest.ConfigureAwait(false)).ResponseAsJson();

        /// <summary>Reads blockSize bytes of a file on the meter from offset, as a data block transfer.</summary>
        protected override async Task<byte[]> GetDataBlock(string filename, int offset, int blockSize)
        {
            var reply = await Connection.MakeJsonRequest("block", new JObject { ["name"] = filename, ["offset"] = offset, ["size"] = blockSize });
            var data = reply?.ResponseAsJson()?["data"]?.ToString();
            return data == null ? new byte[0] : Convert.FromBase64String(data);
        }

        ReactiveCommand<Unit, JsonResponse> MeterCommand(string func) => ReactiveCommand.CreateFromTask(() => CallSdkAsync(func));
    }
}
