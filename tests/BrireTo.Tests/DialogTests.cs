using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows.Input;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.ObviRa.Models;
using BrireTo.SDK.VelveDor;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.ViewModels;
using BrireTo.SDK.VelveDor.ViewModels.Dialogs;
using MeterStandIn;
using ReactiveUI;
using Splat;
using Xunit;
using static BrireTo.Tests.ConnectionTests;

namespace BrireTo.Tests
{
    /// <summary>
    /// The dialogs of 006, shown through the dialog service: the test plays the host program, which shows the dialog,
    /// does what its user does in it (activating it while shown) and answers once it is closed.
    /// </summary>
    public class DialogTests
    {
        static Task<T> Within<T>(Task<T> task) => ConnectionTests.Within(task);
        static Task Within(Task task) => Within(task.ContinueWith(t => { t.GetAwaiter().GetResult(); return true; }));

        /// <summary>The host: shows dialog, lets user work in it and answers once user is done; returns what the caller gets.</summary>
        static async Task<bool?> Show(ICustomDialogViewModel dialog, string titleKey, Func<Task> user)
        {
            using var host = DialogService.DialogInteraction.RegisterHandler(async context =>
            {
                if (context.Input.Dialog != dialog)
                    return;
                await Task.Yield();
                using (((IActivatableViewModel)dialog).Activator.Activate())
                    await user();
                context.SetOutput(Unit.Default);
            });
            return await Within(DialogService.ShowDialog(dialog, titleKey));
        }

        /// <summary>The host's file dialog: chooses path, or is cancelled when path is null.</summary>
        static IDisposable FileChoice(string path) => DialogService.OpenFileInteraction.RegisterHandler(context =>
        {
            context.Input.SelectedPathFilename = Path.GetDirectoryName(path);
            context.Input.SelectedFilename = Path.GetFileName(path);
            context.SetOutput(path != null);
        });

        static Task<T> Next<T>(IObservable<T> values) => Within(values.FirstAsync().ToTask());

        static bool Enabled(ICommand command) => command.CanExecute(null);

        static Task Press(ReactiveCommand<Unit, Unit> command) => command.Execute().ToTask();

        static string TempFile(string name, string content = "{}")
        {
            var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, name);
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public async Task ModifyConnection_HandsBackTheAddress_RefusesAMalformedOne()
        {
            Locator.CurrentMutable.RegisterConstant(new KnownMeterReader());

            var edited = new ModifyConnectionDialogViewModel(null) { Type = MeterType.LxT };
            Assert.True(await Show(edited, "Modify connection", async () =>
            {
                edited.Host = "192.168.4.20";
                await Press(edited.OkayCommand);
            }));
            Assert.Equal("192.168.4.20", edited.Host);
            Assert.Equal(80, edited.Port);

            var cancelled = new ModifyConnectionDialogViewModel(null) { Type = MeterType.LxT };
            Assert.False(await Show(cancelled, "Modify connection", async () =>
            {
                cancelled.Host = "meter 4!";
                Assert.False(Enabled(cancelled.OkayCommand));
                Assert.Equal("Current host address is not valid", cancelled.OkToolTip);
                cancelled.Host = "192.168.4.21";
                cancelled.Port = 0;
                Assert.False(Enabled(cancelled.OkayCommand));
                Assert.Equal("Current port number is not valid", cancelled.OkToolTip);
                await Press(cancelled.CancelCommand);
            }));
        }

        [Fact]
        public async Task MarineMammals_HandsBackTheEventSettings_CancelOrNoHostLeavesThem()
        {
            var dialog = new MarineMammalsDialogViewModel();
            Assert.True(await Show(dialog, "Marine mammals", async () =>
            {
                dialog.EventTriggerLevel = 120;
                dialog.PrePeakTime = 2;
                dialog.PostPeakTime = 5;
                await Press(dialog.OkayCommand);
            }));
            Assert.Equal((120, 2, 5), (dialog.EventTriggerLevel, dialog.PrePeakTime, dialog.PostPeakTime));

            var cancelled = new MarineMammalsDialogViewModel();
            Assert.False(await Show(cancelled, "Marine mammals", () => Press(cancelled.CancelCommand)));
            Assert.Null(await DialogService.ShowDialog(new MarineMammalsDialogViewModel(), "Marine mammals"));
        }

