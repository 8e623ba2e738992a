using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.SyleTo;
using Xunit;

namespace BrireTo.Tests
{
    public class TranslateTests
    {
        // An HVM data file: the machine name padded to 16 bytes, the file version, the record count, the archived records.
        private static string WriteHvmFile(string machine, params HvmRecord[] records)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bin");
            using (var file = File.Create(path))
            {
                var w = new BinaryWriter(file);
                w.Write(Encoding.ASCII.GetBytes(machine.PadRight(16, '\0')));
                w.Write(1);
                w.Write(records.Length);
                var ar = new MfcArchive(file, ArchiveOp.Store);
                foreach (var rec in records)
                    rec.Serialize(ar);
            }
            return path;
        }

        private static HvmRecord Record(string serial, float vdvX, float peakX, float rmsX) =>
            new HvmRecord { SerialNumber = serial, Duration = 60, OvVdvX = vdvX, OvAmpX = peakX, OvAeqX = rmsX, OvAmpY = 0.1f, OvAmpZ = 0.1f };

        [Fact]
        public void Hvm100FileTranslatesIntoRecordsAndMergesTheirOverallMetrics()
        {
            var path = WriteHvmFile("HVM100", Record("A1", 2f, 4f, 1f), Record("A1", 3f, 5f, 2f));
            var manager = new TranslateManager();

            var (reply, records) = manager.TranslateBinaryData(TranslateType.Hvm100, path, false, false, false);
            Assert.True(reply.ServiceSucess, reply.SrvcMessage);
            Assert.Equal(2, records.Count);
            var first = (HvmRecord)records[0];
            Assert.Equal("A1", first.SerialNumber);
            Assert.Equal(4f, first.MetricsOverall.Peak);          // crest factor pass picked the X axis
            Assert.Equal(4f, first.MetricsOverall.CrestFactor);

            (reply, records) = manager.TranslateBinaryData(TranslateType.Hvm100, path, false, true, false);
            Assert.True(reply.ServiceSucess);
            var merged = (HvmRecord)records.Single();
            Assert.Equal(Math.Pow(2 * 2 * 2 * 2 + 3 * 3 * 3 * 3, 0.25), merged.MetricsOverall.VDVx, 5);   // dose values combine by their fourth powers
            Assert.Equal(merged.MetricsOverall.VDVx, merged.MetricsOverall.VDVWholeBody);
            Assert.Equal(120, merged.Duration);
            Assert.Equal(Math.Pow((1 * 60 + 2 * 2 * 2 * 2 * 60) / 120.0, 0.25), merged.MetricsOverall.RMSForWholeBody, 5);   // time-weighted over both records
            File.Delete(path);
        }

        [Fact]
        public void Hvm200FileTranslatesWithProgress()
        {
            var path = WriteHvmFile("HVM200", Record("B2", 1f, 2f, 0.5f));
            var manager = new TranslateManager();
            var progress = new List<ProgressEventArgs>();
            manager.OnTranslateProgress += (s, e) => progress.Add(e);

            var (reply, records) = manager.TranslateBinaryData(TranslateType.Hvm200, path, false, false, false);

            Assert.True(reply.ServiceSucess, reply.SrvcMessage);
            Assert.Equal("B2", ((HvmRecord)records.Single()).SerialNumber);
            Assert.Single(progress);
            File.Delete(path);
        }

        [Fact]
        public void FileThatIsNotAnHvmFileGivesAnUnsuccessfulReply()
        {
            var text = Path.GetTempFileName();
            File.WriteAllText(text, "date,level\n2024-01-01,70\n");
            var manager = new TranslateManager();

            foreach (var (type, path) in new[] { (TranslateType.Hvm200, text), (TranslateType.Hvm100, text + ".missing") })
            {
                var (reply, records) = manager.TranslateBinaryData(type, path, false, false, false);
                Assert.False(reply.ServiceSucess);
                Assert.Empty(records);
            }
            File.Delete(text);
        }
    }
}
