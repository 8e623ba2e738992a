using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.MimeMex.Properties;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using ReactiveUI;
using System;
using System.IO;
using System.Reactive.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Mx21MeterViewModel
    {
        private int _superBand;
        private int _sensorLocation;
        private bool _asFoundMode;

        /// <summary>Made without its model (see <see cref="Base.MeterViewModelBase.MeterModel"/>); it reads the meter's settings when activated.</summary>
        public Mx21MeterViewModel()
        {
            _initialization = base.Initialization;
            _infoBlock1 = this.Changed.Where(x => x.PropertyName == nameof(Block1String)).Select(_ => _block1String).ToProperty(this, x => x.InfoBlock1);
            _infoBlock2 = this.Changed.Where(x => x.PropertyName == nameof(Block2String)).Select(_ => _block2String).ToProperty(this, x => x.InfoBlock2);
            _infoBlock3 = this.Changed.Where(x => x.PropertyName == nameof(Block3String)).Select(_ => _block3String).ToProperty(this, x => x.InfoBlock3);
            _infoBlock4 = this.Changed.Where(x => x.PropertyName == nameof(Block4String)).Select(_ => _block4String).ToProperty(this, x => x.InfoBlock4);
            this.WhenActivated(Activate);
        }

        IMx21MeterModel md => MyModel;

        /// <summary>The meter's settings as last read (<see cref="IMx21MeterModel.ReadSettingsAsync"/>).</summary>
        public MeterSettings MeterSettings => md?.ConnectionManager.Connection?.Settings;
        public BrireTo.SDK.ObviRa.Base.FilterSettings MagneticRead => MeterSettings?.Filter("MAGREAD");
        public BrireTo.SDK.ObviRa.Base.FilterSettings EddyRead => MeterSettings?.Filter("EDDYREAD");
        public BrireTo.SDK.ObviRa.Base.FilterSettings EddyWidth => MeterSettings?.Filter("EDDYWIDTH");

        public int ShowUnits => MeterSettings?.ShowUnits ?? 0;
        public int NumberUnits => MeterSettings?.NumberUnits ?? 0;

        public int SuperBand { get => _superBand; set => this.RaiseAndSetIfChanged(ref _superBand, value); }
        public int Sensor_Location { get => _sensorLocation; set => this.RaiseAndSetIfChanged(ref _sensorLocation, value); }
        public bool AsFoundMode { get => _asFoundMode; set => this.RaiseAndSetIfChanged(ref _asFoundMode, value); }

        /// <summary>Runs the steps one after another while the view model is suspended.</summary>
        async Task Suspendable(params Func<Task>[] steps)
        {
            Suspended = true;
            try
            {
                foreach (var step in steps)
                    await step();
            }
            finally
            {
                Suspended = false;
            }
        }

        Task RebootMeterAsync() => MeterModel.RebootAsync();

        /// <summary>The update chosen for the meter (<see cref="Base.SpartanMeterViewModelBase.LastFirmwareFilePath"/>), its flash file; null when there is none.</summary>
        Task<UpdateMeter> GetUpdateData()
        {
            var filePath = LastFirmwareFilePath;
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return Task.FromResult<UpdateMeter>(null);

            var flash = new UpdatePart(filePath, Path.GetFileNameWithoutExtension(filePath));
            return Task.FromResult(new UpdateMeter(this, UpdateType.Firmware) { Flash = flash, DfuVersion = flash });
        }

        async Task<JsonResponse> UpdateDfuFileAsync(string filePath)
        {
            var dfuManager = await md.ConnectionManager.GetDfuManagerAsync();
            return await dfuManager.DfuUpdateAsync(filePath, false, string.Empty);
        }

        void OnMeterPortClosed(object sender, EventArgs e) => StatusText = $"{Name}: the meter closed its port";

        void MissingFirmware(object sender, int sequence) => StatusText = $"{Name}: block {sequence} of the update sent again";

        static byte[] ComputeSHA256(string filePath) => SHA256.HashData(File.ReadAllBytes(filePath));

        /// <summary>The update texts in the program's language; a key without a text stands for itself.</summary>
        static class tr
        {
            public static string Translate(string key) => Resources.ResourceManager.GetString(key) ?? key;
        }
    }
}