        [Fact]
        public async Task UnhideMeter_HandsBackTheChosenMeters_RefusesOkWithNoneChosen()
        {
            var hidden = new[] { new KnownMeterEntry(), new KnownMeterEntry() };

            var dialog = new UnhideMeterDialogViewModel(hidden);
            Assert.True(await Show(dialog, TextResourcesKey.UnhideMeters, async () =>
            {
                await Press(dialog.OkayCommand);
                Assert.Null(dialog.Result);
                Assert.Equal("Click that meter you want to unhide.", dialog.Message);
                dialog.SelectedItems.Add(dialog.HiddenMetersLocal[1]);
                await Press(dialog.OkayCommand);
            }));
            Assert.Same(hidden[1], Assert.Single(dialog.SelectedItems));

            var cancelled = new UnhideMeterDialogViewModel(hidden);
            Assert.False(await Show(cancelled, TextResourcesKey.UnhideMeters, async () =>
            {
                cancelled.SelectedItems.Add(hidden[0]);
                await Press(cancelled.CancelCommand);
            }));
        }

        [Fact]
        public async Task UpdateLegacySlm_GoesAheadOnlyOnceTheWarningIsChecked()
        {
            var dialog = new UpdateLegacySlmDialogViewModel();
            await Within(dialog.Initialization);
            var closed = false;
            dialog.RequestClose = () => closed = true;
            Assert.True(await Show(dialog, "Update meter", async () =>
            {
                Assert.False(Enabled(dialog.OkayCommand));
                dialog.IsWarningChecked = true;
                Assert.True(Enabled(dialog.OkayCommand));
                await Press(dialog.OkayCommand);
            }));
            Assert.True(closed);

            var cancelled = new UpdateLegacySlmDialogViewModel();
            await Within(cancelled.Initialization);
            Assert.False(await Show(cancelled, "Update meter", () => Press(cancelled.CancelCommand)));
        }

        [Fact]
        public async Task UpdateMeter_HandsBackTheChosenFileOnceConfirmed_RefusesAMissingFile()
        {
            var update = TempFile("lxt.ldfw", "firmware");

            var dialog = new UpdateMeterDialogViewModel();
            await Within(dialog.Initialization);
            using (dialog.ConfirmUpdateMeter.RegisterHandler(c => c.SetOutput(true)))
                Assert.True(await Show(dialog, "Update meter", async () =>
                {
                    await Choose(dialog, update + ".gone");
                    Assert.False(Enabled(dialog.UpdateMeterCommand));
                    await Choose(dialog, update);
                    Assert.True(Enabled(dialog.UpdateMeterCommand));
                    Assert.Equal(("lxt.ldfw", true), (dialog.UpdateFileName, dialog.UpdateEnabled));
                    await Press(dialog.UpdateMeterCommand);
                }));
            Assert.Equal(update, dialog.UpdateFilePath);

            var cancelled = new UpdateMeterDialogViewModel();
            await Within(cancelled.Initialization);
            using (cancelled.ConfirmUpdateMeter.RegisterHandler(c => c.SetOutput(false)))
                Assert.False(await Show(cancelled, "Update meter", async () =>
                {
                    await Choose(cancelled, update);
                    await Press(cancelled.UpdateMeterCommand);
                }));
        }

        static async Task Choose(UpdateMeterDialogViewModel dialog, string path)
        {
            using (FileChoice(path))
            {
                var chosen = Next(dialog.WhenAnyValue(x => x.UpdateFilePath).Where(p => p == path));
                await Press(dialog.ChooseUpdateFileCommand);
                await chosen;
            }
        }

