using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Base;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.VelveDor.ViewModels.FileManagement;
using DrariTec.Utilities;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.ObviRa.Models;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.ViewModels;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using MeterStandIn;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.VelveDor.ViewModels.Dialogs;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using System.Reactive;
using Xunit;

namespace BrireTo.Tests
{
    /// <summary>
    /// The device panel's file jobs in the running app (its container's panel, model factory, download manager and file
    /// index), against the stand-in meter: automated download, pushed settings, the 831C update and the file views.
    /// </summary>
    [Collection(nameof(AppCollection))]
    public class AppPanelFilesTests
    {
        static readonly TimeSpan Wait = AppFixture.Wait;

        public AppPanelFilesTests(AppFixture app)
        {
        }

        static Task<T> OnMain<T>(Func<T> function) => AppFixture.OnMain(function);

        static Task Until(Func<bool> condition, TimeSpan timeout) => AppFixture.Until(condition, timeout);

        static DevicePanelViewModel Panel => SimpleIoc.Default.GetInstance<DevicePanelViewModel>();

        static Task<MeterViewModelBase> AddToPanel(MeterHttp http, MeterState state, MeterType type) => AppFixture.AddToPanel(http, state, type);

        [Fact]
        public async Task AutoDownloadOn_TheMetersNewFilesAreDownloadedIntoItsFolder_IndexedAndReportedToThePanel()
        {
            var data = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            var state = new MeterState { SerialNumber = "P3-3101", Type = "M831C", Name = "P3 Download" };
            state.Files["P3Summary1.slmdl"] = data;
            using var http = new MeterHttp(state);
            var meter = await AddToPanel(http, state, MeterType.M831C);
            var panel = Panel;

            await OnMain(() => { panel.ToggleAutoDownloadCommand.Execute(meter); return true; });

            Assert.Equal(DownloadEvent.Automatic, meter.AutoDownload);
            var local = Path.Combine(meter.FolderPath, "P3Summary1.slmdl");
            // the panel's answer to the download's progress: the meter's view model made anew for its model
            await Until(() => panel.ViewModelDictionary[meter.Id] is M831CMeterViewModel shown && shown != meter && shown.MeterModel == meter.MeterModel, Wait);
            Assert.Equal(data, File.ReadAllBytes(local).Skip(20));
            var indexed = await SimpleIoc.Default.GetInstance<FileManagerModel>().GetFile(local);
            Assert.Equal("P3Summary1.slmdl", indexed.Name);
            Assert.True(panel.DownloadManager.DownloadHistory.ContainsKey(meter.Id));
        }

        [Fact]
        public async Task PushSettings_SendsTheDosimeterSettingsFileToTheOtherDosimetersOfThePanel()
        {
            var source = new MeterState { SerialNumber = "P3-3201", Type = "Spartan", Name = "P3 Dose 1" };
            var target = new MeterState { SerialNumber = "P3-3202", Type = "Spartan", Name = "P3 Dose 2" };
            using var http1 = new MeterHttp(source);
            using var http2 = new MeterHttp(target);
            var meter = await AddToPanel(http1, source, MeterType.M730);
            await AddToPanel(http2, target, MeterType.M730);
            var file = Path.Combine(Directory.CreateTempSubdirectory("p3").FullName, "dose.json");
            File.WriteAllText(file, new JObject { ["MeterSettings"] = new JArray(
                new JObject { ["Token"] = "1f30a999-3015-420d-8fba-6c28ff4d6ef7", ["EXCHANGE"] = "3", ["THRESHOLD"] = "80" }) }.ToString());

            using var host = DialogService.DialogInteraction.RegisterHandler(async context =>
            {
                if (!(context.Input.Dialog is PushSettingsDialogViewModel dialog))
                    return;
                using (((IActivatableViewModel)dialog).Activator.Activate())
                using (DialogService.OpenFileInteraction.RegisterHandler(choice =>
                {
                    choice.Input.SelectedPathFilename = Path.GetDirectoryName(file);
                    choice.Input.SelectedFilename = Path.GetFileName(file);
                    choice.SetOutput(true);
                }))
                {
                    dialog.SelectFileCommand.Execute("Settings|*.json");
                    dialog.PushList.OfType<MeterViewModelBase>().Single(m => m.SerialNumber == target.SerialNumber).IsSelected = true;
                    for (var until = DateTime.Now + Wait; !dialog.PushToMetersCommand.CanExecute(null) && DateTime.Now < until; await Task.Delay(20)) { }
                    dialog.PushToMetersCommand.Execute(null);
                }
                context.SetOutput(Unit.Default);
            });
            await OnMain(() => { Panel.PushSettingsCommand.Execute(meter); return true; });

            await Until(() => target.Settings.TryGetValue("THRESHOLD", out var value) && value == "80", Wait);
            Assert.Equal("3", target.Settings["EXCHANGE"]);
            Assert.False(source.Settings.ContainsKey("THRESHOLD"));
        }

