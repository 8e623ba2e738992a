using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.IO;
using System.Text.RegularExpressions;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;

using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.BraviRa.Utilities
{
    public class KnownMeterReader : IDisposable
    {
        private bool _isDisposed = false;

        private readonly Regex _serialNumberPattern = new Regex(@"^[SP][\d]+$");

        private IPersistenceManager _persistenceManager;
        private String _meterListContent = null;
        private JArray _json;
        private bool _hadParseIssue = false;

        private LDDataStore _dataSource;

        private List<KnownMeterEntry> _items;

        private HashSet<int> _excluded;
        readonly String[] _keysThatMustMatch = { "ipAddress", "serialNumber", "communicationNetwork", "port" };

        protected virtual void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                if (disposing)
                {
                    Debug.Print("=> Disposing KnownMeterReader");
                }
            }
            this._isDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
        public bool HadParseIssue
        {
            set { _hadParseIssue = value; }
        }

        public virtual LDDataStore DataSource
        {
            set
            {
                //don't each no-change sets parsing to occur
                if (_dataSource != value && value != null)
                {
                    _dataSource = value;
                    ResolveDataSource();
                }
            }
        }

        public List<KnownMeterEntry> Items
        {
            get { return _items; }
        }

        public HashSet<int> Excluded
        {
            get { return _excluded; }
        }

        public KnownMeterReader()
        {
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                _dataSource = LDDataStore.DeviceStorage;
            }

            _serialNumberPattern = new Regex(@"^[SP][\d]+$");

            if (!_serialNumberPattern.IsMatch("S42"))
                throw new Exception("No match?");

        }

        [PreferredConstructor]
        public KnownMeterReader(IPersistenceManager persistenceManager)
        {
            _serialNumberPattern = new Regex(@"^[SP][\d]+$");

            if (!_serialNumberPattern.IsMatch("S42"))
                throw new Exception("No match?");

            _persistenceManager = persistenceManager;
            _persistenceManager.OptionsChanged += PersistenceManager_OptionsChanged;
        }

        private void SetupFileSystemWatcher(string path)
        {
            var watcher = new FileSystemWatcher(path);
            // Only watch json files.
            watcher.Filter = "*.json";
            // Add event handler.
            watcher.Changed += new FileSystemEventHandler(this.Watcher_Changed);
            // Begin watching.
            watcher.EnableRaisingEvents = true;
        }

        private void Watcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (DevicesPageViewModel.Instance != null)
            {
                DevicesPageViewModel.Instance.MeterListIsDirty = true;
            }
        }

        private void PersistenceManager_OptionsChanged(object sender, OptionChangeType e)
        {
            if (_dataSource == LDDataStore.FilesystemUserSetting)
            {
                var folderPath = _persistenceManager.DesktopFolderPath;

                if (!String.IsNullOrWhiteSpace(folderPath))
                {
                    SetupFileSystemWatcher(folderPath);
                }
            }
        }

        protected virtual void ResolveDataSource()
        {
            if (_meterListContent == null)
            {
                switch (_dataSource)
                {
                    case LDDataStore.DeviceStorage:
                        try
                        {
                            _meterListContent = _persistenceManager.GetContent("meterList.json");
                        }
                        catch (System.IO.FileNotFoundException ex)
                        {
                            Messenger.Default.Send<string>("no_known_meters_found_elsewhere", PersistenceManager.NOTICE_CARD_MESSAGE);
                        }
                        break;
                    case LDDataStore.FilesystemUserSetting:
                        var folderPath = _persistenceManager.DesktopFolderPath;
                        if (!String.IsNullOrWhiteSpace(folderPath))
                        {
                            using (var _profileFileStream = new FileStream(folderPath + @"\meterList.json", FileMode.Open, FileAccess.Read))
                            {
                                _meterListContent = _persistenceManager.GetContent(_profileFileStream);
                            }
                        }
                        break;
                    case LDDataStore.FilesystemLocal:
                        String _basePath = Directory.GetCurrentDirectory();
                        String filepath = Path.Combine(_basePath, @"meterList.json");

                        using (var _profileFileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                        {
                            _meterListContent = _persistenceManager.GetContent(_profileFileStream);
                        }
                        break;
                }
            }

            if (_meterListContent != null)
                InitializeItems();
        }

        protected virtual void InitializeItems()
        {
            if (_items == null)
            {
                if (_json == null && _meterListContent != null)
                        _json = JArray.Parse(_meterListContent);

                if (_meterListContent != null)
                {
                    _items = new List<KnownMeterEntry>();
                    _excluded = new HashSet<int>();

                    int id = 0;
                    foreach (JObject parameter in _json)
                    {
                        var type = (MeterType)parameter["type"].ToObject<uint>();
                        var serialNumber = parameter["serialNumber"].ToString();

                        var regMatch = _serialNumberPattern.Match(serialNumber);
                        if (regMatch.Success == false)
                        {
                            Debug.Print("Skipping {0}...", serialNumber);
                        }
                        else if (type == 0)
                        {
                            Debug.Print("Skipping {0}...", serialNumber);
                        }
                        else if ((type == MeterType.Demo))
                        {
                            Debug.Print("Skipping {0}...", serialNumber);
                        }
                        else
                        {
                            bool ok = true;
                            Dictionary<string, int> ends = new Dictionary<string, int>();
                            foreach (var key in _keysThatMustMatch)
                            {
                                if (parameter[key] == null || parameter[key].ToString().Trim().Length == 0)
                                {
                                    Debug.Print("Unable to find {0} in parameter {1}", key, parameter);

                                    ok = false;
                                    break;
                                }
                                if (key.Equals("serialNumber"))
                                {
                                    ends.Add(key, int.Parse(parameter[key].ToString().Substring(1)));
                                    Debug.Print(parameter[key].ToString() + " " + parameter["port"]?.ToString());
                                }
                            }

                            var valueString = parameter["network"].ToString();
                            if (!String.IsNullOrWhiteSpace(valueString))
                            {
                                ends.Add("network", int.Parse(valueString));
                            }

                            valueString = parameter["class"].ToString();
                            if (!String.IsNullOrWhiteSpace(valueString))
                            {
                                ends.Add("class", int.Parse(valueString));
                            }

                            valueString = parameter["lossLevel"].ToString();
                            if (!String.IsNullOrWhiteSpace(valueString))
                            {
                                ends.Add("loss", int.Parse(valueString));
                            }

                            var entry = new KnownMeterEntry(parameter["ipAddress"].ToString(), parameter["serialNumber"].ToString(),
                                parameter["communicationNetwork"].ToString(), parameter["port"].ToString(), type != 0,
                                parameter["modbusAddress"].ToString(), parameter["keyNumbers"].ToString(), parameter["readingOptions"].ToString(),
                                parameter["additionalConnectionString"].ToString(), ends);

                            if (ok)
                            {
                                _items.Add(entry);
                            }
                            else
                            {
                                Excluded.Add(id);
#if DEBUG
                                throw new Exception("Oh No - Something went wrong! Check your JSON");
#endif
                            }
                        }
                        ++id;
                    }

                    if (!_hadParseIssue)
                    {
                        var results = new { messageType = DevicesPageViewModel.FOUND_METERS, messageMeaning = "known_meters", messageResource = ("found_meters" + ":" + _items.Count) };

                        Messenger.Default.Send<dynamic>(results, DevicesPageViewModel.FOUND_METERS);
                    }
                }
            }
        }

        public virtual void SerializeItems(bool force = false)
        {
            if (_dataSource == LDDataStore.DeviceStorage)
            {
                if (force || _json.Count > 0)
                {
                    var knownMeterData = _json.ToString();

                    _persistenceManager.WriteContentToFile("meterList.json", knownMeterData);
                    _persistenceManager.StoreLastSearch();
                }
            }
        }

        public void Add(KnownMeterEntry entry)
        {
            _items.Add(entry);
        }

        private readonly Dictionary<int, DeviceInformation> _deviceInformation = new Dictionary<int, DeviceInformation>();

        /// <summary>Raised when what is known of a device's connection changes.</summary>
        public event EventHandler<DeviceInformation> DeviceConnectionChanged;

        /// <summary>The default ports of the meter type: the web ports, or the first loopback port for a meter reached through this machine.</summary>
        public PortDefaults GetPortDefaults(MeterType type, bool localhost)
        {
            return localhost
                ? new PortDefaults { NonSecure = GalneRo.DefaultLocalhostBasePort, Secure = GalneRo.DefaultLocalhostBasePort }
                : new PortDefaults { NonSecure = GalneRo.DefaultNonSecurePort, Secure = GalneRo.DefaultSecurePort };
        }

        /// <summary>What is known of the device's connection; false when nothing is. With refresh, the stored knowledge is dropped after reading.</summary>
        public bool TryGetDeviceInformation(int id, out DeviceInformation meter, bool refresh)
        {
            lock (_deviceInformation)
            {
                var known = _deviceInformation.TryGetValue(id, out meter);
                if (refresh)
                    _deviceInformation.Remove(id);
                return known;
            }
        }

        /// <summary>Records what is known of a device's connection and tells the listeners.</summary>
        public void UpdateDeviceInformation(DeviceInformation meter)
        {
            lock (_deviceInformation)
                _deviceInformation[meter.Id] = meter;
            DeviceConnectionChanged?.Invoke(this, meter);
        }

    }
}