        [Fact]
        public async Task PushSettings_TakesTheChosenSettingsFile_RefusesToPushWithoutOne()
        {
            var state = new MeterState { SerialNumber = "S9301", Type = "Spartan" };
            using var meter = new MeterHttp(state);
            using var conn = ConnectionTo(meter.Port, state.SerialNumber);
            var meterVM = ViewModelFactory.CreateViewModel(new M730MeterModel(conn));
            await Within(meterVM.Initialization);
            var settings = TempFile("bay.json");

            var dialog = new PushSettingsDialogViewModel(MeterType.M730) { PushList = new List<IMeterViewModel> { meterVM } };
            Assert.True(await Show(dialog, "PushSettings", async () =>
            {
                Assert.False(Enabled(dialog.PushToMetersCommand));
                Assert.Equal("Select a settings file", dialog.SelectedPathFileName);
                using (FileChoice(settings))
                {
                    var chosen = Next(dialog.WhenAnyValue(x => x.SelectedFileName).Where(n => n != null));
                    dialog.SelectFileCommand.Execute("Settings|*.json");
                    await chosen;
                }
                Assert.True(Enabled(dialog.PushToMetersCommand));
            }));
            Assert.Equal((Path.GetDirectoryName(settings), "bay.json"), (dialog.SelectedPathFileName, dialog.SelectedFileName));

            var cancelled = new PushSettingsDialogViewModel(MeterType.M730) { PushList = new List<IMeterViewModel> { meterVM } };
            Assert.False(await Show(cancelled, "PushSettings", () =>
            {
                using (FileChoice(null))
                    cancelled.SelectFileCommand.Execute("Settings|*.json");
                Assert.Equal("Select a settings file", cancelled.SelectedPathFileName);
                Assert.False(Enabled(cancelled.PushToMetersCommand));
                return Task.CompletedTask;
            }));
        }

        [Fact]
        public async Task AdminVerificationUpload_PutsTheChosenZipInTheUploadFolder_RefusesAFileWithoutItsFolder()
        {
            var zip = TempFile("readings.zip", "zip");

            var dialog = new AdminVerificationUploadViewModel("http://127.0.0.1") { UploadName = "Bay Four Admin" };
            Assert.True(await Show(dialog, "Upload", async () =>
            {
                using (FileChoice("readings.zip"))
                    await Press(dialog.SelectFileCommand);
                Assert.Equal("not set", dialog.FileName);
                Assert.False(Enabled(dialog.OkayCommand));
                using (FileChoice(zip))
                    await Press(dialog.SelectFileCommand);
                Assert.Equal("readings.zip", dialog.FileName);
                await Press(dialog.OkayCommand);
            }));
            Assert.Equal(zip, dialog.FilePath);
            Assert.Equal("zip", File.ReadAllText(@".\uploads\Flat-Readings\Normed Readings\_zips\bay_four_a\readings.zip"));

            // Cancel leaves Result at the file dialog's answer and copies nothing.
            var cancelled = new AdminVerificationUploadViewModel("http://127.0.0.1");
            await Show(cancelled, "Upload", async () =>
            {
                using (FileChoice(zip))
                    await Press(cancelled.SelectFileCommand);
                await Press(cancelled.CancelCommand);
            });
            Assert.Equal(zip, cancelled.FilePath);
        }

        [Fact]
        public async Task UpdateProgress_FollowsTheMeterUpdate_ClosedAtTheEndItIsTrue_BeforeItFalse()
        {
            var state = new MeterState { SerialNumber = "S9601", Type = "Mx21" };
            using var meter = new MeterHttp(state);
            using var conn = ConnectionTo(meter.Port, state.SerialNumber);
            var meterVM = (Mx21MeterViewModel)ViewModelFactory.CreateViewModel(new Mx21MeterModel(conn));
            await Within(meterVM.Initialization);
            var update = Path.Combine(Directory.CreateTempSubdirectory().FullName, "mx21.upd");
            File.WriteAllBytes(update, new byte[10000]);

            var dialog = new UpdateProgressDialogViewModel(meterVM);
            await Within(dialog.Initialization);
            var closed = false;
            dialog.RequestClose = () => closed = true;
            Assert.True(await Show(dialog, "Update", async () =>
            {
                Assert.Equal(0, dialog.UpdateProgressBar);
                Assert.Same(JsonResponse.successfulUpdate, await Within(meterVM.UpdateFileAsync(UpdateFileType.Update, update)));
                Assert.Equal(100, dialog.UpdateProgressBar);
                await Press(dialog.CloseCommand);
            }));
            Assert.True(closed);
            var reopened = new TaskCompletionSource<bool>();
            dialog.RequestClose = () => reopened.TrySetResult(true);
            Assert.True(await Show(dialog, "Update", () => Within(reopened.Task)));

            var early = new UpdateProgressDialogViewModel(meterVM);
            await Within(early.Initialization);
            Assert.False(await Show(early, "Update", () => Press(early.CloseCommand)));
        }
    }
}