        /// <summary>An 831C firmware package as M831CFirmwareFileUtil reads it: the uarg file (branch, then the version as JSON),
        /// the firmware file and its MD5 file.</summary>
        static string FirmwarePackage(string version, byte[] firmware)
        {
            var zip = Path.Combine(Directory.CreateTempSubdirectory("p4").FullName, "831C.zip");
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                using (var s = new StreamWriter(archive.CreateEntry("uarg_831C.txt").Open()))
                    s.Write($"BRANCH EPSR\n{{\"VERSION\":{{\"VERSION\":\"{version}\"}}}}\n");
                if (firmware != null)
                    using (var s = archive.CreateEntry($"4011299D01S{version}.fw").Open())
                        s.Write(firmware);
                using (var s = new StreamWriter(archive.CreateEntry($"4011299D01S{version}.fw.md5").Open()))
                    s.Write("0123");
            }
            return zip;
        }

        /// <summary>The multi-select update as the panel's view drives it: the meter selected, the package chosen, then,
        /// once the panel has prepared it, the update button pressed.</summary>
        static async Task UpdateThroughPanel(MeterViewModelBase meter, string package)
        {
            var panel = Panel;
            await OnMain(() => { panel.ChangeList = new List<IMeterViewModel> { meter }; panel.MultiSelectFirmwareFile = package; return true; });
            await Until(() => panel.IsMultiSelectPreparedFileReady && panel.ZipArchiveFileList.SequenceEqual(new[] { package }), Wait);
            Messenger.Default.Send(new MultiSelectMsg(new MessagePayload(new List<MoreInfoMessage>
                { new MoreInfoMessage { isChecked = true, Message = MultiSelectEvent.Update, MeterType = MeterType.M831C, SerialNumber = meter.SerialNumber } })));
        }

        [Fact]
        public async Task Update_SendsThe831CFirmwarePackagesFirmwareToTheMeter_ItsProgressShownToTheEnd()
        {
            var firmware = Enumerable.Range(0, 10000).Select(i => (byte)(i * 7)).ToArray();
            var state = new MeterState { SerialNumber = "P4-4101", Type = "M831C", Name = "P4 Update" };
            using var http = new MeterHttp(state);
            var meter = await AddToPanel(http, state, MeterType.M831C);
            Assert.IsType<M831CMeterViewModel>(meter);
            bool? closed = null;
            using var host = DialogService.DialogInteraction.RegisterHandler(async context =>
            {
                if (!(context.Input.Dialog is UpdateProgressDialogViewModel dialog))
                    return;
                _ = dialog.UpdateProgressBar; // shown from the start: it follows the meter model's progress
                await dialog.Initialization;
                dialog.RequestClose = () => closed = dialog.Result;
                using (((IActivatableViewModel)dialog).Activator.Activate())
                    for (var until = DateTime.Now + Wait; closed == null && DateTime.Now < until; await Task.Delay(20)) { }
                context.SetOutput(Unit.Default);
            });

            await UpdateThroughPanel(meter, FirmwarePackage("2.4.1", firmware));

            await Until(() => closed != null, Wait);
            Assert.True(closed); // it closes itself once its bar is at 100
            Assert.Equal(firmware, state.Files["4011299D01S2.4.1.fw"]);
        }

