using Foundation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.VelveDor.Utilities;
using BrireTo.SDK.LorvaDex.Utilities;
using DrariTec;
using DrariTec.Connection;
using Localizer = DrariTec.Helpers.Localizer;
using DrariTec.Utilities;
using DrariTec.ViewModels;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using MeterStandIn;
using Newtonsoft.Json.Linq;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.Messaging;
using Syncfusion.ListView.XForms;
using UIKit;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xunit;
using BrireTo.SDK.VelveDor.ViewModels;

namespace BrireTo.Tests
{
    /// <summary>
    /// The mobile app's services, run in the running app as its user starts them:
    /// dosimeter files and their audio, Bluetooth turned on and off, the error mail, the web view, and the translations in XAML.
    /// </summary>
    [Collection(nameof(AppCollection))]
    public class AppServicesTests
    {
        static readonly TimeSpan Wait = AppFixture.Wait;
        readonly AppFixture _app;

        public AppServicesTests(AppFixture app)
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
            var meter = new MeterState { SerialNumber = "M2-2101", Type = "M831C", Name = "M2 Bay" };
            var http = new MeterHttp(meter);
            try
            {
                // the stand-in phone has no Bluetooth: the app, started, raises MainPage's alert
                await AppFixture.Launch();
                await Until(() => alerts > 0, Wait);

                // the meter the app finds (at its next search) is connected through the connection service
                using var udp = new DiscoveryResponder(meter, http.Port, _app.DiscoveryPort);
                await Until(() => service.Connections.Any(c => c.SerialNumber == "M2-2101" && c.IsConnected), TimeSpan.FromSeconds(90));
                var connection = service.Connections.First(c => c.SerialNumber == "M2-2101");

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

        /// <summary>A view model a web page shows: a value the page reads and a method its script calls back.</summary>
        public class WebPageViewModel : INotifyPropertyChanged
        {
            string _status = "idle";

            public event PropertyChangedEventHandler PropertyChanged;

            [JavascriptMember]
            public string Status
            {
                get => _status;
                set { _status = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Status))); }
            }

            [JavascriptMember, JavascriptDelegateMember]
            public void Refresh(string serial) => Status = "M2 refreshed " + serial;
        }

        [Fact]
        public async Task WebView_ServesTheAppsPageByItsScheme_TakesTheScriptsMessageAndAnswersIt_OpensAPdf()
        {
            await AppFixture.Running();
            var folder = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "M2web")).FullName;
            var page = Path.Combine(folder, "index.html");
            File.WriteAllText(page, "<html><body>M2 page</body></html>");
            var target = new WebPageViewModel();

            // the page of the app's files, asked for by the ldatlas scheme, is served by LDCustomSchemeHandler
            var renderer = await OnMain(() =>
            {
                var view = new HybridWebView { Uri = "ldatlas://file://" + page };
                view.InjectObjectIntoJavascript("meterData", target);
                view.RegisterAction(data =>
                {
                    var message = JObject.Parse(data);
                    if ((string)message["@@target"] == "meterData" && (string)message["@@method"] == nameof(target.Refresh))
                        target.Refresh((string)message["serial"]);
                });
                var shown = new DrariTec.iOS.HybridWebViewRenderer();
                shown.SetElement(view);
                return shown;
            });
            Assert.IsType<DrariTec.iOS.LDWKNavigationDelegate>(renderer.Control.NavigationDelegate);
            var served = Assert.Single(renderer.Control.SchemeTasks);
            Assert.True(served.IsFinished);
            Assert.Equal(File.ReadAllBytes(page), served.Data);
            Assert.Equal(new FileInfo(page).Length, served.Response.ExpectedContentLength);

            // the page's script calls the injected method: its message, through the renderer, reaches the view model,
            // whose new value the bridge hands back to the page's script
            await OnMain(() => renderer.Control.Configuration.UserContentController.SendScriptMessage("eventDispatcher",
                "{'serial': 'M2-W1', '@@target': 'meterData', '@@method': 'Refresh'}"));
            await Until(() => renderer.Control.EvaluatedScripts.Contains("meterData.Status = 'M2 refreshed M2-W1';"), Wait);

            // a file that is not there: the request fails
            var other = await OnMain(() =>
            {
                var shown = new DrariTec.iOS.HybridWebViewRenderer();
                shown.SetElement(new HybridWebView { Uri = "ldatlas://file://" + Path.Combine(folder, "missing.html") });
                return shown;
            });
            var failed = Assert.Single(other.Control.SchemeTasks);
            Assert.False(failed.IsFinished);
            Assert.Null(failed.Response);
            Assert.Equal((nint)(long)NSUrlError.FileDoesNotExist, failed.Error.Code);

            // a PDF the app wrote opens in the platform's preview, over the screen in use
            var pdf = Path.Combine(folder, "M2report.pdf");
            File.WriteAllBytes(pdf, System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n"));
            await OnMain(() => { DependencyService.Get<IOpenPDF>().OpenPDF(pdf); return true; });
            Assert.Contains(UIDocumentInteractionController.Presented, c => c.Url.ToString() == pdf);
            Assert.NotNull(UIApplication.SharedApplication.KeyWindow.RootViewController.PresentedViewController);
        }

        /// <summary>A page that uses the app's XAML extensions and converter, as the app's pages would.</summary>
        const string TranslatedPage = @"<ContentPage xmlns=""http://xamarin.com/schemas/2014/forms""
             xmlns:x=""http://schemas.microsoft.com/winfx/2009/xaml""
             xmlns:u=""clr-namespace:DrariTec.Utilities;assembly=DrariTec""
             xmlns:h=""clr-namespace:DrariTec.Helpers;assembly=DrariTec"">
    <ContentPage.Resources>
        <u:ImagePathConverter x:Key=""ImagePath"" />
    </ContentPage.Resources>
    <StackLayout>
        <Label x:Name=""title"" Text=""{h:Translate IDS_UNAMBIG_M2_TITLE}"" u:NamedSourceExtension.Key=""M2Title"" />
        <Label x:Name=""count"" Text=""{h:Translate Text=IDS_UNAMBIG_M2_COUNT}"" />
        <Label x:Name=""untranslated"" Text=""{h:Translate M2 no such text}"" />
        <Label x:Name=""copy"" BindingContext=""{u:NamedSource M2Title}"" Text=""{Binding Text}""
               MaxLines=""{u:Primative Int=3}"" Opacity=""{u:Primative Double=0.25}"" IsVisible=""{u:Primative Bool=False}"" />
        <Image x:Name=""icon"" Source=""{Binding Converter={StaticResource ImagePath}}"" />
    </StackLayout>
