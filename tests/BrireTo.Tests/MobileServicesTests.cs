using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using DrariTec.Utilities;
using Newtonsoft.Json.Linq;
using Xunit;
using LDDataStore = BrireTo.SDK.BraviRa.Utilities.LDDataStore;

namespace BrireTo.Tests
{
    [CollectionDefinition(nameof(MobileAppDataCollection), DisableParallelization = true)]
    public class MobileAppDataCollection { }

    /// <summary>
    /// The mobile app's services: its audio player over the phone's player, and what it keeps in the app's data folder
    /// (tests that point the app's local data folder, XDG_DATA_HOME, at a temp folder run alone).
    /// </summary>
    [Collection(nameof(MobileAppDataCollection))]
    public class MobileServicesTests
    {
        /// <summary>A 16-bit mono PCM WAV file of the given length at 8000 samples a second.</summary>
        static byte[] Wave(double seconds)
        {
            int rate = 8000, dataSize = (int)(rate * seconds) * 2;
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + dataSize); w.Write(Encoding.ASCII.GetBytes("WAVE"));
            w.Write(Encoding.ASCII.GetBytes("fmt ")); w.Write(16); w.Write((short)1); w.Write((short)1);
            w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
            w.Write(Encoding.ASCII.GetBytes("data")); w.Write(dataSize); w.Write(new byte[dataSize]);
            return ms.ToArray();
        }

        static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "h2-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Runs the action with the app's local data folder (XDG_DATA_HOME) in a new temp folder.</summary>
        static void InAppDataFolder(Action action)
        {
            var dir = TempDir();
            var old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            try
            {
                action();
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", old);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public async Task MobileAudioPlayer_PlaysAWaveFile_TimesComeFromTheFile()
        {
            var player = new MobileAudioPlayer();
            Assert.True(player.Load(Wave(0.5)));
            var times = new List<TimeUpdateEventArgs>();
            var ended = new TaskCompletionSource<bool>();
            player.TimesUpdated += (s, e) => times.Add(e);
            player.PlaybackEnded += (s, e) => ended.TrySetResult(true);

            Assert.Equal(TimeSpan.FromSeconds(0.5), player.Length);
            player.Position = TimeSpan.FromSeconds(0.2);
            Assert.Equal(0.2, player.WavePlayer.CurrentTime.TotalSeconds, 3);

            var started = DateTime.Now;
            player.Play();
            Assert.Equal(PlaybackState.Playing, player.STState);
            Assert.Same(ended.Task, await Task.WhenAny(ended.Task, Task.Delay(5000)));

            Assert.InRange((DateTime.Now - started).TotalSeconds, 0.25, 5);
            Assert.Equal(PlaybackState.Stopped, player.STState);
            Assert.Equal(TimeSpan.FromSeconds(0.5), times.Single().Total);
            Assert.Equal(TimeSpan.Zero, times.Single().Position);
        }

        [Fact]
        public void MobileWavePlayer_StopTellsTheFileTimes_AndRefusesWhatIsNoWaveFile()
        {
            var wave = new MobileWavePlayer();
            TimeUpdateEventArgs stopped = null;
            wave.TickUpdate += (s, e) => stopped = e;
            wave.Init(new MemoryStream(Wave(2)), false);
            Assert.True(wave.CanAccess);
            Assert.Equal(TimeSpan.FromSeconds(2), wave.TotalTime);

            wave.PlayerPlay();
            Assert.Equal(PlaybackState.Playing, wave.PlaybackState);
            wave.PlayerStop();
            Assert.Equal(PlaybackState.Stopped, wave.PlaybackState);
            Assert.Equal(TimeSpan.FromSeconds(2), stopped.Total);

            // stopped while paused: back to the start
            wave.PlayerPlay();
            wave.PlayerPause();
            stopped = null;
            wave.PlayerStop();
            Assert.Equal(TimeSpan.Zero, stopped.Position);

            var player = new MobileAudioPlayer();
            Assert.False(player.Load(Encoding.ASCII.GetBytes("RIFX0000WAVE not a wave")));
            Assert.Equal(TimeSpan.Zero, player.Length);
        }

        [Fact]
        public void PersistenceManagerMobile_ReadsBackOptionsAndKnownMetersInANewInstance()
        {
            var dir = TempDir();
            try
            {
                var options = new PersistenceManagerMobile { KeyBasePath = dir + Path.DirectorySeparatorChar };
                var changes = 0;
                options.OptionsChanged += (s, e) => changes++;
                options.Set(PersistenceManagerMobile.OptionsKey, nameof(options.AreIgnoredDevicesHidden), true);
                options.Set(PersistenceManagerMobile.OptionsKey, nameof(options.AreProjectsExpanded), false);
                options.Set(PersistenceManagerMobile.OptionsKey, nameof(options.ModelName), "M831C");
                var meters = new JArray(new JObject
                {
                    ["type"] = (uint)MeterType.M831C, ["serialNumber"] = "S7101", ["ipAddress"] = "127.0.0.1", ["communicationNetwork"] = "tcp",
                    ["port"] = "80", ["network"] = "1", ["class"] = "", ["lossLevel"] = "", ["modbusAddress"] = "", ["keyNumbers"] = "",
                    ["readingOptions"] = "", ["additionalConnectionString"] = "",
                });
                options.WriteContentToFile("meterList.json", meters.ToString());
                Assert.Equal(3, changes);

                var again = new PersistenceManagerMobile { KeyBasePath = dir + Path.DirectorySeparatorChar };
                Assert.True(again.AreIgnoredDevicesHidden);
                Assert.False(again.AreProjectsExpanded);
                Assert.False(again.ArePowerBridgeDevicesHidden);
                Assert.Equal("M831C", again.ModelName);
                using var reader = new KnownMeterReader(again);
                reader.DataSource = LDDataStore.DeviceStorage;
                Assert.Equal(new[] { "S7101" }, reader.Items.Select(e => e.SerialNumber));

                var empty = new PersistenceManagerMobile { KeyBasePath = Directory.CreateDirectory(Path.Combine(dir, "none")).FullName + Path.DirectorySeparatorChar };
                Assert.Null(empty.AreProjectsExpanded);
                Assert.Throws<FileNotFoundException>(() => empty.GetContent("meterList.json"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TrustedCerts_StoresACertificateAndTrustsItAfterwards() => InAppDataFolder(() =>
        {
            var cert = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();
            Assert.Empty(new TrustedCerts().CertList);

            new TrustedCerts().AddTrustedCert(cert);

            var again = new TrustedCerts();
            Assert.Equal(cert, again.CertList.Single());
            again.ClearCerts();
            Assert.Empty(new TrustedCerts().CertList);
        });

        [Fact]
        public void RecycleBinMobile_KeepsAForgottenMeterUntilEmptied() => InAppDataFolder(() =>
        {
            var bin = new RecycleBinMobile();
            Assert.Empty(bin.Items);
            bin.Add(new KnownMeterEntry { Id = 7201, SerialNumber = "S7201" });

            var again = new RecycleBinMobile();
            Assert.Equal(new[] { "S7201" }, again.Items.Select(e => e.SerialNumber));
            again.Empty();
            Assert.Empty(new RecycleBinMobile().Items);
        });
    }
}
