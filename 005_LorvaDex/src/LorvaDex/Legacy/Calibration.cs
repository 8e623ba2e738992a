/*
 * Models one calibration record for a meter and its preamp, for XML and JSON storage and for UI
 * binding. The constructor that takes arguments fills the record through the same property setters
 * the XML elements map to. It takes the date and scale from a CalData2_t value and the level from
 * a separate argument. The formatted string properties are kept out of both XML and JSON. Their
 * private setters raise change notifications through the MvvmLight ObservableObject base, so bound
 * views refresh when those properties are assigned.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>
    /// Holds calibration information, scale, level, and offset
    /// </summary>
    [XmlType("Calibration")]
    public partial class Calibration : GalaSoft.MvvmLight.ObservableObject, IEquatable<Calibration>
    {
        // Backing fields
        private CalibrationType _calibrationType;
        private PreampType _preampType;
        private string _preampName;
        private string _meterModel;
        private string _serialNumber;
        /// <summary>
        /// Holds the raw unsigned timestamp, copied unchanged from calData.PreCalTimestamp when the
        /// constructor with arguments is used.
        /// </summary>
        private uint _calibrationDate;
        private float _calibrationScale;
        private float _calibrationLevel;
        private float _calibrationOffset;
        private float _deviation;
        private int _bins;
        private float[] _spectralData;

        /// <summary>
        /// Starts false. The constructor overwrites it only from its optional argument, which also
        /// defaults to false.
        /// </summary>
        private bool _sessionLog = false;
        /// <summary>
        /// The display strings below are kept apart from the raw values they describe. Each one
        /// changes only through its private setter, which raises PropertyChanged.
        /// </summary>
        private string _calibrationDateStr;
        private string _calibrationDateShortStr;
        private string _calibrationScaleStr;
        private string _calibrationLevelStr;
        private string _calibrationOffsetStr;
        private string _deviationStr;
        private string _modelSerialKey;

        // Properties exposed to XML

        /// <summary>
        /// Don't use this - don't change the scope
        /// </summary>
        [XmlElement("CalType")]
        public CalibrationType CalibrationType { set { _calibrationType = value; } }

        [XmlElement("PreampType")]
        public PreampType PreampType
        {
            set { _preampType = value; }
        }

        [XmlElement("PreampName")]
        public string PreampName
        {
            set { _preampName = value; }
        }

        [XmlElement("Model")]
        public string MeterModel { set { _meterModel = value; } }

        [XmlElement("SerialNumber")]
        public string SerialNumber { set { _serialNumber = value; } }

        [XmlElement("CalDate")]
        public uint CalibrationDate { get { return _calibrationDate; } set { _calibrationDate = value; } }

        [XmlElement("CalScale")]
        public float CalibrationScale { get { return _calibrationScale; } set { _calibrationScale = value; } }

        [XmlElement("CalLevel")]
        public float CalibrationLevel { get { return _calibrationLevel; } set { _calibrationLevel = value; } }

        [XmlElement("CalOffset")]
        public float CalibrationOffset { set { _calibrationOffset = value; } }

        [XmlElement("Deviation")]
        public float Deviation { set { _deviation = value; } get { return _deviation; } }

        [XmlElement("Bins")]
        public int Bins { set { _bins = value; } }

        /// <summary>
        /// A set of float values representing the spectra captured by this calibration.
        /// </summary>
        [XmlArray("Spectra")]
        [XmlArrayItem("Bin")]
        public float[] SpectralData
        {
            set { _spectralData = value; }
        }

        /// <summary>
        /// True for any non-null array, even an empty one. It tells whether a spectrum was
        /// supplied, not whether that spectrum holds any bins.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool SpectralDataAvailable { get { return _spectralData != null; } }

        [XmlIgnore]
        [JsonIgnore]
        public bool SessionLog { set { _sessionLog = value; } }

        [XmlIgnore]
        [JsonIgnore]
        public string CalibrationDateStr { get { return _calibrationDateStr; } private set { _calibrationDateStr = value; OnPropertyChanged(); } }

        [XmlIgnore]
        [JsonIgnore]
        public string CalibrationDateShortStr { get { return _calibrationDateShortStr; } private set { _calibrationDateShortStr = value; OnPropertyChanged(); } }

        [XmlIgnore]
        [JsonIgnore]
        public string CalibrationScaleStr { get { return _calibrationScaleStr; } private set { _calibrationScaleStr = value; OnPropertyChanged(); } }

        [XmlIgnore]
        [JsonIgnore]
        public string CalibrationLevelStr { get { return _calibrationLevelStr; } private set { _calibrationLevelStr = value; OnPropertyChanged(); } }

        [XmlIgnore]
        [JsonIgnore]
        public string CalibrationOffsetStr { get { return _calibrationOffsetStr; } private set { _calibrationOffsetStr = value; OnPropertyChanged(); } }

        [XmlIgnore]
        [JsonIgnore]
        public string DeviationStr { get { return _deviationStr; } private set { _deviationStr = value; OnPropertyChanged(); } }

        [XmlIgnore]
        [JsonIgnore]
        public string ModelSerialKey { set { _modelSerialKey = value; } }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor so it can create the object
        /// before assigning elements. Every field keeps its default here: zero, null, false or the
        /// enum's zero value.
        /// </summary>
        public Calibration()
        {
        }

        /// <summary>
        /// Preamp type, offset, deviation, bins and spectra are not covered by the arguments and
        /// keep their defaults. A record built here therefore has zero offset and
        /// SpectralDataAvailable false until those setters are called.
        /// </summary>
        public Calibration(CalibrationType calType, string name, string model, string serial, CalData2_t calData, float level, bool sessionLog = false)
        {
            CalibrationType = calType;
            PreampName = name;
            MeterModel = model;
            SerialNumber = serial;
            CalibrationDate = calData.PreCalTimestamp;
            CalibrationScale = calData.PreCalScale;
            // The level comes from the level argument, not from calData. For example, level 94
            // gives CalibrationLevel 94 whatever calData carries.
            CalibrationLevel = level;
            SessionLog = sessionLog;
        }
    }
}