</ContentPage>";

        [Fact]
        public async Task Translations_InXaml_GiveTheLanguagesTextsAndTheirValuesToThePage()
        {
            var dir = Directory.CreateTempSubdirectory("m2lang").FullName;
            var culture = CultureInfo.CurrentUICulture;
            var strings = LDStrings.Strings.RESOURCES;
            try
            {
                File.WriteAllText(Path.Combine(dir, "fr-FR.md"), "# M2\nIDS_UNAMBIG_M2_TITLE=Fichiers du dosimètre\nIDS_UNAMBIG_M2_COUNT=%1 fichiers {M2}\nIDS_UNAMBIG_M2_FULL=100%\n");
                File.WriteAllText(Path.Combine(dir, "de-DE.md"), "IDS_UNAMBIG_M2_TITLE=Dosimeterdateien\n");
                CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");

                // the phone's language is the one the localizer starts with
                Localizer.InitLocalizer(dir, null);
                var page = await OnMain(() => new ContentPage { BindingContext = ImageId.Stop }.LoadFromXaml(TranslatedPage));
                Assert.Equal("Fichiers du dosimètre", page.FindByName<Label>("title").Text);
                Assert.Equal("{1} fichiers {{M2}}", page.FindByName<Label>("count").Text);
                Assert.Equal("M2 no such text", page.FindByName<Label>("untranslated").Text);
                Assert.Equal("100%", LDStrings.Strings.RESOURCES["IDS_UNAMBIG_M2_FULL"]);

                // the element named by NamedSourceExtension.Key is another's source; Primative gives values of their types
                var copy = page.FindByName<Label>("copy");
                Assert.Same(page.FindByName<Label>("title"), copy.BindingContext);
                Assert.Equal("Fichiers du dosimètre", copy.Text);
                Assert.Equal((3, 0.25, false), (copy.MaxLines, copy.Opacity, copy.IsVisible));
                // no image file is mapped to an image id: the image has none
                Assert.Null(page.FindByName<Image>("icon").Source);

                // another language chosen: the pages made then show its texts
                Localizer.SetCurrentLanguage("de-");
                var german = await OnMain(() => new ContentPage().LoadFromXaml(TranslatedPage));
                Assert.Equal("Dosimeterdateien", german.FindByName<Label>("title").Text);
                Assert.Equal("IDS_UNAMBIG_M2_COUNT", german.FindByName<Label>("count").Text);
                Assert.Throws<InvalidOperationException>(() => Localizer.SetCurrentLanguage("xx-"));
            }
            finally
            {
                CultureInfo.CurrentUICulture = culture;
                LDStrings.Strings.RESOURCES = strings;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>A 16-bit mono PCM WAV sound of the given length at 8000 samples a second.</summary>
        static byte[] Wave(double seconds)
        {
            int rate = 8000, dataSize = (int)(rate * seconds) * 2;
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(System.Text.Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + dataSize); w.Write(System.Text.Encoding.ASCII.GetBytes("WAVE"));
            w.Write(System.Text.Encoding.ASCII.GetBytes("fmt ")); w.Write(16); w.Write((short)1); w.Write((short)1);
            w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
            w.Write(System.Text.Encoding.ASCII.GetBytes("data")); w.Write(dataSize); w.Write(new byte[dataSize]);
            return ms.ToArray();
        }

        [Fact]
        public async Task DosimeterFile_ListedInTheSwipedDosimetersMenu_TappedOpensOnItsPage_ItsSoundRecordPlaysThroughTheAppsPlayer()
        {
            var app = await AppFixture.Running();
            var navPage = (NavigationPage)app.MainPage;
            await OnMain(() => navPage.PopToRootAsync());
            var main = (MainPage)navPage.RootPage;
            var list = main.FindByName<SfListView>("listView");
            var state = new MeterState { SerialNumber = "M2-2601", Type = "M821", Name = "M2 Dose" };
            state.Files["M2-Shift.bin"] = AppPanelFilesTests.SpartanFile("Spartan 821", "M2-2601", Wave(0.8));
            using var http = new MeterHttp(state);
            var dosimeter = await AppFixture.AddToPanel(http, state, MeterType.M821);
            await Until(() => list.ItemsSource?.Cast<object>().Contains(dosimeter) == true, Wait);

            // the dosimeter swiped: its menu lists the files on the meter; the file tapped is downloaded and opens on its page
            var files = main.FindByName<SfListView>("fileNamesList");
            await OnMain(() => { list.SendSwipe(dosimeter, Syncfusion.ListView.XForms.SwipeDirection.Left, 120); return true; });
            await Until(() => main.FindByName<Grid>("fileNamesGrid").IsVisible && files.ItemsSource?.Cast<string>().SequenceEqual(new[] { "M2-Shift.bin" }) == true, Wait);
            await OnMain(() => { files.SendItemTapped("M2-Shift.bin"); return true; });
            await Until(() => navPage.CurrentPage is DrariTec.Views.DosimeterFilePage, Wait);
            var page = await OnMain(() => navPage.CurrentPage);
            var file = Assert.IsType<SpartanFileViewModel>(page.BindingContext);
            try
            {
                await Until(() => page.FindByName<Label>("fileNameLabel").Text == "M2-Shift.bin", Wait);
                Assert.Equal(("M2-2601", 1), (file.SerialNumber, file.Count));
                Assert.True(File.Exists(Path.Combine(dosimeter.FolderPath, "M2-Shift.bin")));

                // the page's audio bridge plays the file's sound record; its position advances, and is told when it ends
                var bridge = new MobileAudioPlayerBridge(file);
                var changes = new List<string>();
                bridge.PropertyChanged += (s, e) => { lock (changes) changes.Add(e.PropertyName); };
                await OnMain(() => { bridge.SelectSoundRecord(1); return true; });
                Assert.Equal(0, file.IndexSoundRec);
                lock (changes) changes.Clear();
                bridge.Play();
                await Until(() => file.Player.STState == PlaybackState.Playing, Wait);
                Assert.Equal(800, bridge.Length, 0);
                await Until(() => bridge.Position > 0, Wait);
                await Until(() => file.Player.STState != PlaybackState.Playing, Wait);
                lock (changes)
                    Assert.Contains(nameof(bridge.Position), changes);
                Assert.Equal(0, bridge.Position);
            }
            finally
            {
                await OnMain(() => navPage.PopToRootAsync());
            }
        }
    }
}
