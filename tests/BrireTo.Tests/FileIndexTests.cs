using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Model;
using BrireTo.SDK.LDRepositoryStd;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.ObviRa.Entities;
using BrireTo.SDK.ObviRa.Models;
using BrireTo.SDK.ObviRa.Utilities;
using SQLite;
using Xunit;

namespace BrireTo.Tests
{
    public class FileIndexTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fi" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(dir, true);

        private static string WriteFile(string dir, string name, string text = "x")
        {
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        // A downloaded file is found by search and added once however often it is added;
        // a reindex adds the folder's files but passes over the folder marked to skip.
        [Fact]
        public async Task FileIndexAddsSearchesAndReindexesSkippingMarkedFolders()
        {
            var index = new FileManagerModel(Path.Combine(dir, "index.db3"));
            var rec = new HvmRecord { Model = "HVM200", SerialNumber = "H7", FilePath = WriteFile(Path.Combine(dir, "dl"), "a.hvm200") };
            await index.Add(rec);
            await index.Add(rec, "renamed.hvm200");

            var found = await index.Search("HVM", "H7");
            Assert.Equal("renamed.hvm200", (string)found.Single()["Name"]);

            var keep = WriteFile(Path.Combine(dir, "keep"), "k.ldbin");
            var marked = WriteFile(Path.Combine(dir, "skip"), "m.ldbin");
            var skipped = WriteFile(Path.Combine(dir, "skip", "sub"), "s.ldbin");
            await index.Add(new FileInfo(marked));
            await index.SkipSubfolderToggle(Path.Combine(dir, "skip"), true);
            await index.ReIndexFolder(dir);

            Assert.Equal(new FileInfo(keep).Length, (await index.GetFile(keep)).FileSize);
            Assert.Null(await index.GetFile(skipped));

            await index.ForgetSkipped();
            await index.ReIndexFolder(dir);
            Assert.NotNull(await index.GetFile(skipped));
        }

        [Fact]
        public async Task SearchFiltersByModelSerialAndPathText()
        {
            var index = new FileManagerModel(Path.Combine(dir, "index.db3"));
            await index.Add(new HvmRecord { Model = "HVM200", SerialNumber = "B2", FilePath = Path.Combine(dir, "Site North", "1.hvm200") });
            await index.Add(new HvmRecord { Model = "HVM100", SerialNumber = "A1", FilePath = Path.Combine(dir, "south", "2.hvm100") });

            Assert.Equal("B2", (string)(await index.Search("HVM2")).Single()["SerialNumber"]);
            Assert.Equal("A1", (string)(await index.Search("HVM", "A")).Single()["SerialNumber"]);
            Assert.Equal("B2", (string)(await index.Search("HVM", searchString: "NORTH")).Single()["SerialNumber"]);
        }

        // IndexFolder reads each file through the translator its extension names and leaves out what it cannot read.
        [Fact]
        public async Task IndexFolderIndexesTheFilesItsTranslatorsRead()
        {
            var hvm = Path.Combine(dir, "m.hvm200");
            using (var file = File.Create(hvm))
            {
                var w = new BinaryWriter(file);
                w.Write(Encoding.ASCII.GetBytes("HVM200".PadRight(16, '\0')));
                w.Write(1);
                w.Write(1);
                new HvmRecord { SerialNumber = "B2", Duration = 60 }.Serialize(new MfcArchive(file, ArchiveOp.Store));
            }
            var notHvm = WriteFile(dir, "n.hvm100", "not an HVM file");
            var index = new FileManagerModel(Path.Combine(dir, "index.db3"));

            await index.IndexFolder(dir);

            Assert.Equal("B2", (await index.GetFile(hvm)).SerialNumber);
            Assert.Null(await index.GetFile(notHvm));
            await index.Remove(new FileInfo(hvm));
            Assert.Null(await index.GetFile(hvm));
        }

        // A package: the uarg file names the branch and ends with its version as JSON, beside the .fw and its .md5.
        private string Package(string version, bool fw = true, bool md5 = true, string branch = "EPSR")
        {
            var zip = Path.Combine(dir, "pkg.zip");
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                void Add(string name, string text) { using (var s = new StreamWriter(archive.CreateEntry(name).Open())) s.Write(text); }
                Add("uarg_831C.txt", $"BRANCH {branch}\n{{\"VERSION\":{{\"VERSION\":\"{version}\"}}}}\n");
                if (fw) Add($"4011299D01S{version}.fw", "fw");
                if (md5) Add($"4011299D01S{version}.fw.md5", "0123");
            }
            return zip;
        }

        [Fact]
        public async Task FirmwarePackageUnzipsAndGivesItsVersion()
        {
            var util = new M831CFirmwareFileUtil();
            var files = await util.FindFirmwareExtractfiles(Package("2.4.1"), Path.Combine(dir, "out"));

            Assert.Equal(3, files.Count);
            Assert.True(File.Exists(files.Single(f => f.EndsWith(".md5"))));
            Assert.Equal("2.4.1", await util.FindFirmwareVersionAsync(files, "2.3.9"));
            Assert.Equal("2.4.1", await util.FindFirmwareVersionAsync(files, "2.4"));   // the meter's version has fewer parts
        }

        [Theory]
        [InlineData(false, true, "EPSR", "2.3.9", FirmwareVersion.VERSION_OLDER)]   // no .fw: the .md5 alone is not taken for it
        [InlineData(true, false, "EPSR", "2.3.9", FirmwareVersion.VERSION_OLDER)]   // no .md5
        [InlineData(true, true, "EPSR", "2.4.1", FirmwareVersion.VERSION_OLDER)]    // not newer than the meter's
        [InlineData(true, true, "OTHER", "2.3.9", FirmwareVersion.VERSION_FAILURE)] // not the meter's branch
        public async Task FirmwarePackageThatCannotBeInstalledIsRefused(bool fw, bool md5, string branch, string current, string expected)
        {
            var util = new M831CFirmwareFileUtil();
            var files = await util.FindFirmwareExtractfiles(Package("2.4.1", fw, md5, branch), Path.Combine(dir, "out"));

            Assert.Equal(expected, await util.FindFirmwareVersionAsync(files, current));
        }

        // The meter database's tables, one without a key (Alerts), are saved and read back.
        [Fact]
        public async Task MeterTablesAreSavedAndReadBack()
        {
            var db = new SQLiteAsyncConnection(Path.Combine(dir, "meter.db3"));
            await db.CreateTablesAsync(CreateFlags.None, typeof(Users), typeof(Alerts), typeof(Schedules), typeof(Triggers));

            await new Repository<Users>(db).Save(new Users { Id = "u1", User = "ann", Perm = "admin", Alert = 1 });
            await new Repository<Alerts>(db).Save(new Alerts { ScheduleId = "s1", UserId = "u1" });
            await new Repository<Schedules>(db).Save(new Schedules { Id = "s1", Type = 2, StartTime = 3600, StopTime = 7200 });
            await new Repository<Triggers>(db).Save(new Triggers { Id = "t1", Name = "loud", Event1Level = 85.5 });

            Assert.Equal("admin", (await new Repository<Users>(db).Read(u => u.User == "ann")).Single().Perm);
            Assert.Equal("u1", (await new Repository<Alerts>(db).Read(a => a.ScheduleId == "s1")).Single().UserId);
            Assert.Equal(7200, (await new Repository<Schedules>(db).Read(s => s.Id == "s1")).Single().StopTime);
            Assert.Equal(85.5, (await new Repository<Triggers>(db).Read(t => t.Id == "t1")).Single().Event1Level);
            await db.CloseAsync();
        }
    }
}
