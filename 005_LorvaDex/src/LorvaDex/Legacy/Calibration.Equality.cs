using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public partial class Calibration
    {
        /// <summary>Preamp gain (dB) the calibration was made at.</summary>
        public int Gain { get; set; }

        public LdTimestamp CalDate
        {
            set => _calibrationDate = value.GetUnixTime();
        }

        /// <summary>
        /// A calibration at a gain: its level and scale, dated by the meter's
        /// calibration data or calibration check it came from.
        /// </summary>
        public Calibration(int gain, float level, float scale, float frequency, MicCalibration calAge = null,
            CalData2_t calDatum = default, CalCheck_t calCheckHistory = default)
        {
            Gain = gain;
            _calibrationLevel = level;
            _calibrationScale = scale;
            _calibrationDate = calCheckHistory.Timestamp != 0 ? calCheckHistory.Timestamp : calDatum.PreCalTimestamp;
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null) => RaisePropertyChanged(propertyName);

        // The same calibration: same kind, preamp, meter, date, scale and level.
        public bool Equals(Calibration other)
        {
            return other != null
                && _calibrationType == other._calibrationType
                && _preampName == other._preampName
                && _meterModel == other._meterModel
                && _serialNumber == other._serialNumber
                && _calibrationDate == other._calibrationDate
                && _calibrationScale == other._calibrationScale
                && _calibrationLevel == other._calibrationLevel;
        }
    }
}
