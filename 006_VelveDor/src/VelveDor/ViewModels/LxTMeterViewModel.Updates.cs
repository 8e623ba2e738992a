using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.VelveDor.Utilities;
using ReactiveUI;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class LxTMeterViewModel
    {
        public LxTMeterViewModel()
        {
            _initialization = base.Initialization;
            CanUpdate = this.WhenAnyValue(x => x.IsOnline, x => x.RunState, (online, state) => online && state != RunState.Running);
            OptionsVisible = this.WhenAnyValue(x => x.IsOnline);
        }

        /// <summary>Whether the meter can take an update: it is connected and not measuring.</summary>
        IObservable<bool> CanUpdate { get; }

        /// <summary>Whether the meter's options can be updated: it is connected.</summary>
        IObservable<bool> OptionsVisible { get; }

        Task UpdateFirmware() => OpenUpdate(UpdateType.Firmware);

        Task UpdateOptions() => OpenUpdate(UpdateType.Options);

        /// <summary>Hands the device panel an update of the kind for this meter, from the firmware it runs.</summary>
        Task OpenUpdate(UpdateType type)
        {
            OnOpenUpdateMeter(new UpdateMeter(this, type)
            {
                UpdateViewModel = this,
                UpdateType = type,
                UpdateStage = UpdateProgressStage.ShowDialog,
                MeterType = MeterType.LxT,
                ModelKey = MeterModel?.ModelKey,
                SerialNumber = SerialNumber,
                Host = Url,
                Port = Port,
                OldVersion = FirmwareVersion
            });
            return Task.CompletedTask;
        }
    }
}
