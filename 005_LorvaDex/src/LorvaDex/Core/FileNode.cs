/*
 * Holds one file entry with its size, download progress, owning meter details and measurement
 * values, and raises a change notification whenever a property's value actually changes. Each
 * public property reads a private backing field and writes through a private SetX method. That
 * method compares the new value with the stored one and, only if they differ, stores it and calls
 * OnPropertyChanged with the property's name. Derived values such as downloadPercent and
 * dateModified get an extra notification from the setter of the field they are computed from. Two
 * Merge overloads fill the entry from a local FileInfo or from another FileNode. Because they
 * assign through the properties, only fields whose values differ raise notifications.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reactive.Linq;
using System.Xml.Serialization;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using LDStrings.GlobalResources;
using Newtonsoft.Json;

namespace BrireTo.SDK.LorvaDex.Core {
    public partial class FileNode {
        /// <summary>
        /// Backing fields for the notifying properties below. Write them only through their SetX
        /// methods, or anything bound to the properties will not be told of the change.
        /// </summary>
        private string _name;
        private string _filename;
        private string _localFileName;
        /// <summary>
        /// When set by Merge(FileInfo), _size holds FileInfo.Length, a byte count, and
        /// downloadPercent divides _downloaded by it.
        /// </summary>
        private ulong _size;
        private string _type;
        private ulong _downloaded;
        private bool _downloading;
        private bool _canceled;
        private string _token;
        /// <summary>
        /// Counts seconds since the Unix epoch, since dateModified and dateCreated add it to
        /// GalneRo.Epoch.
        /// </summary>
        private uint _startDate;
        private string _parent;
        private bool _isFile;
        private bool _onMeter;
        private string _filterPath;
        private bool _hasChild;
        private int _index;
        private float _metric;
        private string _metricType;
        private float _metric2;
        private string _metric2Type;
        private string _project;
        private int _runTime;
        private int _storage;
        private string _model;
        private string _serialNumber;

        /// <summary>
        /// ExtraDownloadOptions, AddMeta and Tries are plain auto-properties: they raise no change
        /// notification, JSON serialization skips them and neither Merge copies them.
        /// </summary>
        [JsonIgnore]
        public bool ExtraDownloadOptions { get; set; }

        [JsonIgnore]
        public bool AddMeta { get; set; }

        [JsonIgnore]
        public int Tries { get; set; }

        /// <summary>
        /// Every SetX follows this pattern, so assigning an equal value is silent. The string
        /// setters use ordinal, case-sensitive equality, so a change of case alone counts as a
        /// change and notifies.
        /// </summary>
        private void SetSize(ulong value) {
            if (_size != value) {
                _size = value;
                OnPropertyChanged(nameof(size));
            }
        }

        private void SetToken(string value) {
            if (_token != value) {
                _token = value;
                OnPropertyChanged(nameof(token));
            }
        }

        /// <summary>
        /// Also notifies downloadPercent, because that property is computed from downloaded.
        /// </summary>
        private void SetDownloaded(ulong value) {
            if (_downloaded != value) {
                _downloaded = value;
                OnPropertyChanged(nameof(downloaded));
                OnPropertyChanged(nameof(downloadPercent));
            }
        }

        private void SetDownloading(bool value) {
            if (_downloading != value) {
                _downloading = value;
                OnPropertyChanged(nameof(downloading));
            }
        }

        private void SetCanceled(bool value) {
            if (_canceled != value) {
                _canceled = value;
                OnPropertyChanged(nameof(canceled));
            }
        }

        /// <summary>
        /// Also notifies dateModified, which is computed from startDate.
        /// </summary>
        private void SetStartDate(uint value) {
            if (_startDate != value) {
                _startDate = value;
                OnPropertyChanged(nameof(startDate));
                OnPropertyChanged(nameof(dateModified));
            }
        }

        private void SetFilterPath(string value) {
            if (_filterPath != value) {
                _filterPath = value;
                OnPropertyChanged(nameof(filterPath));
            }
        }

        private void SetHasChild(bool value) {
            if (_hasChild != value) {
                _hasChild = value;
                OnPropertyChanged(nameof(hasChild));
            }
        }

        private void SetName(string value) {
            if (_name != value) {
                _name = value;
                OnPropertyChanged(nameof(name));
            }
        }

        private void SetFilename(string value) {
            if (_filename != value) {
                _filename = value;
                OnPropertyChanged(nameof(filename));
            }
        }

        private void SetLocalFileName(string value) {
            if (_localFileName != value) {
                _localFileName = value;
                OnPropertyChanged(nameof(localFileName));
            }
        }

        private void SetType(string value) {
            if (_type != value) {
                _type = value;
                OnPropertyChanged(nameof(type));
            }
        }

        private void SetParent(string value) {
            if (_parent != value) {
                _parent = value;
                OnPropertyChanged(nameof(parent));
            }
        }

        private void SetIsFile(bool value) {
            if (_isFile != value) {
                _isFile = value;
                OnPropertyChanged(nameof(isFile));
            }
        }

        private void SetOnMeter(bool value) {
            if (_onMeter != value) {
                _onMeter = value;
                OnPropertyChanged(nameof(onMeter));
            }
        }

        private void SetIndex(int value) {
            if (_index != value) {
                _index = value;
                OnPropertyChanged(nameof(index));
            }
        }

        private void SetMetric(float value) {
            // Floats are compared exactly, so any difference, however small, notifies. NaN never
            // equals itself, so assigning NaN notifies on every call.
            if (_metric != value) {
                _metric = value;
                OnPropertyChanged(nameof(metric));
            }
        }

        private void SetMetricType(string value) {
            if (_metricType != value) {
                _metricType = value;
                OnPropertyChanged(nameof(metricType));
            }
        }

        private void SetMetric2(float value) {
            if (_metric2 != value) {
                _metric2 = value;
                OnPropertyChanged(nameof(metric2));
            }
        }

        private void SetMetric2Type(string value) {
            if (_metric2Type != value) {
                _metric2Type = value;
                OnPropertyChanged(nameof(metric2Type));
            }
        }

        private void SetProject(string value) {
            if (_project != value) {
                _project = value;
                OnPropertyChanged(nameof(project));
            }
        }

        private void SetRunTime(int value) {
            if (_runTime != value) {
                _runTime = value;
                OnPropertyChanged(nameof(runTime));
            }
        }

        private void SetStorage(int value) {
            if (_storage != value) {
                _storage = value;
                OnPropertyChanged(nameof(storage));
            }
        }

        private void SetModel(string value) {
            if (_model != value) {
                _model = value;
                OnPropertyChanged(nameof(model));
            }
        }

        private void SetSerialNumber(string value) {
            if (_serialNumber != value) {
                _serialNumber = value;
                OnPropertyChanged(nameof(serialNumber));
            }
        }

        public string name { get { return _name; } set { SetName(value); } }
        /// <summary>
        /// filename is kept out of JSON, but the get-only id property returns the same value and is
        /// not excluded.
        /// </summary>
        [JsonIgnore]
        public string filename { get { return _filename; } set { SetFilename(value); } }
        public string localFileName { get { return _localFileName; } set { SetLocalFileName(value); } }
        public ulong size { get { return _size; } set { SetSize(value); } }
        public string type { get { return _type; } set { SetType(value); } }
        public ulong downloaded {
            get { return _downloaded; }
            set {
                SetDownloaded(value);
            }
        }
        /// <summary>
        /// Integer percentage: 0 when size is 0, which avoids a division by zero; otherwise
        /// downloaded*100/size, truncated. For example, 512 of 2048 gives 51200/2048 = 25. The
        /// result exceeds 100 if downloaded is larger than size.
        /// </summary>
        public int downloadPercent => size == 0 ? 0 : (int)(downloaded * 100 / size);
        public string token { get { return _token; } set { SetToken(value); } }
        public string id => filename;
        public string parent { get { return _parent; } set { SetParent(value); } }
        public bool isFile { get { return _isFile; } set { SetIsFile(value); } }
        public bool onMeter { get { return _onMeter; } set { SetOnMeter(value); } }
        public bool downloading { get { return _downloading; } set { SetDownloading(value); } }
        public bool canceled { get { return _canceled; } set { SetCanceled(value); } }
        public uint startDate { get { return _startDate; } set { SetStartDate(value); } }
        /// <summary>
        /// Adds startDate seconds to the UTC epoch and formats the result with the current
        /// culture's default DateTime pattern, without converting to local time. For example,
        /// startDate 86400 gives midnight of 1970-01-02 UTC.
        /// </summary>
        public string dateModified => GalneRo.Epoch.AddSeconds(startDate).ToString();
        /// <summary>
        /// Computes the same value as dateModified, from startDate.
        /// </summary>
        public string dateCreated => GalneRo.Epoch.AddSeconds(startDate).ToString();
        public string filterPath { get { return _filterPath; } set { SetFilterPath(value); } }
        public bool hasChild { get { return _hasChild; } set { SetHasChild(value); } }
        public int index { get { return _index; } set { SetIndex(value); } }
        public float metric { get { return _metric; } set { SetMetric(value); } }
        public string metricType { get { return _metricType; } set { SetMetricType(value); } }
        public float metric2 { get { return _metric2; } set { SetMetric2(value); } }
        public string metric2Type { get { return _metric2Type; } set { SetMetric2Type(value); } }
        public string project { get { return _project; } set { SetProject(value); } }
        public int runTime { get { return _runTime; } set { SetRunTime(value); } }
        public int storage { get { return _storage; } set { SetStorage(value); } }
        public string model { get { return _model; } set { SetModel(value); } }
        public string serialNumber { get { return _serialNumber; } set { SetSerialNumber(value); } }

        /// <summary>
        /// Takes name, the full path as localFileName, the length in bytes as size, and the
        /// extension with its leading dot (such as ".fw") as type. Null input leaves the node
        /// unchanged. FileInfo.Length throws if the file does not exist, and by then name and
        /// localFileName have already been overwritten.
        /// </summary>
        public void Merge(FileInfo data) {
            if (data == null) return;
            name = data.Name;
            localFileName = data.FullName;
            size = (ulong)data.Length;
            type = data.Extension;
        }

        /// <summary>
        /// Copies every notifying property from another node except localFileName, so a local path
        /// already recorded survives this refresh. The auto-properties ExtraDownloadOptions,
        /// AddMeta and Tries are also left as they are. Null input is ignored.
        /// </summary>
        public void Merge(FileNode newNode) {
            if(newNode==null) return;
            name = newNode.name;
            filename = newNode.filename;

            isFile = newNode.isFile;
            // size is assigned before downloaded, so the downloadPercent notification raised by
            // the downloaded setter reflects the new size.
            size = newNode.size;
            onMeter = newNode.onMeter;
            type = newNode.type;
            downloaded = newNode.downloaded;
            downloading = newNode.downloading;
            canceled = newNode.canceled;
            token = newNode.token;
            startDate = newNode.startDate;
            parent = newNode.parent;
            filterPath = newNode.filterPath;
            hasChild = newNode.hasChild;
            project = newNode.project;
            index = newNode.index;
            metric = newNode.metric;
            metricType = newNode.metricType;
            metric2 = newNode.metric2;
            metric2Type = newNode.metric2Type;
            runTime = newNode.runTime;
            storage = newNode.storage;
            model= newNode.model;
            serialNumber = newNode.serialNumber;
        }
    }
}
