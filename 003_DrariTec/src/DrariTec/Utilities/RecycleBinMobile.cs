using System.Collections.Generic;
using System.IO;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using Newtonsoft.Json;

namespace DrariTec.Utilities
{
    using System = global::System;

    /// <summary>
    /// Recycle bin class for manipulating an recycle bin for deleted meters
    /// </summary>
    public class RecycleBinMobile : IRecycleBin
    {
        /// <summary>
        /// The file in the app's local data folder the bin is kept in
        /// </summary>
        private readonly string _path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create), "recycleBin.json");

        private readonly List<KnownMeterEntry> _items;

        /// <summary>
        /// Initializes a new instance of the <see cref="RecycleBinMobile"/> class with the meters kept in its file.
        /// </summary>
        public RecycleBinMobile()
        {
            _items = File.Exists(_path) ? JsonConvert.DeserializeObject<List<KnownMeterEntry>>(File.ReadAllText(_path)) : new List<KnownMeterEntry>();
        }

        /// <summary>
        /// Gets the meters kept, oldest first
        /// </summary>
        public IReadOnlyList<KnownMeterEntry> Items => _items.AsReadOnly();

        /// <summary>
        /// Keeps a forgotten meter
        /// </summary>
        /// <param name="entry">The meter's entry</param>
        public void Add(KnownMeterEntry entry)
        {
            _items.Add(entry);
            Save();
        }

        /// <summary>
        /// Drops every meter kept
        /// </summary>
        public void Empty()
        {
            _items.Clear();
            Save();
        }

        /// <summary>
        /// Writes the meters kept to the bin's file
        /// </summary>
        private void Save()
        {
            File.WriteAllText(_path, JsonConvert.SerializeObject(_items, Formatting.Indented));
        }
    }
}