        [Fact]
        public async Task Update_APackageWithoutItsFirmwareFileIsRefusedWithItsMessage()
        {
            var state = new MeterState { SerialNumber = "P4-4102", Type = "M831C", Name = "P4 Update Refused" };
            using var http = new MeterHttp(state);
            var meter = await AddToPanel(http, state, MeterType.M831C);

            await UpdateThroughPanel(meter, FirmwarePackage("2.4.1", null));

            var refused = await AppFixture.Shown(alert => alert.Title == meter.Name);
            Assert.Equal(MessageDialogViewModel.Translate("GIDS_IncompatibleFirmwareFile"), refused.Message);
            await OnMain(() => { refused.SendTapped("OK"); return true; });
            Assert.Empty(state.Files.Keys.Where(name => name.EndsWith(".fw") || name.EndsWith(".md5")));
        }

        /// <summary>A dosimeter's data file as SpartanRecord reads it: its manifest, its overall section (the meter's
        /// model and serial number) and its sound records.</summary>
        internal static byte[] SpartanFile(string model, string serialNumber, params byte[][] sounds)
        {
            var ms = new MemoryStream();
            var ar = new MfcArchive(ms, ArchiveOp.Store);
            var w = new BinaryWriter(ms);
            ms.Position = System.Runtime.InteropServices.Marshal.SizeOf<ManifestBlockSpartan_t>();
            var overall = new OverallDataFileSpartan_t();
            overall.deviceInfo.Model.value = model.PadRight(32, '\0').ToCharArray();
            overall.deviceInfo.SerialNumber.value = serialNumber.PadRight(16, '\0').ToCharArray();
            var overallAt = (int)ms.Position;
            ar.Serialize(ref overall);
            var soundAt = (int)ms.Position;
            foreach (var sound in sounds)
            {
                w.Write(sound.Length);
                w.Write(sound);
            }
            var manifest = new ManifestBlockSpartan_t
            {
                overallManifestEntry = new ManifestEntrySpartan_t { startOffset = overallAt, length = soundAt - overallAt, number = 1 },
                soundRecordsManifestEntry = new ManifestEntrySpartan_t { startOffset = soundAt, length = (int)ms.Position - soundAt, number = sounds.Length },
            };
            ms.Position = 0;
            ar.Serialize(ref manifest);
            return ms.ToArray();
        }

        [Fact]
        public async Task FileManager_TheDosimetersDownloadedFileIsListedAndSearched()
        {
            var state = new MeterState { SerialNumber = "P6-6101", Type = "Spartan", Name = "P6 Files" };
            // the automated download takes the meter's summary files
            state.Files["P6-Summary1.bin"] = SpartanFile("Spartan 730", "P6-6101", new byte[] { 1, 2, 3 }, new byte[] { 4, 5 });
            // kept answering for the rest of the run: the panel keeps this dosimeter (its downloads, others' pushes to the panel's dosimeters)
            var http = new MeterHttp(state);
            var meter = await AddToPanel(http, state, MeterType.M730);
            var local = Path.Combine(meter.FolderPath, "P6-Summary1.bin");

            await OnMain(() => { Panel.ToggleAutoDownloadCommand.Execute(meter); return true; });

            // the meter's file manager lists what it downloaded; the app's index has it
            var files = (FileManagerViewModel)meter.FileMgr;
            await Until(() => files.FileListCache.ContainsKey("P6-Summary1.bin") && !files.Downloading && File.Exists(local), Wait);
            var index = SimpleIoc.Default.GetInstance<FileManagerModel>();
            Assert.Same(index, files.FileManagerModel);
            Assert.Equal("P6-Summary1.bin", (await index.GetFile(local)).Name);
            // searched by the text of its folder (the meter's serial number), of any model
            Assert.Equal(local, (string)(await index.Search("", searchString: "P6-6101")).Single()["FilePath"]);
        }
    }
}
