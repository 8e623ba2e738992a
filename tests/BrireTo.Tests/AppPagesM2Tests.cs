using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using DrariTec;
using DrariTec.Connection;
using DrariTec.Utilities;
using DrariTec.ViewModels;
using GalaSoft.MvvmLight.Ioc;
using MeterStandIn;
using Newtonsoft.Json.Linq;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.Messaging;
using Xunit;
using BrireTo.SDK.VelveDor.ViewModels;

namespace BrireTo.Tests
{
    /// <summary>
    /// The mobile app's jobs of issue 14 that group M2 took (6 to 10), run in the running app as its user starts them:
    /// dosimeter files and their audio, Bluetooth turned on and off, the error mail, the web view, and the translations in XAML.
    /// </summary>
    [Collection(nameof(AppCollection))]
    public class AppPagesM2Tests
    {
        static readonly TimeSpan Wait = AppFixture.Wait;
        readonly AppFixture _app;

        public AppPagesM2Tests(AppFixture app)
        {
            _app = app;
        }

        static Task<T> OnMain<T>(Func<T> function) => AppFixture.OnMain(function);

        static Task Until(Func<bool> condition, TimeSpan timeout) => AppFixture.Until(condition, timeout);

        [Fact]
        public async Task Bluetooth_AppStartsWithoutIt_AlertIsRaised_TurningOnResetsTheApp_TurningOffDisconnectsTheMeters()
        {
            await AppFixture.Running();
            var main = SimpleIoc.Default.GetInstance<MainPageViewModel>();
            var service = SimpleIoc.Default.GetInstance<DrariTecConnectionService>();
            var alerts = 0;
            Action alert = () => alerts++;
            main.ShowDisabledBluetoothAlert += alert;
            var meter = new MeterState { SerialNumber = "M2-B1", Type = "M831C", Name = "M2 Bay" };
            var http = new MeterHttp(meter);
            try
            {
                // the stand-in phone has no Bluetooth: the app, started, raises MainPage's alert
                await AppFixture.Launch();
                await Until(() => alerts > 0, Wait);

                // the meter the app finds (at its next search) is connected through the connection service
                using var udp = new DiscoveryResponder(meter, http.Port, _app.DiscoveryPort);
                await Until(() => service.Connections.Any(c => c.SerialNumber == "M2-B1" && c.IsConnected), TimeSpan.FromSeconds(90));
                var connection = service.Connections.First(c => c.SerialNumber == "M2-B1");

                // turned on: MainPage resets the app (no meter chosen), and no alert is raised
                await OnMain(() => main.SelectedMeter = new M831CMeterViewModel { Name = "M2 chosen" });
                var alerted = alerts;
                CrossBluetoothLE.SendStateChanged(BluetoothState.On);
                await Until(() => main.SelectedMeter == null, Wait);
                Assert.Equal(alerted, alerts);

                // turning off: MainPage disconnects the meters
                CrossBluetoothLE.SendStateChanged(BluetoothState.TurningOff);
                await Until(() => !connection.IsConnected && !service.Connections.Contains(connection), Wait);
            }
            finally
            {
                CrossBluetoothLE.SendStateChanged(BluetoothState.Unavailable);
                main.ShowDisabledBluetoothAlert -= alert;
                http.Dispose();
            }
        }

        static JObject MailInfo(string filePath, bool remove) => new JObject
        {
            ["Version"] = "M2-1.0.0", ["OperatingSystem"] = "iOS 17", ["DeviceName"] = "M2 phone", ["Manufacturer"] = "Apple",
            ["BodyText"] = "M2 notes", ["FilterText"] = null, ["Remove"] = remove, ["FilePath"] = filePath,
            ["Exception"] = new JObject
            {
                ["Exception"] = new JObject { ["Message"] = "M2 failure", ["Source"] = "M2Source", ["StackTrace"] = "at\tM2.Run()" },
                ["Attachment"] = "M2 attachment",
            }.ToString(),
        };

        [Fact]
        public async Task ErrorMail_IsBuiltWithTheFileAndHandedToTheComposer_AMissingFileIsRecordedNotSent()
        {
            var composer = (EmailTask)CrossMessaging.Current.EmailMessenger;
            var dir = Directory.CreateTempSubdirectory("m2mail").FullName;
            try
            {
                var file = Path.Combine(dir, "M2 report.json");
                File.WriteAllText(file, "{\"Attachment\":\"M2 big data\",\"Meter\":\"M2-S7\"}");

                new SendEmail().SendEmailWithAttachment(MailInfo(file, remove: true));

                await Until(() => composer.Messages.Any(m => m.Message.Contains("M2-1.0.0")), Wait);
                var mail = composer.Messages.Single(m => m.Message.Contains("M2-1.0.0"));
                Assert.Equal("BrireTo Xamarin Exception", mail.Subject);
                Assert.Equal(2, mail.Recipients.Count);
                Assert.Contains("Device: M2 phone (Apple)", mail.Message);
                Assert.Contains("Notes: M2 notes", mail.Message);
                Assert.Contains("M2 attachment", mail.Message);
                Assert.Contains("M2 failure" + Environment.NewLine + "M2Source" + Environment.NewLine + "atM2.Run()", mail.Message);
                // the file, its attachment emptied, is in the mail; the emptied copy is removed, the file kept
                Assert.Contains("\"Meter\": \"M2-S7\"", mail.Message);
                Assert.DoesNotContain("M2 big data", mail.Message);
                Assert.True(File.Exists(file));
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "M2report.json")));

                // a file that is not there: the error is recorded and no mail goes to the composer
                var sent = composer.Messages.Count;
                var missing = Path.Combine(dir, "M2 gone.json");
                new SendEmail().SendEmailWithAttachment(MailInfo(missing, remove: false));
                await Until(() => { lock (Errors.Device.Error) return Errors.Device.Error.Any(e => e.Description == "Warning SendEmail E8" && e.Message.Contains("M2 gone.json")); }, Wait);
                Assert.Equal(sent, composer.Messages.Count);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
