using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using Xunit;

namespace BrireTo.Tests
{
    public class LorvaDexTests
    {
        // An MFC archive as CArchive stores it: a short CString, a BOOL as a 16-bit word,
        // a CURRENCY as a 64-bit count of ten-thousandths, and a long CString (0xFF, word length, UTF-16).
        [Fact]
        public void MfcArchiveReadsWhatMfcStores()
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write((byte)3); w.Write(Encoding.ASCII.GetBytes("LxT"));
            w.Write((short)1);
            w.Write(125000L);
            var longText = new string('x', 300);
            w.Write((byte)0xFF); w.Write((ushort)longText.Length); foreach (var c in longText) w.Write((ushort)c);
            ms.Position = 0;

            var ar = new MfcArchive(ms, ArchiveOp.Load);
            ar.Read(out string model);
            ar.Read(out bool flag);
            ar.Read(out decimal money);
            ar.Read(out string text);

            Assert.Equal("LxT", model);
            Assert.True(flag);
            Assert.Equal(12.5m, money);
            Assert.Equal(longText, text);
            Assert.Throws<EndOfStreamException>(() => ar.ReadPosInt());
        }

        // What the archive stores it reads back the same, through Serialize(ref) and the class checks
        // that the Serialize(IArchive) bodies use.
        [Fact]
        public void ArchiveStoresWhatItLoads()
        {
            var ms = new MemoryStream();
            var store = new MfcArchive(ms, ArchiveOp.Store);
            var rec = new RunRecord { RecordDate = 637000000000000000, Type = ActionCause.Store, Cause = ActionCause.Timer, Count = 3, Data = 1.5f };
            rec.Serialize((IArchive)store);
            store.Write(new DateTime(2024, 5, 6, 7, 8, 9));
            store.Write(-2.25m);
            ms.Position = 0;

            var load = new MfcArchive(ms, ArchiveOp.Load);
            var back = new RunRecord();
            back.Serialize((IArchive)load);
            load.Read(out DateTime when);
            load.Read(out decimal amount);

            Assert.Equal((rec.RecordDate, rec.Type, rec.Cause, rec.Count, rec.Data), (back.RecordDate, back.Type, back.Cause, back.Count, back.Data));
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), when);
            Assert.Equal(-2.25m, amount);

            ms.Position = 0;
            var wrongClass = new MfcArchive(ms, ArchiveOp.Load);
            Assert.Throws<FormatException>(() => wrongClass.Check("SessionLog"));
        }

        [Fact]
        public void HvmRecordFileReadsIntoRecordAndExportsText()
        {
            var rec = new HvmRecord
            {
                Model = "HVM200", SerialNumber = "H1234", FwVersion = "1.2", User = "Ann", Note = "site A",
                Mode = OperatingMode.Vibration, Gain_X = AxisGain.Gain20dB, OvAmaxX = 1.25f, A8Sum = 0.5f,
                MeasStartTime = new DateTime(2024, 1, 2, 3, 4, 5), LastModifiedTime = 99,
                OverallNote = new MeterAnnotation(new DateTime(2024, 1, 2, 3, 5, 0)) { noteText = "tap" },
                HVMSampleData = new List<H1IntervalData>
                {
                    new H1IntervalData { TimeStamp = new DateTime(2024, 1, 2, 3, 4, 5), RmsX = 0.5f, PeakX = 2f },
                    new H1IntervalData { TimeStamp = new DateTime(2024, 1, 2, 3, 4, 35), RmsX = 0.25f, PeakX = 1f },
                },
            };
            var file = new MemoryStream();
            rec.Serialize(new MfcArchive(file, ArchiveOp.Store));
            file.Position = 0;

            var read = new HvmRecord();
            read.Serialize(new MfcArchive(file, ArchiveOp.Load));

            Assert.Equal("HVM200", read.Model);
            Assert.Equal("H1234", read.SerialNumber);
            Assert.Equal(AxisGain.Gain20dB, read.Gain_X);
            Assert.Equal(1.25f, read.OvAmaxX);
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), read.MeasStartTime);
            Assert.Equal("tap", read.OverallNote.noteText);
            Assert.Equal(file.Length, file.Position);

            var text = new MemoryStream();
            using (var w = new StreamWriter(text))
                rec.SaveToStream(w);
            var lines = Encoding.UTF8.GetString(text.ToArray()).Split('\n').Select(l => l.TrimEnd('\r')).ToList();
            Assert.Contains("Serial Number,H1234", lines);
            Assert.Contains("Amax,1.25,0,0,0,0", lines);
            Assert.Contains("2024-01-02 03:04:35,0.25,0,0,0,1,0,0,0,False,False,False", lines);
            Assert.Contains("Run Time (s),30", lines);
        }
    
        // A 44-byte PCM header written, read back, and the samples piped into a second file.
        [Fact]
        public void WaveAudioWritesReadsAndPipesPcm()
        {
            var samples = new byte[] { 1, 2, 3, 4, 5, 6 };
            var src = new MemoryStream();
            var w = new BinaryWriter(src);
            WaveAudio.WriteHeader(w, 8000, 1, 16, samples.Length);
            w.Write(samples);
            Assert.Equal(WaveAudio.SizeOfEntireHeader + samples.Length, src.Length);

            src.Position = 0;
            var r = new BinaryReader(src);
            WaveAudio.ReadHeader(r, out int rate, out int channels, out int bits, out int size);
            Assert.Equal((8000, 1, 16, 6), (rate, channels, bits, size));

            var dest = new MemoryStream();
            WaveAudio.PipeData(r, new BinaryWriter(dest), size);
            Assert.Equal(samples, dest.ToArray());

            var bad = new MemoryStream(Encoding.ASCII.GetBytes("RIFX0000WAVE"));
            Assert.Throws<FormatException>(() => WaveAudio.ReadHeader(new BinaryReader(bad), out rate, out channels, out bits, out size));
        }

        private class FakeWavePlayer : ILDWavePlayer
        {
            public List<string> Calls = new List<string>();
            public float Volume { set => Calls.Add("volume " + value); }
            public TimeSpan CurrentTime { set => Calls.Add("seek " + value.TotalSeconds); }
            public TimeSpan TotalTime => TimeSpan.FromSeconds(10);
            public PlaybackState PlaybackState { get; set; } = PlaybackState.Ready;
            public event EventHandler<EventArgs> PlayerStopped;
            public void PlayerPlay() { Calls.Add("play"); PlaybackState = PlaybackState.Playing; }
            public void PlayerPause() { Calls.Add("pause"); PlaybackState = PlaybackState.Paused; }
            public void PlayerStop() { Calls.Add("stop"); PlaybackState = PlaybackState.Stopped; PlayerStopped?.Invoke(this, EventArgs.Empty); }
        }

        private class TestAudioPlayer : AudioPlayer
        {
            public List<string> States = new List<string>();
            protected override void Paused() => States.Add("paused");
            protected override void Stopped() => States.Add("stopped");
            protected override void Started() { States.Add("started"); UpdateTimes(new TimeUpdateEventArgs(TimeSpan.Zero, Length)); }
            public override bool Load(byte[] buffer) => Load(new MemoryStream(buffer));
            public override bool Load(Stream source) { _player = new FakeWavePlayer(); return true; }
            public FakeWavePlayer Wave => (FakeWavePlayer)_player;
        }

        [Fact]
        public void AudioPlayerPlaysThroughWavePlayerAndReportsTimes()
        {
            var player = new TestAudioPlayer();
            player.Load(new byte[0]);
            TimeUpdateEventArgs times = null;
            int ended = 0;
            player.TimesUpdated += (s, e) => times = e;
            player.PlaybackEnded += (s, e) => ended++;

            player.Play();
            player.Pause();
            player.Resume();
            player.Stop();
            player.Stop();

            Assert.Equal(new[] { "play", "pause", "play", "stop" }, player.Wave.Calls);
            Assert.Equal(new[] { "started", "paused", "started", "stopped" }, player.States);
            Assert.Equal(TimeSpan.FromSeconds(10), times.Total);
            Assert.Equal(1, ended);
        }
    
        [Fact]
        public void LogFileStdWritesLinesToItsTypeLogBesideTheLogFile()
        {
            var dir = Path.Combine(Path.GetTempPath(), "ldlog-" + Guid.NewGuid().ToString("N"));
            LogFileStd.FilePath = Path.Combine(dir, "app.log");
            try
            {
                LogFileStd.WriteLog("meter connected", LogType.GeneralLog);
                LogFileStd.WriteConnectionsLog(() => "tcp up");
                BrireTo.SDK.LorvaDex.Logging.Log.WriteLine("from the app");

                var general = File.ReadAllLines(Directory.GetFiles(dir, "GeneralLog-*.log").Single());
                Assert.Equal(2, general.Length);
                Assert.EndsWith("[Critical] -  meter connected", general[0]);
                Assert.EndsWith("from the app", general[1]);
                Assert.EndsWith("- tcp up", File.ReadAllText(Directory.GetFiles(dir, LogType.Connections + "-*.log").Single()).TrimEnd());
            }
            finally
            {
                LogFileStd.FilePath = null;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LocalizerGivesStringsOfTheLocaleFilesInItsFolder()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ldloc-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                File.WriteAllText(Path.Combine(dir, "Strings.de.resx.txt"),
                    "<root><data name=\"GIDS_pause\" xml:space=\"preserve\"><value>Pause (de)</value></data></root>");
                File.WriteAllText(Path.Combine(dir, "Strings.fr.resx.txt"),
                    "<root><data name=\"GIDS_pause\"><value>Pause (fr)</value></data></root>");

                var localizer = new Localizer(dir);

                Assert.Equal("Pause (de)", localizer.GetString("de", "GIDS_pause"));
                Assert.Equal("Pause (fr)", localizer.GetString("fr", "GIDS_pause"));
                Assert.Null(localizer.GetString("de", "GIDS_play"));
                Assert.Null(localizer.GetString("it", "GIDS_pause"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    
        // A Spartan data file: the manifest, then the overall, session log, notes, time history and sound record sections.
        [Fact]
        public void SpartanRecordReadsTheSectionsItsManifestLocates()
        {
            var ms = new MemoryStream();
            var ar = new MfcArchive(ms, ArchiveOp.Store);
            var w = new BinaryWriter(ms);
            int manifestSize = System.Runtime.InteropServices.Marshal.SizeOf<BrireTo.SDK.LorvaDex.Core.ManifestBlockSpartan_t>();
            ms.Position = manifestSize;

            var overall = new BrireTo.SDK.LorvaDex.Core.OverallDataFileSpartan_t();
            overall.deviceInfo.Model.value = "Spartan 730".PadRight(32, '\0').ToCharArray();
            overall.deviceInfo.SerialNumber.value = "S0042".PadRight(16, '\0').ToCharArray();
            var overallAt = (int)ms.Position;
            ar.Serialize(ref overall);

            var logAt = (int)ms.Position;
            w.Write(1700000000u); w.Write((ushort)0); w.Write((ushort)3);                 // Run, sound record file 3
            w.Write(1700000600u); w.Write((ushort)2); w.Write((ushort)2);                 // Pause, by timer
            var notesAt = (int)ms.Position;
            ar.Write("calibrated"); ar.Write("windy");
            var thAt = (int)ms.Position;
            var block = new BrireTo.SDK.LorvaDex.Core.TimeHistoryBlockOverhead_t { blockTimeStamp = 1700000000, period = 60, metricEnabledFlags = 0x05, numRecords = 2, startStopFlags = 2 };
            ar.Serialize(ref block);
            w.Write((ushort)1); w.Write(85.5f); w.Write(101.25f); w.Write(new byte[8]);   // bits 0 and 2: Laeq, LasMax
            w.Write((ushort)4); w.Write(0u);                                                // stop record
            var soundAt = (int)ms.Position;
            w.Write(3); w.Write(new byte[] { 7, 8, 9 });
            var end = (int)ms.Position;

            var manifest = new BrireTo.SDK.LorvaDex.Core.ManifestBlockSpartan_t();
            manifest.overallManifestEntry = new BrireTo.SDK.LorvaDex.Core.ManifestEntrySpartan_t { startOffset = overallAt, length = logAt - overallAt, number = 1 };
            manifest.sessionLogManifestEntry = new BrireTo.SDK.LorvaDex.Core.ManifestEntrySpartan_t { startOffset = logAt, length = 16, number = 2 };
            manifest.notesManifestEntry = new BrireTo.SDK.LorvaDex.Core.ManifestEntrySpartan_t { startOffset = notesAt, length = thAt - notesAt, number = 2 };
            manifest.timeHistManifestEntry = new BrireTo.SDK.LorvaDex.Core.ManifestEntrySpartan_t { startOffset = thAt, length = soundAt - thAt, number = 1 };
            manifest.soundRecordsManifestEntry = new BrireTo.SDK.LorvaDex.Core.ManifestEntrySpartan_t { startOffset = soundAt, length = end - soundAt, number = 1 };
            ms.Position = 0;
            ar.Serialize(ref manifest);
            ms.Position = 0;

            var rec = new SpartanRecord { DataFileName = "S0042_0001.bin" };
            rec.Serialize(new MfcArchive(ms, ArchiveOp.Load));

            Assert.Equal("Spartan 730", rec.Model);
            Assert.Equal("S0042", rec.SerialNumber);
            Assert.Equal(new[] { "calibrated", "windy" }, rec.Notes);
            Assert.Equal(3, rec.SessionLog[0].Number);
            Assert.Equal(BrireTo.SDK.LorvaDex.Core.SpartanSLogCause.Timer, rec.SessionLog[1].CauseId);
            Assert.Equal(2, rec.TimeHistory.Count);
            Assert.Equal((85.5f, 101.25f, 0f), (rec.TimeHistory[0].Laeq, rec.TimeHistory[0].LasMax, rec.TimeHistory[0].Lceq));
            Assert.Equal(1700000060u, rec.TimeHistory[1].timestamp);
            Assert.Equal(new byte[] { 7, 8, 9 }, File.ReadAllBytes(rec.GetAudioFilepath(0)));
        }
    
        // An SLM record with its results, Ln table, spectra, session log, RT60 partition and time history,
        // read back through the archive; the report definitions are built from the record read.
        [Fact]
        public void SlmRecordReadsItsBlocksAndFeedsTheReportRows()
        {
            var th = new TimeHistoryRecord { RecordNum = 0, TimeStamp = 1700000000, Duration = 1f };
            th.AllocArrays(TimeHistoryOptions.NUM_TH_COLUMNS, 11, 33);
            th.THFloatVals[0] = 70f;
            var rec = new SlmRecord
            {
                Model = "831C", SerialNumber = "10234", LAeq = 71.5f,
                Results = new SlmResults_t { LAeq = 71.5f, LDnNight = 65f },
                MeterKeyResults = new MeterKeyResults_t { OverloadCount = 2, OverloadDuration = 1.5f },
                StartExceedances = new StartExceedances_t { Peak1Lvl = 135f, Peak1Count = 4 },
                LnInfo = new SlmLnInfo_t { LnPercent = new[] { 10f, 90f }, LnValues = new[] { 75f, 60f } },
                ThirdOctaveSpectra = new SpectraInfo_t { Spectra = new[] { new[] { 1f, 2f, 3f } } },
                THMngr = new TimeHistoryManager { THRecs = new List<TimeHistoryRecord> { th }, NumTHRecords = 1 },
            };
            var file = new MemoryStream();
            rec.Serialize(new MfcArchive(file, ArchiveOp.Store));
            file.Position = 0;

            var read = new SlmRecord();
            read.Serialize(new MfcArchive(file, ArchiveOp.Load));

            Assert.Equal(file.Length, file.Position);
            Assert.Equal("831C", read.Model);
            Assert.Equal(71.5, new BrireTo.SDK.LorvaDex.Core.ReportGen.MetricsDefinition(read).LAeq);
            Assert.Equal(65, new BrireTo.SDK.LorvaDex.Core.ReportGen.CommunityNoiseDefinition(read).LDN);
            var overloads = new BrireTo.SDK.LorvaDex.Core.ReportGen.OverloadsDefinition(read);
            Assert.Equal((2, 1.5, false), (overloads.Count, overloads.Duration, overloads.HasOBA));
            Assert.Equal((135, 4), (new BrireTo.SDK.LorvaDex.Core.ReportGen.ExceedancesDefinition(read).Peak1Lvl,
                new BrireTo.SDK.LorvaDex.Core.ReportGen.ExceedancesDefinition(read).Peak1Count));
            Assert.Equal((1, 70f), (read.THMngr.THRecs.Count, read.THMngr.THRecs[0].THFloatVals[0]));
            Assert.Equal(70f, read.THMngr.GetEventTHData(0).EventTimeHistoryMeasure.Myvalue.Leq, 3);

            // The summary's calibration deviation is the drift between the pre and post calibration levels.
            read.SessionLog = new SessionLog { CalMic1PreAge = new MicCalibration { Level = 94f }, CalMic1PostAge = new MicCalibration { Level = 94.25f } };
            Assert.Equal(0.25, new BrireTo.SDK.LorvaDex.Core.ReportGen.SummaryDefinition(read).CalDeviation, 3);
            var cal = new Calibration(CalibrationType.Calibrator, "PRM2103", "831C", "10234", new CalData2_t { PreCalTimestamp = 1700000000, PreCalScale = 0.05f }, 94f);
            Assert.Equal((1700000000u, 0.05f), (cal.CalibrationDate, cal.CalibrationScale));
            Assert.Equal(0xCDEF1234u, (uint)BrireTo.SDK.LorvaDex.Core.SlmConstants.ValidPTBSeal);
        }
    }
}
