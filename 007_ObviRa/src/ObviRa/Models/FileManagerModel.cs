/*
 * Keeps an SQLite index of measurement files as FileSummary rows, reached through a repository
 * over one async connection. The constructor opens or creates the database file and blocks until
 * the FileSummary and FileManifest tables exist, so later calls can query at once. Rows come from
 * device records or files on disk, are moved by rewriting their Path, and are searched with
 * optional substring and prefix filters into a JSON array. Folder indexing walks the disk for four
 * file patterns, and the SkipSubfolder flag on rows is set under a path prefix, toggled over a
 * folder tree, or cleared everywhere. The record-based Add holds an async lock while it reads and
 * saves.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SQLite;
using NeoSmart.AsyncLock;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LDRepositoryStd;
using BrireTo.SDK.ObviRa.Entities;
using BrireTo.SDK.SyleTo;
using DbMode = SQLite.SQLiteOpenFlags;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class FileManagerModel
    {
        private string _dbFilePath;
        private Repository<FileSummary> _nodes;
        private SQLiteAsyncConnection _db;
        private bool _initialized;
        private readonly string[] _extList;
        private TranslateManager _transMgr = TranslateManager.Instance;
        private AsyncLock _lock;

        #region Constructor
        public FileManagerModel() { }
        public FileManagerModel(string dbFilePath)
        {
            _dbFilePath = dbFilePath;
            // ReadWrite with Create opens an existing file or makes a new one; FullMutex puts
            // SQLite in serialized mode so the single connection can be shared across threads.
            _db = new SQLiteAsyncConnection(_dbFilePath, DbMode.ReadWrite | DbMode.Create | DbMode.FullMutex);
            _nodes = new Repository<FileSummary>(_db);
            _lock = new AsyncLock();
            // Search patterns for IndexFolder; each one is enumerated recursively on its own.
            _extList = new[] { "*.ldbin", "*.slmdl", "*.hvm100", "*.hvm200" };
            // GetResult blocks until the tables exist and rethrows the original exception rather
            // than wrapping it in an AggregateException.
            Initialize().GetAwaiter().GetResult();
        }
        #endregion Constructor

        #region Public Methods
        private async Task Initialize()
        {
            var tables = new[]
            {
                typeof(FileSummary),
                typeof(FileManifest)
            };

            await _db.CreateTablesAsync(CreateFlags.None, tables).ConfigureAwait(false);
            _initialized = true;
        }

        public async Task Add(ILDRecord newRecord, string name = null)
        {
            using (await _lock.LockAsync())
            {
                // Matching on the folder of FilePath plus model and serial reuses an existing row,
                // so a record saved again overwrites that row instead of adding a duplicate; for
                // example FilePath "C:\data\a.ldbin" matches rows with Path "C:\data".
                var record = (await _nodes.Read(r => r.Path == Path.GetDirectoryName(newRecord.FilePath)  &&
                                                     r.Model == newRecord.Model &&
                                                     r.SerialNumber == newRecord.SerialNumber)).FirstOrDefault() ??
                             new FileSummary();
                record.CopyProperties(newRecord);
                // A null name keeps whatever Name the row already had or received from the copy.
                record.Name = name ?? record.Name;
                await _nodes.Save(record);
            }
        }

        public async Task Add(FileInfo file)
        {
            // The lookup key is the directory path with any occurrence of the file name text
            // removed; for "C:\data" and "a.ldbin" it stays "C:\data".
            var name = file.DirectoryName.Replace(file.Name, "");
            var record = (await _nodes.Read(r => r.Path == name &&
                                                 r.Name == file.Name)).FirstOrDefault() ??
                         new FileSummary();
            record.CopyProperties(file);
            await _nodes.Save(record);
        }

        public async Task Update(string oldPath, string newPath)
        {
            // Only rows whose Path equals oldPath exactly are moved; rows in its subfolders keep
            // their old Path.
            foreach (var record in await _nodes.Read(r => r.Path == oldPath))
            {
                record.Path = newPath;
                await _nodes.Save(record);
            }
        }

        public async Task Remove(FileInfo partial)
        {
            // Looks the row up by full path; a file with no row is ignored.
            var fileSummary = await GetFile(partial.FullName);
            if (fileSummary == null) return;
            await _nodes.Delete(fileSummary);
        }

        public async Task IndexFolder(string folderPath)
        {
            var toIndex = new DirectoryInfo(folderPath);
            Func<string, IEnumerable<FileInfo>> GetFiles = (searchPattern) =>
                toIndex.EnumerateFiles(searchPattern, SearchOption.AllDirectories);

            var numIndexed = 0;
            foreach (var file in _extList.SelectMany(GetFiles))
            {
                FileSummary record;
                try
                {
                    // A failed lookup is logged and the file is skipped, so indexing carries on.
                    record = await GetFile(folderPath, file);
                }
                catch (Exception ex)
                {
                    Debug.WriteLine($@"{GetType().FullName + "." + MethodBase.GetCurrentMethod().Name}{Environment.NewLine}{file.FullName}{Environment.NewLine}{ex.Message}");
                    record = null;
                }

                if (record != null) await _nodes.Save(record);
                // The count includes files that failed or produced no record.
                numIndexed++;
                Debug.WriteLine($@"{file.Name} indexed.");
            }

            Debug.WriteLine($@"folder indexing complete, {numIndexed} files");
        }

        public async Task ReIndexFolder(string folderPath)
        {
            // Re-adds each item Scan returns, updating existing rows in place.
            foreach (var partial in await Scan(folderPath, false))
            {
                await Add(partial);
            }
        }

        public async Task<FileSummary> GetFile(string filePath)
        {
            // First matching row, or null when none matches.
            var record = (await _nodes.Read(r => r.FilePath == filePath)).FirstOrDefault();
            return record;
        }

        public async Task<JArray> Search(string model = "S", string serialNumber = null, string searchString = null, string project = null)
        {
            // Model is a prefix match with null treated as "", so the default "S" matches "SLM";
            // the path filter is a case-insensitive substring and the project filter a
            // case-insensitive prefix, and a null argument disables its filter.
            var files = await _nodes.Read(filter =>
                ((searchString == null) || (filter.Path.IndexOf(searchString, StringComparison.InvariantCultureIgnoreCase) >= 0)) &&
                (filter.Model ?? "").StartsWith(model) &&
                ((serialNumber == null) || filter.SerialNumber.StartsWith(serialNumber)) &&
                ((project == null) || filter.Project.ToLower().StartsWith(project.ToLower())));

            return JArray.FromObject(files);
        }

        public async Task SkipFilesInThisFolder(string filePath)
        {
            var path = "";
            // Drops the last backslash segment, so "C:\a\b.ldbin" gives "C:\a"; with no backslash
            // the path stays "" and every row matches the prefix below.
            if (filePath.Contains("\\"))
            {
                var separator = new[] { "\\" };
                var pieces = filePath.Split(separator, StringSplitOptions.None);
                path = string.Join("\\", pieces.Take(pieces.Count() - 1));
            }

            foreach (var node in await _nodes.Read(node => node.Path.StartsWith(path)))
            {
                node.SkipSubfolder = true;
                await _nodes.Save(node);
            }
        }

        public async Task SkipSubfolderToggle(string folderPath, bool skipFilesInThisFolder)
        {
            // Breadth-first walk over the folder and all its subfolders; each folder's rows with
            // that exact Path get the flag.
            var folders = new Queue<DirectoryInfo>(new[] { new DirectoryInfo(folderPath) });
            while (folders.Count > 0)
            {
                var folder = folders.Dequeue();
                foreach (var subfolder in folder.GetDirectories())
                    folders.Enqueue(subfolder);

                foreach (var node in await _nodes.Read(node => node.Path == folder.FullName))
                {
                    node.SkipSubfolder = skipFilesInThisFolder;
                    await _nodes.Save(node);
                }
            }
        }

        public async Task ForgetSkipped()
        {
            // Clears the flag on every flagged row.
            foreach (var folder in await _nodes.Read(node => node.SkipSubfolder))
            {
                folder.SkipSubfolder = false;
                await _nodes.Save(folder);
            }
        }
        #endregion Public Methods
    }
}
