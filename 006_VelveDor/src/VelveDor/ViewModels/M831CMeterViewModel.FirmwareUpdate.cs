using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;
using BrireTo.SDK.ObviRa.Utilities;
using BrireTo.SDK.VelveDor.ViewModels.Dialogs;
using Newtonsoft.Json.Linq;
using ReactiveUI;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class M831CMeterViewModel
    {
        /// <summary>The firmware version replies, on their way to the panel's data.</summary>
        readonly Subject<JsonResponse> _resultFwDataSubject = new Subject<JsonResponse>();

        /// <summary>The info blocks show the panel's values: Leq, Lpeak, the event count and the run time.</summary>
        public M831CMeterViewModel()
        {
            _initialization = base.Initialization;
            _infoBlock1 = this.WhenAnyValue(x => x.Leq).Select(v => $"{v:0.0} dB").ToProperty(this, x => x.InfoBlock1);
            _infoBlock2 = this.WhenAnyValue(x => x.Lpeak).Select(v => $"{v:0.0} dB").ToProperty(this, x => x.InfoBlock2);
            _infoBlock3 = this.WhenAnyValue(x => x.NumEvents).Select(v => $"{v}").ToProperty(this, x => x.InfoBlock3);
            _infoBlock4 = this.WhenAnyValue(x => x.RunTime).Select(v => $"{v:0} s").ToProperty(this, x => x.InfoBlock4);
            _updateFirmwareCommand = ReactiveCommand.CreateFromTask(UpdateFirmwareAsync);
        }

        public override ReactiveCommand<Unit, Unit> UpdateFirmwareCommand => _updateFirmwareCommand;

        /// <summary>
        /// Updates the meter from the firmware package the panel handed it (<see cref="Base.MeterViewModelBase.MultiSelectFirmwareFile"/>):
        /// the package is unzipped and its version checked against the meter's; a package that cannot be installed is
        /// refused with a message, else its firmware file is uploaded to the meter while the progress dialog shows how far it got.
        /// </summary>
        async Task UpdateFirmwareAsync()
        {
            var util = new M831CFirmwareFileUtil();
            ExtractPath = Directory.CreateTempSubdirectory("M831C").FullName;
            var files = await util.FindFirmwareExtractfiles(MultiSelectFirmwareFile, _extractPath);
            var version = await util.FindFirmwareVersionAsync(files, FirmwareVersion);
            if (version == BraviRa.Model.FirmwareVersion.VERSION_OLDER || version == BraviRa.Model.FirmwareVersion.VERSION_FAILURE)
            {
                await DialogService.ShowMessage(new MessageDialogViewModel(Name, version, "GIDS_IncompatibleFirmwareFile"), true, null, (LDMessageBoxResult.ok, "OK"));
                return;
            }
            ExtractedUpdateFile = System.Linq.Enumerable.First(files, f => f.EndsWith($"S{version}.fw"));
            _ = DialogService.ShowDialog(new UpdateProgressDialogViewModel(this), "Updating core software");
            await MyModel.UploadFirmwareAsync(_extractedUpdateFile);
        }

        /// <summary>The meter's connection.</summary>

        /// <summary>
        /// Besides the SLM values, the panel's: the readings LEQ, LPEAK, EVENTNUMBER and RUNTIME (a value the meter did not
        /// send keeps the one shown).
        /// </summary>
        protected override void TakeMeterValues(JObject readings, JObject settings)
        {
            base.TakeMeterValues(readings, settings);
            Leq = readings.Value<float?>("LEQ") ?? _leq;
            Lpeak = readings.Value<float?>("LPEAK") ?? _lpeak;
            NumEvents = readings.Value<int?>("EVENTNUMBER") ?? _numEvents;
            RunTime = readings.Value<float?>("RUNTIME") ?? _runTime;
        }
    }
}
