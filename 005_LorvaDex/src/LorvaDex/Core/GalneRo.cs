/*
 * Central read-only constants: date and time format strings, counts of time units, the Unix epoch,
 * numeric limits, meter model names, default network ports and list headers, each exposed through
 * a static property. Their values are fixed when the class is first used. Several are built from
 * fields declared earlier, so the declaration order matters.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core {
    public static class GalneRo {
        private static readonly string _defaultTimeFormat = "HH:mm:ss";            // hh for 12-hour clock
        private static readonly string _defaultDateFormat = "yyyy-MM-dd";
        /// <summary>
        /// Static initializers run in textual order, so the date and time formats must stay
        /// declared above this line. If they were moved below, they would still be null here and
        /// the result would be just a space.
        /// </summary>
        private static readonly string _defaultDateTimeFormat = _defaultDateFormat + " " + _defaultTimeFormat;
        /// <summary>
        /// Joins the date and time with the platform's newline, so the result spans two lines:
        /// yyyy-MM-dd, then HH:mm:ss.
        /// </summary>
        private static readonly string _defaultStatusDateTimeFormat = _defaultDateFormat + Environment.NewLine + _defaultTimeFormat;
        /// <summary>
        /// float.MinValue, the most negative finite float, marks a reading as invalid.
        /// </summary>
        private static readonly float _invalidVal = float.MinValue;
        private static readonly int _hoursPerDay = 24;
        private static readonly int _secondsPerMinute = 60;
        /// <summary>
        /// Gives 60 × 60 = 3600, and _secondsPerDay then gives 24 × 3600 = 86400. These too must be
        /// declared after the fields they use, or those fields would still read as 0.
        /// </summary>
        private static readonly int _secondsPerHour = _secondsPerMinute * _secondsPerMinute;
        private static readonly int _secondsPerDay = _hoursPerDay * _secondsPerHour;
        private static readonly uint _milliPerSecond = 1000;
        private static readonly uint _microPerMilli = 1000;
        /// <summary>
        /// 1000 × 1000 = 1,000,000 microseconds per second.
        /// </summary>
        private static readonly uint _microPerSecond = _milliPerSecond * _microPerMilli;
        /// <summary>
        /// The Unix epoch in UTC; FileNode adds its startDate seconds to it.
        /// </summary>
        private static readonly DateTime _epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// 1,048,576 = 2^20, the row limit of an Excel .xlsx worksheet.
        /// </summary>
        private static readonly int _maxExcelRows = 1048576;
        private static readonly float _maxdB = 200f;
        private static readonly string _newMeterString = "<New Meter>";
        private static readonly int _browserButtonsHeight = 80;
        /// <summary>
        /// Declared as double but initialized from float literals; 160 and 250 are exactly
        /// representable, so no precision is lost.
        /// </summary>
        private static readonly double _fishSELThreshold = 160.0f;
        private static readonly double _maxValidWindSpeed = 250f;
        private static readonly int _spreadsheetDefaultLastColumn = 66;     // 66 == 'B' for whole day.

        private static readonly int _marineMammalsEventTriggerLevel = -110;
        private static readonly int _marineMammalsPrePeakTime = 30;
        private static readonly int _marineMammalsPostPeakTime = 30;

        private static readonly string _modelName831C = "Model 831C";
        private static readonly string _modelName831 = "Model 831";
        private static readonly string _modelNameLxT = "LxT";
        private static readonly string _modelNameLxTse = "LxTse";
        private static readonly string _modelNameHVM200 = "HVM 200";
        private static readonly string _modelNameHVM100 = "HVM 100";
        private static readonly string _modelName730 = "730";
        private static readonly string _modelName730IS = "730IS";
        private static readonly string _modelNameWD730 = "WD730";

        private static readonly string _modelName821 = "LD821";
        private static readonly string _modelName721 = "LD721";


        /// <summary>
        /// Public consts are copied into calling assemblies at compile time, so changing one means
        /// rebuilding those callers; the matching properties below are read at run time instead.
        /// 443 and 80 are the standard HTTPS and HTTP ports.
        /// </summary>
        public const ushort DefaultSecurePort_ = 443;
        public const ushort DefaultNonSecurePort_ = 80;
        public const ushort DefaultLocalhostBasePort_ = 2508;
        private static readonly string _metersHeader = "Meter List";
        private static readonly string _projectsHeader = "Project List";
        private static readonly int _maxSettingsNameLenOnMeterWithoutExtension = 28;

        private static readonly string _ipV4Localhost = "127.0.0.1";
        private static readonly string _localhostName = "localhost";

        private static readonly string _x21MarkerChar = "#";

        /// <summary>
        /// Every public member is get-only, so callers cannot change any of these values.
        /// </summary>
        public static string DefaultTimeFormat => _defaultTimeFormat;
        public static string DefaultDateFormat => _defaultDateFormat;
        public static string DefaultDateTimeFormat => _defaultDateTimeFormat;
        public static string DefaultStatusDateTimeFormat => _defaultStatusDateTimeFormat;
        public static float InvalidVal => _invalidVal;
        public static int HoursPerDay => _hoursPerDay;
        public static int SecondsPerMinute => _secondsPerMinute;
        public static int SecondsPerHour => _secondsPerHour;
        public static int SecondsPerDay => _secondsPerDay;
        public static uint MilliPerSecond => _milliPerSecond;
        public static uint MicroPerMilli => _microPerMilli;
        public static uint MicroPerSecond => _microPerSecond;
        public static DateTime Epoch => _epoch;
        public static int MaxExcelRows => _maxExcelRows;
        public static float MaxdB => _maxdB;
        public static string NewMeterString => _newMeterString;
        public static int BrowserButtonsHeight => _browserButtonsHeight;
        public static string ModelName831C => _modelName831C;
        public static string ModelName831 => _modelName831;
        public static string ModelNameLxT => _modelNameLxT;
        public static string ModelNameLxTse => _modelNameLxTse;
        public static string ModelNameHVM200 { get { return _modelNameHVM200; } }
        public static string ModelNameHVM100 { get { return _modelNameHVM100; } }
        public static string ModelName730 => _modelName730;

        public static string ModelName730IS => _modelName730IS;

        public static string ModelNameWD730 => _modelNameWD730;

        public static string ModelName821 { get { return _modelName821; } }
        public static string ModelName721 { get { return _modelName721; } }
        public static string MetersHeader => _metersHeader;
        public static string ProjectsHeader => _projectsHeader;
        public static ushort DefaultSecurePort => DefaultSecurePort_;
        public static ushort DefaultNonSecurePort => DefaultNonSecurePort_;
        public static ushort DefaultLocalhostBasePort => DefaultLocalhostBasePort_;
        public static int MaxSettingsNameLenOnMeterWithoutExtension { get { return _maxSettingsNameLenOnMeterWithoutExtension; } }
        public static string IPv4Localhost => _ipV4Localhost;
        public static string LocalhostName => _localhostName;
        public static double FishSELThreshold { get { return _fishSELThreshold; } }
        public static double MaxValidWindSpeed { get { return _maxValidWindSpeed; } }

        public static int MarineMammalsEventTriggerLevel { get { return _marineMammalsEventTriggerLevel; } }
        public static int MarineMammalsPrePeakTime { get { return _marineMammalsPrePeakTime; } }
        public static int MarineMammalsPostPeakTime { get { return _marineMammalsPostPeakTime; } }

        public static int SpreadsheetDefaultLastColumn { get { return _spreadsheetDefaultLastColumn; } }
        public static string X21_MARKER_CHAR => _x21MarkerChar;
    }
}
